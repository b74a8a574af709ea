using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SpecRepository : Repository<Spec>
    {
        public SpecRepository(string databaseName) : base(databaseName, "SpecID")
        {
        }

        public List<Spec> GetAllFromSpec()
        {
            return GetAll();
        }

        public List<Spec> GetManySpecsByField(string xmlFields, string searchField, string extraParameter)
        {
            return GetManyByField(xmlFields, searchField, extraParameter);
        }

        public Spec GetSpecBySpecID(int specID)
        {
            return GetOne(specID);
        }

        /// <summary>
        /// subset1, subset2, subset3, processID, productGroupID, customer1, customer2, groupName, process, prepRequired, prepRequiredSpecID, endPrepRequiredSpecID, version, parentVersion, startEffectiveDate, effectiveVersion, departmentID, startChangedDate, referenceNumber, complexityID name no column of Spec, so they filter nothing.
        /// </summary>
        public List<Spec> GetSpecSearch(int? specID, string subset1, string subset2, string subset3, int? processID, int? productGroupID, string customer1, string customer2, string groupName, string process, string prepRequired, int? prepRequiredSpecID, int? endPrepRequiredSpecID, int? version, int? parentVersion, string startEffectiveDate, int? effectiveVersion, short? departmentID, string startChangedDate, string specTitle, string referenceNumber, int? complexityID)
        {
            return Search(new { specID, subset1, subset2, subset3, processID, productGroupID, customer1, customer2, groupName, process, prepRequired, prepRequiredSpecID, endPrepRequiredSpecID, version, parentVersion, startEffectiveDate, effectiveVersion, departmentID, startChangedDate, specTitle, referenceNumber, complexityID });
        }

        public List<Spec> UpdateSpecsXML(string specsXML)
        {
            return ProcessXML(specsXML);
        }

        /// <summary>
        /// Specs of the headers in the comma-separated list; isFromHeader, when not null, keeps
        /// only the specs whose IsFromHeader equals it.
        /// </summary>
        public List<Spec> GetSpecsByPreformedHeaderIDsSearch(string preformedHeaderIDs, bool? isFromHeader, DbTransaction dbTransaction = null)
        {
            return GetManyByIDString("PreFormedHeaderID", preformedHeaderIDs, dbTransaction)
                .Where(s => isFromHeader == null || s.IsFromHeader == isFromHeader).ToList();
        }
    }
}
