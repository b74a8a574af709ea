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
        /// searchObject, searchOption, searchOption1, searchOption2, searchName, searchCaption, searchOption3, searchOption4, searchFieldValue, searchOption5 name no column of PrecisionParameter, so they filter nothing.
        /// </summary>
        public List<PrecisionParameter> GetPrecisionParameterSearch(long? searchObject, string searchOption, string searchOption1, string searchOption2, int? precisionParameterID, int? searchName, int? searchCaption, string searchOption3, string searchOption4, bool? active, short? searchFieldValue, int? dataType, int? flags, int? divisionID, string searchOption5)
        {
            return Search(new { searchObject, searchOption, searchOption1, searchOption2, precisionParameterID, searchName, searchCaption, searchOption3, searchOption4, active, searchFieldValue, dataType, flags, divisionID, searchOption5 });
        }

        public List<PrecisionParameter> ProcessManyPrecisionParameterXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
