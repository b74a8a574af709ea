/*
 * Forwards ControlLimit reads, searches and XML processing to the generic Repository base. Unlike
 * the int-keyed sibling repositories, lookups here take a long key, ControlLimitID.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ControlLimitRepository : Repository<ControlLimit>
    {
        public ControlLimitRepository(string databaseName) : base(databaseName, "ControlLimitID")
        {
        }

        public List<ControlLimit> GetAllFromControlLimit()
        {
            return GetAll();
        }

        public ControlLimit GetControlLimitByControlLimitID(long controlLimitID)
        {
            return GetOne(controlLimitID);
        }

        /// <summary>
        /// beginPK, endPK name no column of ControlLimit, so they filter nothing.
        /// </summary>
        public List<ControlLimit> GetControlLimitSearch(long? beginPK, long? endPK, string name, int? controlLimitSetID, decimal? value, bool? active, int? limitTypeID, int? flags, int? createdByOp, string createdBy)
        {
            // Apart from the range bounds, each filter reaches Search under its own parameter
            // name, such as controlLimitSetID.
            return Search(new { beginPK, endPK, name, controlLimitSetID, value, active, limitTypeID, flags, createdByOp, createdBy });
        }

        public List<ControlLimit> ProcessManyControlLimitXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
