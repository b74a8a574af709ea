using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class NameValueSetRepository : Repository<NameValueSet>
    {
        public NameValueSetRepository(string databaseName) : base(databaseName, "NameValueSetID")
        {
        }

        public List<NameValueSet> GetAllFromNameValueSet()
        {
            return GetAll();
        }

        public NameValueSet GetNameValueSetByNameValueSetID(int nameValueSetID)
        {
            return GetOne(nameValueSetID);
        }

        /// <summary>
        /// mb1, mi3, mi1, mi2, mi4, ms1, ms3, mi6, mi8, mi9, ms2 name no column of NameValueSet, so they filter nothing.
        /// </summary>
        public List<NameValueSet> GetNameValueSetSearch(bool? mb1, int? mi3, int? mi1, int? mi2, int? mi4, string ms1, string ms3, int? mi6, int? mi8, int? mi9, string ms2)
        {
            return Search(new { mb1, mi3, mi1, mi2, mi4, ms1, ms3, mi6, mi8, mi9, ms2 });
        }
    }
}
