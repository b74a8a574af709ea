using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class NameValueSetDetailRepository : Repository<NameValueSetDetail>
    {
        public NameValueSetDetailRepository(string databaseName) : base(databaseName, "NameValueSetDetailID")
        {
        }

        public List<NameValueSetDetail> GetAllFromNameValueSetDetail()
        {
            return GetAll();
        }

        public List<NameValueSetDetail> GetManyNameValueSetDetailByIDs(string xmlFields, string searchField)
        {
            return GetManyByField(xmlFields, searchField);
        }

        public NameValueSetDetail GetNameValueSetDetailByNameValueSetDetailID(int nameValueSetDetailID)
        {
            return GetOne(nameValueSetDetailID);
        }

        /// <summary>
        /// mi1, ms1, ms2, ms3, ms4, ms5, mi7, ms7, mi8, mi10, mi11, ms6 name no column of NameValueSetDetail, so they filter nothing.
        /// </summary>
        public List<NameValueSetDetail> GetNameValueSetDetailSearch(int? mi1, string ms1, string ms2, string ms3, string ms4, string ms5, int? mi7, string ms7, int? mi8, int? mi10, int? mi11, string ms6)
        {
            return Search(new { mi1, ms1, ms2, ms3, ms4, ms5, mi7, ms7, mi8, mi10, mi11, ms6 });
        }
    

        /// <summary>
        /// The details of the name-value sets of the type.
        /// </summary>
        public List<NameValueSetDetail> GetNameValueSetDetailByTypeID(int nameKeyValueTypeID)
        {
            return Query<NameValueSetDetail>("SELECT d.* FROM NameValueSetDetail d JOIN NameValueSet s ON s.NameValueSetID = d.NameValueSetID"
                + " WHERE s.NameKeyValueTypeID = @nameKeyValueTypeID ORDER BY d.NameValueSetDetailID", new { nameKeyValueTypeID });
        }
}
}
