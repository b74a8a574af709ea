/*
 * Gives the business layer read, insert, update, delete and search access to ResultSpec records,
 * passing each call to one shared ResultSpecRepository. The many-item methods loop over
 * single-item repository calls. ProcessManyResultSpecXML instead writes the whole list into one
 * XML document and sends it in a single repository call, optionally inside a caller's
 * DbTransaction. Search unpacks a positional WCFSearchParameter into the repository's search
 * arguments.
 */
using System;
using System.Data.Common;
using System.Collections.Generic;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System.Text;
using System.Globalization;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// GetOne, GetMany and the delete methods work with long ids, matching the big-integer
    /// controller interface.
    /// </summary>
    public class ResultSpecDataController : IDALDataBigIntController<ResultSpec>
    {
        #region Member Variables

        /// <summary>
        /// One repository is shared across all instances. It is created once in the static
        /// constructor on the "Oblavan" connection name.
        /// </summary>
        private static ResultSpecRepository repository;

        #endregion Member Variables

        /// <summary>
        /// Runs once, before the class is first used, so every instance and thread shares the same
        /// repository object. An exception here surfaces as a TypeInitializationException on first
        /// use.
        /// </summary>
        static ResultSpecDataController()
        {
            repository = new ResultSpecRepository("Oblavan");
        }

        public ResultSpec GetOne(long iD)
        {
            return repository.GetResultSpecByResultSpecID(iD);
        }

        /// <summary>
        /// Does one repository lookup per id, in input order, so the result has exactly one entry
        /// per id. Duplicate ids are fetched and added again, an empty list returns an empty result
        /// without touching the repository, and a null list throws before any lookup.
        /// </summary>
        public List<ResultSpec> GetMany(List<long> iD)
        {
            if (iD == null) throw new Exception("You must supply an id for ResultSpec.GetMany.");

            List<ResultSpec> results = new List<ResultSpec>();

            foreach (long value in iD)
            {
                // Add rather than AddRange, because the lookup returns a single ResultSpec;
                // whatever it returns for an id is added as is.
                results.Add(repository.GetResultSpecByResultSpecID(value));
            }

            return results;
        }

        public List<ResultSpec> GetAll()
        {
            return repository.GetAllFromResultSpec();
        }

        /// <summary>
        /// Gets the many result specs by field.
        /// </summary>
        /// <param name="xmlFields">The XML fields.</param>
        /// <param name="searchField">The search field.</param>
        /// <param name="dbTransaction">The database transaction.</param>
        /// <returns>List of Result Specs</returns>
        public List<ResultSpec> GetManyResultSpecsByField(string xmlFields, string searchField, DbTransaction dbTransaction = null)
        {
            // The optional transaction defaults to null and is passed through unchanged, so a
            // caller can run this read inside its own unit of work.
            return repository.GetManyResultSpecsByField(xmlFields, searchField, dbTransaction);
        }

        /// <summary>
        /// Returns the same instance it was given, after the repository has received it.
        /// </summary>
        public ResultSpec InsertOne(ResultSpec domainObject)
        {
            repository.Add(domainObject);

            return domainObject;
        }

        /// <summary>
        /// Items are added one at a time, in list order, with no transaction of this method's own.
        /// If an Add throws, the loop stops and the earlier items have already gone to the
        /// repository. The returned list holds the same object references as the input.
        /// </summary>
        public List<ResultSpec> InsertMany(List<ResultSpec> domainObject)
        {
            List<ResultSpec> savedResultSpecs = new List<ResultSpec>();

            foreach (ResultSpec prod in domainObject)
            {
                repository.Add(prod);
                savedResultSpecs.Add(prod);
            }

            return savedResultSpecs;
        }

        public void UpdateOne(ResultSpec domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Each item is saved in its own repository call, in list order; a null list throws when
        /// the loop starts.
        /// </summary>
        public void UpdateMany(List<ResultSpec> domainObject)
        {
            foreach (ResultSpec prod in domainObject)
            {
                repository.Save(prod);
            }
        }

        public void DeleteOne(ResultSpec domainObject)
        {
            // Only ResultSpecID is used; no other field of the object affects the delete.
            repository.Remove(domainObject.ResultSpecID);
        }

        public void DeleteMany(List<ResultSpec> domainObject)
        {
            foreach (ResultSpec prod in domainObject)
            {
                repository.Remove(prod.ResultSpecID);
            }
        }

        /// <summary>
        /// To process XML ResultSpec data
        /// </summary>
        /// <param name="items"></param>
        /// <param name="dbTransaction"></param>
        /// <returns></returns>
        public List<ResultSpec> ProcessManyResultSpecXML(List<ResultSpec> items, DbTransaction dbTransaction = null)
        {
            // The root tag comes from the constructor without a line break, so the first child
            // element follows it on the same line. Line breaks between elements carry no meaning
            // here.
            var xml = new StringBuilder("<ResultSpecs>");

            foreach (ResultSpec item in items)
            {
                xml.AppendLine("<ResultSpec>");

                // ResultSpecID is not nullable, so it is always written. Each nullable field below
                // writes an empty element when it has no value, so every item has the same set of
                // elements.
                xml.AppendLine("<ResultSpecID>" + item.ResultSpecID.ToString() + "</ResultSpecID>");
                if (!item.ResultID.HasValue)
                    xml.AppendLine("<ResultID></ResultID>");
                else
                    xml.AppendLine("<ResultID>" + item.ResultID.Value.ToString() + "</ResultID>");
                if (!item.SpecID.HasValue)
                    xml.AppendLine("<SpecID></SpecID>");
                else
                    xml.AppendLine("<SpecID>" + item.SpecID.Value.ToString() + "</SpecID>");
                // Text fields go through Global.ReplaceSepciaCharacterXML before they are placed
                // between tags.
                xml.AppendLine("<SpecVersionNo>" + Global.ReplaceSepciaCharacterXML(item.SpecVersionNo) + "</SpecVersionNo>");
                xml.AppendLine("<SpecName>" + Global.ReplaceSepciaCharacterXML(item.SpecName) + "</SpecName>");
                if (!item.SpecElementLimitID.HasValue)
                    xml.AppendLine("<SpecElementLimitID></SpecElementLimitID>");
                else
                    xml.AppendLine("<SpecElementLimitID>" + item.SpecElementLimitID.Value.ToString() + "</SpecElementLimitID>");
                xml.AppendLine("<ElementCondition>" + Global.ReplaceSepciaCharacterXML(item.ElementCondition) + "</ElementCondition>");
                xml.AppendLine("<ElementConditionAlias>" + Global.ReplaceSepciaCharacterXML(item.ElementConditionAlias) + "</ElementConditionAlias>");
                xml.AppendLine("<ElementConditionColour>" + Global.ReplaceSepciaCharacterXML(item.ElementConditionColour) + "</ElementConditionColour>");
                xml.AppendLine("<ElementComment>" + Global.ReplaceSepciaCharacterXML(item.ElementComment) + "</ElementComment>");
                xml.AppendLine("<ElementReason>" + Global.ReplaceSepciaCharacterXML(item.ElementReason) + "</ElementReason>");
                if (!item.SubGroupID.HasValue)
                    xml.AppendLine("<SubGroupID></SubGroupID>");
                else
                    xml.AppendLine("<SubGroupID>" + item.SubGroupID.Value.ToString() + "</SubGroupID>");
                xml.AppendLine("<GroupCondition>" + Global.ReplaceSepciaCharacterXML(item.GroupCondition) + "</GroupCondition>");
                xml.AppendLine("<GroupConditionAlias>" + Global.ReplaceSepciaCharacterXML(item.GroupConditionAlias) + "</GroupConditionAlias>");
                xml.AppendLine("<GroupConditionColour>" + Global.ReplaceSepciaCharacterXML(item.GroupConditionColour) + "</GroupConditionColour>");
                xml.AppendLine("<GroupComment>" + Global.ReplaceSepciaCharacterXML(item.GroupComment) + "</GroupComment>");
                xml.AppendLine("<GroupReason>" + Global.ReplaceSepciaCharacterXML(item.GroupReason) + "</GroupReason>");
                if (!item.Flags.HasValue)
                    xml.AppendLine("<Flags></Flags>");
                else
                    xml.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>");
                xml.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                // Dates use the invariant culture with a 12-hour clock and AM/PM marker, so a time
                // of 14:05:09 is written as 02:05:09 PM. Whatever reads this XML must parse the
                // same pattern.
                if (!item.CreatedOn.HasValue)
                    xml.AppendLine("<CreatedOn></CreatedOn>");
                else
                    xml.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                xml.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                if (!item.LastUpdatedOn.HasValue)
                    xml.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                else
                    xml.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                xml.AppendLine("<ReportFormat>" + Global.ReplaceSepciaCharacterXML(item.ReportFormat) + "</ReportFormat>");
                xml.AppendLine("<Operator1>" + Global.ReplaceSepciaCharacterXML(item.Operator1) + "</Operator1>");
                xml.AppendLine("<Operand1>" + Global.ReplaceSepciaCharacterXML(item.Operand1) + "</Operand1>");
                xml.AppendLine("<Operator2>" + Global.ReplaceSepciaCharacterXML(item.Operator2) + "</Operator2>");
                xml.AppendLine("<Operand2>" + Global.ReplaceSepciaCharacterXML(item.Operand2) + "</Operand2>");
                if (!item.UnitID.HasValue)
                    xml.AppendLine("<UnitID></UnitID>");
                else
                    xml.AppendLine("<UnitID>" + item.UnitID.Value.ToString() + "</UnitID>");

                // ActionRequired is checked first, so a null or empty value yields an empty
                // element without calling the helper.
                if (string.IsNullOrEmpty(item.ActionRequired))
                    xml.AppendLine("<ActionRequired></ActionRequired>");
                else
                    xml.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                xml.AppendLine("</ResultSpec>");
            }

            xml.AppendLine("</ResultSpecs>");

            // The whole list goes to the repository as one XML string in a single call. An empty
            // list still sends a root element with no children.
            return repository.ProcessManyResultSpecXML(xml.ToString(), dbTransaction);
        }

        /// <summary>
        /// Search ResultSpec based on different paramaters
        /// </summary>
        /// <param name="domainObject">ResultSpec WCFSearchParameter</param>
        /// <returns>Returns the List of Results</returns>
        public List<ResultSpec> Search(WCFSearchParameter domainObject)
        {
            // Slots are fixed by position: SearchInts needs at least seven entries, SearchStrings
            // three and SearchBigInts two, or the indexing throws.
            int? compTypeId = domainObject.SearchInts[0];
            int? repId = domainObject.SearchInts[1];
            int? packageId = domainObject.SearchInts[2];
            int? elemTypeId = domainObject.SearchInts[3];
            int? sampleTypeId = domainObject.SearchInts[4];
            int? specId = domainObject.SearchInts[5];
            int? versionNo = domainObject.SearchInts[6];

            string elemName = domainObject.SearchStrings[0];
            string sampleTypeDesc = domainObject.SearchStrings[1];
            string specName = domainObject.SearchStrings[2];

            long? jobId = domainObject.SearchBigInts[0];
            long? sampleId = domainObject.SearchBigInts[1];


            // Arguments are positional and come in a different order from the reads above, so this
            // list must follow the repository method's parameter order. SearchHelper.StringOp
            // merges the element type id with the element name, and the sample type id with its
            // description, into single arguments.
            return repository.GetResultSpecSearch(
                        jobId,
                        sampleId,
                        compTypeId,
                        SearchHelper.StringOp(elemTypeId, elemName),
                        SearchHelper.StringOp(sampleTypeId, sampleTypeDesc),
                        repId,
                        packageId,
                        specId,
                        versionNo,
                        specName);
        }
    }
}
