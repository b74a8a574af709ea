/*
 * Gives the business layer read, insert, update, delete and search access to ResultSpecLimit
 * records, with int keys, through one shared ResultSpecLimitRepository. Besides the per-item
 * methods, it has several XML-driven repository calls that work on many rows at once: lookup by
 * ids, lookup by field, and delete by sample and spec. ProcessManyResultSpecLimitXML builds one
 * XML document from a list of limits and sends it in a single call, optionally under a caller's
 * DbTransaction. Search maps a positional WCFSearchParameter onto the repository's search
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
    /// Keys here are int, unlike the long-keyed ResultSpec controller, so GetOne and GetMany take
    /// int ids.
    /// </summary>
    public class ResultSpecLimitDataController : IDALDataController<ResultSpecLimit>
    {
        #region Member Variables

        /// <summary>
        /// One repository is shared by all instances. It is set once in the static constructor
        /// against the "Oblavan" connection name.
        /// </summary>
        private static ResultSpecLimitRepository repository;

        #endregion Member Variables

        /// <summary>
        /// Runs once, before the class is first used, so every instance and thread shares this
        /// repository object.
        /// </summary>
        static ResultSpecLimitDataController()
        {
            repository = new ResultSpecLimitRepository("Oblavan");
        }

        public ResultSpecLimit GetOne(int iD)
        {
            return repository.GetResultSpecLimitByResultSpecLimitID(iD);
        }

        /// <summary>
        /// Makes one repository lookup per id, in list order, and adds each returned limit, so the
        /// output has exactly one entry per input id, duplicates included. An empty list gives an
        /// empty result, and a null list throws before any lookup.
        /// </summary>
        public List<ResultSpecLimit> GetMany(List<int> iD)
        {
            if (iD == null) throw new Exception("You must supply an id for ResultSpecLimit.GetMany.");

            List<ResultSpecLimit> results = new List<ResultSpecLimit>();

            foreach (int value in iD)
            {
                results.Add(repository.GetResultSpecLimitByResultSpecLimitID(value));
            }

            return results;
        }

        /// <summary>
        /// Gets the many result spec limits by i ds.
        /// </summary>
        /// <param name="strXMLIDs">The XML containing the IDs.</param>
        /// <param name="FieldName">The field to search by.</param>
        /// <param name="dbTransaction">The database transaction.</param>
        /// <returns>List of Result Spec Limits</returns>
        public List<ResultSpecLimit> GetManyByIDs(string strXMLIDs, ResultSpecLimitGetMany FieldName, DbTransaction dbTransaction = null)
        {
            // Rejects null or empty XML before any database call. The XML content itself is not
            // checked here.
            if (string.IsNullOrEmpty(strXMLIDs)) throw new Exception("You must supply an XML containing job ids for JobToProduct.GetManyByIDS.");

            // The enum value is sent by name through ToString, so renaming a
            // ResultSpecLimitGetMany member changes the text the repository receives.
            return repository.GetManyResultSpecLimitByIDs(strXMLIDs, FieldName.ToString(), dbTransaction);
        }

        /// <summary>
        /// Gets the many result spec limits by field.
        /// </summary>
        /// <param name="xmlFields">The XML fields.</param>
        /// <param name="searchField">The search field.</param>
        /// <param name="extraParameter">The extra parameter.</param>
        /// <returns>List of Result Spec Limits</returns>
        public List<ResultSpecLimit> GetManyResultSpecLimitsByField(string xmlFields, string searchField, string extraParameter = "")
        {
            // extraParameter defaults to an empty string, not null, when the caller leaves it out.
            return repository.GetManyResultSpecLimitsByField(xmlFields, searchField, extraParameter);
        }

        /// <summary>
        /// Gets all result spec limits by sample ID and spec ID
        /// </summary>
        /// <param name="sampleID"></param>
        /// <param name="specID"></param>
        /// <returns></returns>
        public List<ResultSpecLimit> GetManyResultSpecLimitsBySampleIDAndSpecID(long sampleID, int specID)
        {
            // Takes a long sample id and an int spec id, the same pair the matching delete method
            // uses.
            return repository.GetManyResultSpecLimitsBySampleIDAndSpecID(sampleID, specID);
        }

        public List<ResultSpecLimit> GetAll()
        {
            return repository.GetAllFromResultSpecLimit();
        }

        public ResultSpecLimit InsertOne(ResultSpecLimit domainObject)
        {
            repository.Add(domainObject);

            return domainObject;
        }

        /// <summary>
        /// Adds items one at a time, in list order, with no transaction of this method's own. If an
        /// Add throws, the loop stops after the earlier items have gone to the repository. The
        /// returned list holds the same references as the input.
        /// </summary>
        public List<ResultSpecLimit> InsertMany(List<ResultSpecLimit> domainObject)
        {
            List<ResultSpecLimit> savedResultSpecLimits = new List<ResultSpecLimit>();

            foreach (ResultSpecLimit prod in domainObject)
            {
                repository.Add(prod);
                savedResultSpecLimits.Add(prod);
            }

            return savedResultSpecLimits;
        }

        public void UpdateOne(ResultSpecLimit domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<ResultSpecLimit> domainObject)
        {
            foreach (ResultSpecLimit prod in domainObject)
            {
                repository.Save(prod);
            }
        }

        public void DeleteOne(ResultSpecLimit domainObject)
        {
            // Only ResultSpecLimitID is used; no other field of the object affects the delete.
            repository.Remove(domainObject.ResultSpecLimitID);
        }

        public void DeleteMany(List<ResultSpecLimit> domainObject)
        {
            foreach (ResultSpecLimit prod in domainObject)
            {
                repository.Remove(prod.ResultSpecLimitID);
            }
        }

        public void DeleteResultSpecLimitBySampleIDAndSpecID(long sampleID, int specID)
        {
            // Deletes by one sample id and spec id pair, rather than by ResultSpecLimitID.
            repository.DeleteResultSpecLimitBySampleIDAndSpecID(sampleID, specID);
        }

        /// <summary>
        /// Deletes the result spec limit by sample I ds and spec I ds.
        /// </summary>
        /// <param name="itemXML">The XML containing the sample IDs and spec IDs.</param>
        public void DeleteResultSpecLimitBySampleIDsAndSpecIDs(string itemXML)
        {
            // The caller builds the XML holding the sample and spec id pairs; it goes to the
            // repository unchanged, in one call.
            repository.DeleteResultSpecLimitBySampleIDsAndSpecIDs(itemXML);
        }

        /// <summary>
        /// To process XML ResultSpecLimit data
        /// </summary>
        /// <param name="items"></param>
        /// <param name="dbTransaction"></param>
        /// <returns></returns>
        public List<ResultSpecLimit> ProcessManyResultSpecLimitXML(List<ResultSpecLimit> items, DbTransaction dbTransaction = null)
        {
            // The root tag comes from the constructor with no line break after it, so the first
            // child element shares its line. The whitespace has no meaning.
            var xml = new StringBuilder("<ResultSpecLimits>");

            foreach (ResultSpecLimit item in items)
            {
                xml.AppendLine("<ResultSpecLimit>");

                // ResultSpecLimitID is always written. Each nullable number below writes an empty
                // element when it has no value, so every item carries the same elements.
                xml.AppendLine("<ResultSpecLimitID>" + item.ResultSpecLimitID.ToString() + "</ResultSpecLimitID>");
                if (!item.ResultID.HasValue)
                    xml.AppendLine("<ResultID></ResultID>");
                else
                    xml.AppendLine("<ResultID>" + item.ResultID.Value.ToString() + "</ResultID>");
                if (!item.SpecID.HasValue)
                    xml.AppendLine("<SpecID></SpecID>");
                else
                    xml.AppendLine("<SpecID>" + item.SpecID.Value.ToString() + "</SpecID>");
                xml.AppendLine("<SpecVersionNo>" + Global.ReplaceSepciaCharacterXML(item.SpecVersionNo) + "</SpecVersionNo>");
                xml.AppendLine("<SpecName>" + Global.ReplaceSepciaCharacterXML(item.SpecName) + "</SpecName>");
                if (!item.SpecElementLimitID.HasValue)
                    xml.AppendLine("<SpecElementLimitID></SpecElementLimitID>");
                else
                    xml.AppendLine("<SpecElementLimitID>" + item.SpecElementLimitID.Value.ToString() + "</SpecElementLimitID>");
                xml.AppendLine("<Operator1>" + Global.ReplaceSepciaCharacterXML(item.Operator1) + "</Operator1>");
                xml.AppendLine("<Operand1>" + Global.ReplaceSepciaCharacterXML(item.Operand1) + "</Operand1>");
                // The operand type and bitwise operator fields sit between the operators and
                // operands; they go through Global.ReplaceSepciaCharacterXML like the other text
                // fields.
                xml.AppendLine("<Operand1Type>" + Global.ReplaceSepciaCharacterXML(item.Operand1Type) + "</Operand1Type>");
                xml.AppendLine("<OperatorBitwise>" + Global.ReplaceSepciaCharacterXML(item.OperatorBitwise) + "</OperatorBitwise>");
                xml.AppendLine("<Operator2>" + Global.ReplaceSepciaCharacterXML(item.Operator2) + "</Operator2>");
                xml.AppendLine("<Operand2>" + Global.ReplaceSepciaCharacterXML(item.Operand2) + "</Operand2>");
                xml.AppendLine("<Operand2Type>" + Global.ReplaceSepciaCharacterXML(item.Operand2Type) + "</Operand2Type>");
                if (!item.UnitID.HasValue)
                    xml.AppendLine("<UnitID></UnitID>");
                else
                    xml.AppendLine("<UnitID>" + item.UnitID.Value.ToString() + "</UnitID>");
                xml.AppendLine("<Comment>" + Global.ReplaceSepciaCharacterXML(item.Comment) + "</Comment>");
                xml.AppendLine("<Equation>" + Global.ReplaceSepciaCharacterXML(item.Equation) + "</Equation>");
                if (!item.Flags.HasValue)
                    xml.AppendLine("<Flags></Flags>");
                else
                    xml.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>");
                xml.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                // Dates are written with the invariant culture as yyyy-MM-dd hh:mm:ss tt, a
                // 12-hour clock with an AM/PM marker; for example, a time of 09:30:00 in the
                // evening is written as 09:30:00 PM.
                if (!item.CreatedOn.HasValue)
                    xml.AppendLine("<CreatedOn></CreatedOn>");
                else
                    xml.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                xml.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                if (!item.LastUpdatedOn.HasValue)
                    xml.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                else
                    xml.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                if (!item.LimitTypeID.HasValue)
                    xml.AppendLine("<LimitTypeID></LimitTypeID>");
                else
                    xml.AppendLine("<LimitTypeID>" + item.LimitTypeID.Value.ToString() + "</LimitTypeID>");
                xml.AppendLine("<ReportFormat>" + Global.ReplaceSepciaCharacterXML(item.ReportFormat) + "</ReportFormat>");
                // ReportFormatPriority follows the nullable-number pattern: an empty element when
                // unset, otherwise its value.
                if (!item.ReportFormatPriority.HasValue)
                    xml.AppendLine("<ReportFormatPriority></ReportFormatPriority>");
                else
                    xml.AppendLine("<ReportFormatPriority>" + item.ReportFormatPriority.Value.ToString() + "</ReportFormatPriority>");
                xml.AppendLine("<ConditionAlias>" + Global.ReplaceSepciaCharacterXML(item.ConditionAlias) + "</ConditionAlias>");

                // A null or empty ActionRequired writes an empty element without calling the
                // helper; only non-empty text is passed through it.
                if (string.IsNullOrEmpty(item.ActionRequired))
                    xml.AppendLine("<ActionRequired></ActionRequired>");
                else
                    xml.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                xml.AppendLine("</ResultSpecLimit>");
            }

            xml.AppendLine("</ResultSpecLimits>");

            // The full list goes to the repository as one XML string in one call, unlike the
            // per-item insert and update loops. An empty list still sends an empty root element.
            return repository.ProcessManyResultSpecLimitXML(xml.ToString(), dbTransaction);
        }

        /// <summary>
        /// Search ResultSpecLimit based on different paramaters
        /// </summary>
        /// <param name="domainObject">ResultSpecLimit WCFSearchParameter</param>
        /// <returns>Returns the List of Results</returns>
        public List<ResultSpecLimit> Search(WCFSearchParameter domainObject)
        {
            // The positions are fixed: SearchInts needs seven entries, SearchStrings three and
            // SearchBigInts one, or the indexing throws.
            int? limitTypeID = domainObject.SearchInts[0];
            int? resultSpecLimitID = domainObject.SearchInts[1];
            int? opt =  domainObject.SearchInts[2];
            int? specId = domainObject.SearchInts[3];
            int? versionNo = domainObject.SearchInts[4];
            int? resultTypeID = domainObject.SearchInts[5];
            int? repId = domainObject.SearchInts[6];

            string operator2 = domainObject.SearchStrings[0];
            string specName = domainObject.SearchStrings[1];
            string lastUpdatedBy = domainObject.SearchStrings[2];

            long? resultID = domainObject.SearchBigInts[0];

            // Arguments are positional, so they must match the repository method's parameter
            // order. SearchHelper.StringOp is given specId with operator2, and versionNo with
            // specName, each pair forming one argument.
            return repository.GetResultSpecLimitSearch(
                            limitTypeID,
                            resultID,
                            resultSpecLimitID,
                            SearchHelper.StringOp(specId, operator2),
                            SearchHelper.StringOp(versionNo, specName),
                            opt,
                            resultTypeID,
                            repId,
                            lastUpdatedBy);
        }
    }
}
