/*
 * Reads NormaliseSetDetail rows through the generic Repository base keyed on NormaliseSetDetailID.
 * It returns all rows, one row by key, the rows of one normalise set, or a search over a generic
 * argument list.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class NormaliseSetDetailRepository : Repository<NormaliseSetDetail>
    {
        public NormaliseSetDetailRepository(string databaseName) : base(databaseName, "NormaliseSetDetailID")
        {
        }

        public List<NormaliseSetDetail> GetNormaliseSetDetailByNormaliseSetID(int normaliseSetID)
        {
            // The property name comes from the parameter here rather than being set explicitly, so
            // GetManyWhere receives normaliseSetID in lower camel case.
            return GetManyWhere(new { normaliseSetID });
        }

        public List<NormaliseSetDetail> GetAllFromNormaliseSetDetail()
        {
            return GetAll();
        }

        public NormaliseSetDetail GetNormaliseSetDetailByNormaliseSetDetailID(int normaliseSetDetailID)
        {
            return GetOne(normaliseSetDetailID);
        }

        /// <summary>
        /// arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8 name no column of NormaliseSetDetail, so they filter nothing.
        /// </summary>
        public List<NormaliseSetDetail> GetNormaliseSetDetailSearch(bool? arg0, int? arg1, int? arg2, int? arg3, string arg4, string arg5, int? arg6, int? arg7, string arg8)
        {
            // The filter object holds arg0 to arg8 under those names, null or not; arg0 is a bool
            // and the rest are ints or strings.
            return Search(new { arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8 });
        }
    }
}
