/*
 * Reads SuiteInclusionExclusionElement rows through the generic Repository base, keyed on
 * SuiteInclusionExclusionElementID. Besides key and search lookups, it fetches the elements of one
 * job, optionally inside a caller's transaction, or of several jobs given as a single id string.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SuiteInclusionExclusionElementRepository : Repository<SuiteInclusionExclusionElement>
    {
        /// <summary>
        /// The key column name given here is what the base class uses for single-row reads.
        /// </summary>
        public SuiteInclusionExclusionElementRepository(string databaseName) : base(databaseName, "SuiteInclusionExclusionElementID")
        {
        }

        public List<SuiteInclusionExclusionElement> GetAllFromSuiteInclusionExclusionElement()
        {
            return GetAll();
        }

        public SuiteInclusionExclusionElement GetSuiteInclusionExclusionElementBySuiteInclusionExclusionElementID(int suiteInclusionExclusionElementID)
        {
            return GetOne(suiteInclusionExclusionElementID);
        }

        /// <summary>
        /// A suite is a scheme, so the suite id filters SchemeID. gDesiredElementRangeCode, gDesiredMethod, gSuiteTemplateIdentifier, gSuiteExclusionTemplateID, gStandards, gExclusionElement, gCustomAdditionalCharge name no column of SuiteInclusionExclusionElement, so they filter nothing.
        /// </summary>
        public List<SuiteInclusionExclusionElement> GetSuiteInclusionExclusionElementSearch(int? suiteInclusionExclusionElementID, int? jobID, long? schemeID, object gDesiredElementRangeCode, object gDesiredMethod, object gSuiteTemplateIdentifier, long? gSuiteExclusionTemplateID, int? gStandards, int? gExclusionElement, string gCustomAdditionalCharge)
        {
            // The object-typed parameters pass through as object members of the anonymous type, so
            // callers can hand in values of any runtime type.
            return Search(new { suiteInclusionExclusionElementID, jobID, schemeID, gDesiredElementRangeCode, gDesiredMethod, gSuiteTemplateIdentifier, gSuiteExclusionTemplateID, gStandards, gExclusionElement, gCustomAdditionalCharge });
        }

        public IEnumerable<SuiteInclusionExclusionElement> GetSuiteInclusionExclusionElementFromJobID(int jobID, DbTransaction dbTransaction = null)
        {
            // dbTransaction defaults to null, so the call can either run on its own or join a
            // transaction the caller already holds. The result is typed IEnumerable, so a caller
            // that needs a list must convert it.
            return GetManyWhere(new { jobID }, dbTransaction);
        }

        public List<SuiteInclusionExclusionElement> GetSuiteInclusionExclusionElementFromManyJobID(string jobIDs)
        {
            // The column name goes in as the literal "JobID", so its spelling must match the
            // stored column. The id string is handed over as is, with no parsing in this method.
            return GetManyByIDString("JobID", jobIDs);
        }
    }
}
