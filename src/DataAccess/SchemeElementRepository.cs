/*
 * Reads, searches and loads from XML SchemeElement rows through inherited
 * Repository<SchemeElement> calls keyed on SchemeElementID. Both ID-string lookups accept an
 * optional DbTransaction. SchemeRepository's variant structure change uses that parameter to read
 * elements inside the transaction it opens, before it adds or removes them.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SchemeElementRepository : Repository<SchemeElement>
    {
        public SchemeElementRepository(string databaseName) : base(databaseName, "SchemeElementID")
        {
        }

        public List<SchemeElement> GetAllFromSchemeElement()
        {
            return GetAll();
        }

        /// <summary>
        /// Matches on the SchemeID column, not the key. SchemeRepository passes a single scheme as
        /// its ToString, for example "12", together with its open transaction.
        /// </summary>
        public List<SchemeElement> GetManySchemeElementsBySchemeIDs(string schemeIDs, DbTransaction dbTransaction = null)
        {
            return GetManyByIDString("SchemeID", schemeIDs, dbTransaction);
        }

        public SchemeElement GetSchemeElementBySchemeElementID(int schemeElementID)
        {
            return GetOne(schemeElementID);
        }

        /// <summary>
        /// allowNegativeRowsSelected names no column of SchemeElement, so it filters nothing.
        /// </summary>
        public List<SchemeElement> GetSchemeElementSearch(string analysisCode, bool? active, int? schemeID, int? activeOp, int? allowNegativesOp, bool? printWorksheet, string createdBy, string elementName, string catchWeight, int? printWorksheetOp, string detectionLimit, string digestCode, int? analysisCodeOp, int? detectionLimitOp, int? digestCodeOp, int? allowNegativeRowsSelected, string elementSymbol, bool? allowNegatives, int? resultIncrementOp, string equationText, string lastUpdatedBy, int? maxCatchWeightOp, int? weightColumnOp, int? equationTextOp, int? schemeNoOp, string weightColumn)
        {
            return Search(new { analysisCode, active, schemeID, activeOp, allowNegativesOp, printWorksheet, createdBy, elementName, catchWeight, printWorksheetOp, detectionLimit, digestCode, analysisCodeOp, detectionLimitOp, digestCodeOp, allowNegativeRowsSelected, elementSymbol, allowNegatives, resultIncrementOp, equationText, lastUpdatedBy, maxCatchWeightOp, weightColumnOp, equationTextOp, schemeNoOp, weightColumn });
        }

        /// <summary>
        /// The XML is handed whole to ProcessXML, and its list is returned as is.
        /// </summary>
        public List<SchemeElement> ProcessManySchemeElementXML(string xml)
        {
            return ProcessXML(xml);
        }

        /// <summary>
        /// The ID string is what SchemeRepository builds with string.Join(","). For example, the
        /// list 4, 9, 15 gives "4,9,15", and a null or empty list gives an empty string.
        /// </summary>
        public IEnumerable<SchemeElement> GetManySchemeElementBySchemeElementIDs(string schemeElementIDs, DbTransaction dbTransaction = null)
        {
            return GetManyByIDString("SchemeElementID", schemeElementIDs, dbTransaction);
        }

        /// <summary>
        /// The method code is the elements' AnalysisCode.
        /// </summary>
        public List<SchemeElement> GetSchemeElementsByMethodCode(int locationID, string methodCode)
        {
            // The anonymous object renames methodCode to analysisCode so the property name lines
            // up with the AnalysisCode column; locationID is passed under its own name.
            return GetManyWhere(new { locationID, analysisCode = methodCode });
        }
    }
}
