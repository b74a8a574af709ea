/*
 * Data access for yard location rows, keyed by YardLocationID. Reads forward to GetAll, GetOne and
 * Search on the Repository base.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class YardLocationRepository : Repository<YardLocation>
    {
        public YardLocationRepository(string databaseName) : base(databaseName, "YardLocationID")
        {
        }

        public List<YardLocation> GetAllFromYardLocation()
        {
            return GetAll();
        }

        public YardLocation GetYardLocationByYardLocationID(int yardLocationID)
        {
            return GetOne(yardLocationID);
        }

        /// <summary>
        /// activeStatusId, locationDesc, locationRow, locationRow_Op, locationDesc_Op name no column of YardLocation, so they filter nothing.
        /// </summary>
        public List<YardLocation> GetYardLocationSearch(bool? activeStatusId, int? yardLocationId, int? yardLocationId_Op, string locationDesc, int? locationRow, int? locationRow_Op, string locationDesc_Op)
        {
            // Only yardLocationId_Op is renamed, to YardLocationIDOp. The other six keep their
            // parameter names, so locationRow_Op and locationDesc_Op stay in the underscore form.
            return Search(new { activeStatusId, yardLocationId, YardLocationIDOp = yardLocationId_Op, locationDesc, locationRow, locationRow_Op, locationDesc_Op });
        }
    }
}
