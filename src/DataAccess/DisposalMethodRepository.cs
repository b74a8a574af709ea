/*
 * Reads DisposalMethod records keyed on DisposalMethodID and hands an XML string to the base
 * ProcessXML, returning the records it yields. Searches pass their arguments to Search under their
 * own names.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class DisposalMethodRepository : Repository<DisposalMethod>
    {
        public DisposalMethodRepository(string databaseName) : base(databaseName, "DisposalMethodID")
        {
        }

        public List<DisposalMethod> GetAllFromDisposalMethod()
        {
            return GetAll();
        }

        public DisposalMethod GetDisposalMethodByDisposalMethodID(int disposalMethodID)
        {
            return GetOne(disposalMethodID);
        }

        /// <summary>
        /// resultsLimitID, orderBy1, orderBy2 name no column of DisposalMethod, so they filter nothing.
        /// </summary>
        public List<DisposalMethod> GetDisposalMethodSearch(int? divisionID, string disposalMethodCode, string disposalMethodDescription, bool? active, short? resultsLimitID, int? locationID, int? orderBy1, int? orderBy2, string createdBy)
        {
            // divisionID, disposalMethodCode, disposalMethodDescription, active, locationID and
            // createdBy are the arguments that can narrow this search. No DisposalMethodID filter
            // is passed, so a single record by id comes from GetDisposalMethodByDisposalMethodID
            // instead.
            return Search(new { divisionID, disposalMethodCode, disposalMethodDescription, active, resultsLimitID, locationID, orderBy1, orderBy2, createdBy });
        }

        public List<DisposalMethod> ProcessManyDisposalMethodXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
