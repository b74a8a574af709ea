using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class QCRuleSetRepository : Repository<QCRuleSet>
    {
        public QCRuleSetRepository(string databaseName) : base(databaseName, "QCRuleSetID")
        {
        }

        public List<QCRuleSet> GetAllFromQCRuleSet()
        {
            return GetAll();
        }

        public QCRuleSet GetQCRuleSetByQCRuleSetID(int qCRuleSetID)
        {
            return GetOne(qCRuleSetID);
        }

        /// <summary>
        /// arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9 name no column of QCRuleSet, so they filter nothing.
        /// QCRuleSetDataController.Search passes its slots by position only, nothing in the code
        /// says which column each slot holds, and a QCRuleSet record holds only its key.
        /// </summary>
        public List<QCRuleSet> GetQCRuleSetSearch(int? arg0, int? arg1, string arg2, string arg3, int? arg4, int? arg5, bool? arg6, int? arg7, int? arg8, string arg9)
        {
            return Search(new { arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9 });
        }
    }
}
