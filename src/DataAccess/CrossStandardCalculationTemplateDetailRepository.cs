using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class CrossStandardCalculationTemplateDetailRepository : Repository<CrossStandardCalculationTemplateDetail>
    {
        public CrossStandardCalculationTemplateDetailRepository(string databaseName) : base(databaseName, "CrossStandardCalculationTemplateDetailID")
        {
        }

        public List<CrossStandardCalculationTemplateDetail> GetAllFromCrossStandardCalculationTemplateDetail()
        {
            return GetAll();
        }

        public CrossStandardCalculationTemplateDetail GetCrossStandardCalculationTemplateDetailByCrossStandardCalculationTemplateDetailID(long crossStandardCalculationTemplateDetailID)
        {
            return GetOne(crossStandardCalculationTemplateDetailID);
        }

        /// <summary>
        /// cSTD_cstdID, fieldType and fieldType_Op name no column of CrossStandardCalculationTemplateDetail, so they filter nothing.
        /// </summary>
        public List<CrossStandardCalculationTemplateDetail> GetCrossStandardCalculationTemplateDetailSearch(long? cSTD_cstdID, long? schemeID, int? dependentSchemeElementID, string dependentElementSymbol, int? dependentSchemeElementIDOp, int? fieldType, int? fieldType_Op, int? flags, int? flagsOp, int? locationID, string equation)
        {
            return Search(new { cSTD_cstdID, schemeID, dependentSchemeElementID, dependentElementSymbol, dependentSchemeElementIDOp, fieldType, fieldType_Op, flags, flagsOp, locationID, equation });
        }

        public List<CrossStandardCalculationTemplateDetail> GetManyCrossStandardCalculationTemplateDetailsByFieldIDs(string xmlFields, string searchField)
        {
            return GetManyByField(xmlFields, searchField);
        }

        /// <summary>
        /// Inserts every record of the document, each under a new key, and returns them as stored.
        /// </summary>
        public List<CrossStandardCalculationTemplateDetail> InsertManyCrossStandardCalculationTemplateDetailXML(string xml)
        {
            return InTransaction(transaction =>
            {
                var stored = new List<CrossStandardCalculationTemplateDetail>();
                foreach (CrossStandardCalculationTemplateDetail item in ReadXML(xml))
                {
                    item.CrossStandardCalculationTemplateDetailID = 0;
                    Add(item, transaction);
                    stored.Add(GetOne(item.CrossStandardCalculationTemplateDetailID, transaction));
                }
                return stored;
            });
        }

        /// <summary>
        /// Saves every record of the document over the stored record of its key.
        /// </summary>
        public void UpdateManyCrossStandardCalculationTemplateDetailXML(string xml)
        {
            InTransaction(transaction =>
            {
                foreach (CrossStandardCalculationTemplateDetail item in ReadXML(xml))
                    Save(item, transaction);
                return 0;
            });
        }
    }
}
