using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class PrecisionParameterRepository : Repository<PrecisionParameter>
    {
        public PrecisionParameterRepository(string databaseName) : base(databaseName, "PrecisionParameterID")
        {
        }

        public List<PrecisionParameter> GetAllFromPrecisionParameter()
        {
            return GetAll();
        }

        public List<PrecisionParameter> GetManyPrecisionParametersByField(string xmlFields, string searchField, string extraParameter)
        {
            return GetManyByField(xmlFields, searchField, extraParameter);
        }

        public PrecisionParameter GetPrecisionParameterByPrecisionParameterID(long precisionParameterID)
        {
            return GetOne(precisionParameterID);
        }

        /// <summary>
        /// searchObject, searchOption, searchOption1, searchOption2, searchPrecisionParameterID, searchName, searchCaption, searchOption3, searchOption4, searchActive, searchFieldValue, searchDataType, searchFlags, searchDivisionID, searchOption5 name no column of PrecisionParameter, so they filter nothing.
        /// </summary>
        public List<PrecisionParameter> GetPrecisionParameterSearch(long? searchObject, string searchOption, string searchOption1, string searchOption2, int? searchPrecisionParameterID, int? searchName, int? searchCaption, string searchOption3, string searchOption4, bool? searchActive, short? searchFieldValue, int? searchDataType, int? searchFlags, int? searchDivisionID, string searchOption5)
        {
            return Search(new { searchObject, searchOption, searchOption1, searchOption2, searchPrecisionParameterID, searchName, searchCaption, searchOption3, searchOption4, searchActive, searchFieldValue, searchDataType, searchFlags, searchDivisionID, searchOption5 });
        }

        public List<PrecisionParameter> ProcessManyPrecisionParameterXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
