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
        /// searchObject is the id filter (the key is a long), PrecisionParameterID when given, else
        /// precisionParameterID. searchOption to searchOption5 are texts whose columns no code names,
        /// and searchName, searchCaption, searchFieldValue are ints that nothing pairs with a text
        /// of Name, Caption or FieldValue, so they filter nothing.
        /// </summary>
        public List<PrecisionParameter> GetPrecisionParameterSearch(long? searchObject, string searchOption, string searchOption1, string searchOption2, int? precisionParameterID, int? searchName, int? searchCaption, string searchOption3, string searchOption4, bool? active, short? searchFieldValue, int? dataType, int? flags, int? divisionID, string searchOption5)
        {
            return Search(new { PrecisionParameterID = searchObject ?? precisionParameterID, searchOption, searchOption1, searchOption2, searchName, searchCaption, searchOption3, searchOption4, active, searchFieldValue, dataType, flags, divisionID, searchOption5 });
        }

        public List<PrecisionParameter> ProcessManyPrecisionParameterXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
