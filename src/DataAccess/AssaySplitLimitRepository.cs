using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class AssaySplitLimitRepository : Repository<AssaySplitLimit>
    {
        public AssaySplitLimitRepository(string databaseName) : base(databaseName, "AssaySplitLimitID")
        {
        }

        public List<AssaySplitLimit> GetAllFromAssaySplitLimit()
        {
            return GetAll();
        }

        public AssaySplitLimit GetAssaySplitLimitByAssaySplitLimitID(int assaySplitLimitID)
        {
            return GetOne(assaySplitLimitID);
        }

        /// <summary>
        /// arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11, arg12, arg14, arg15, arg16, arg17 name no column of AssaySplitLimit, so they filter nothing.
        /// </summary>
        public List<AssaySplitLimit> GetAssaySplitLimitSearch(int? arg0, short? arg1, int? arg2, string arg3, string arg4, string arg5, int? arg6, int? arg7, int? arg8, string arg9, int? arg10, int? arg11, string arg12, bool? active, int? arg14, int? arg15, int? arg16, string arg17)
        {
            return Search(new { arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11, arg12, active, arg14, arg15, arg16, arg17 });
        }

        public List<AssaySplitLimit> ProcessManyAssaySplitLimitXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
