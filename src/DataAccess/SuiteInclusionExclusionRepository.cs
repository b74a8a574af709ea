/*
 * Reads and writes SuiteInclusionExclusion rows through the generic Repository base. The search
 * and the XML batch save can join a caller's transaction. DeleteAndInsertSuite runs its own
 * transaction: it deletes the listed rows, then adds every record read from the XML as a new row.
 * Within that transaction the delete always precedes the inserts.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SuiteInclusionExclusionRepository : Repository<SuiteInclusionExclusion>
    {
        public SuiteInclusionExclusionRepository(string databaseName) : base(databaseName, "SuiteInclusionExclusionID")
        {
        }

        public List<SuiteInclusionExclusion> GetAllFromSuiteInclusionExclusion()
        {
            return GetAll();
        }

        public SuiteInclusionExclusion GetSuiteInclusionExclusionBySuiteInclusionExclusionID(int suiteInclusionExclusionID)
        {
            return GetOne(suiteInclusionExclusionID);
        }

        /// <summary>
        /// provideSuiteAdditive, specTypeID, reportingUnitText, containerTypeText, suiteDetailID, isContainerTypeInM, containerTypeNumericColumnName name no column of SuiteInclusionExclusion, so they filter nothing.
        /// </summary>
        public List<SuiteInclusionExclusion> GetSuiteInclusionExclusionSearch(int? suiteID, int? suiteInclusionExclusionID, string elementName, int? preFormedHeaderID, string preFormedHeaderName, bool? provideSuiteAdditive, long? jobID, int? specTypeID, string lastUpdatedBy, int? invoiceGroupID, short? reportingUnitID, string reportingUnitText, string containerTypeText, int? suiteDetailID, int? isContainerTypeInM, string containerTypeNumericColumnName, DbTransaction dbTransaction = null)
        {
            // dbTransaction is passed as a separate argument rather than inside the anonymous
            // object, so it is never treated as a search field.
            return Search(new { suiteID, suiteInclusionExclusionID, elementName, preFormedHeaderID, preFormedHeaderName, provideSuiteAdditive, jobID, specTypeID, lastUpdatedBy, invoiceGroupID, reportingUnitID, reportingUnitText, containerTypeText, suiteDetailID, isContainerTypeInM, containerTypeNumericColumnName }, dbTransaction);
        }

        public List<SuiteInclusionExclusion> ProcessManySuiteInclusionExclusionXML(string xml, DbTransaction dbTransaction = null)
        {
            // The transaction is forwarded unchanged, so the batch joins the caller's transaction
            // when one is given.
            return ProcessXML(xml, dbTransaction);
        }

        /// <summary>
        /// In one transaction, removes the records whose ids are in the comma-separated list and
        /// inserts every record of the XML document as new; returns the inserted records.
        /// </summary>
        public List<SuiteInclusionExclusion> DeleteAndInsertSuite(string suiteInclusionExclusionIDs, string xml)
        {
            // The id list is split before InTransaction is called, so a failure while splitting
            // happens before any transaction is opened.
            var ids = SplitList(suiteInclusionExclusionIDs);
            return InTransaction(transaction =>
            {
                // Only the Table name is joined into the SQL text; the ids travel as a bound
                // parameter. The delete runs before ReadXML, so the old rows are gone before any
                // new row is added.
                Execute("DELETE FROM " + Table + " WHERE [SuiteInclusionExclusionID] IN @ids", new { ids }, transaction);
                var inserted = ReadXML(xml);
                foreach (SuiteInclusionExclusion item in inserted)
                {
                    // An id read from the XML, for example 42, is overwritten with 0 before Add
                    // sees the record.
                    item.SuiteInclusionExclusionID = 0;
                    Add(item, transaction);
                }
                // The returned list holds the same objects that were passed to Add, so any values
                // Add sets on them appear in the result.
                return inserted;
            });
        }
    }
}
