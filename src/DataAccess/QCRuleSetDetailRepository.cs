/*
 * Reads QC rule set details through the generic Repository base: all rows, one by key, a search
 * over positional slots, or every detail of one rule set through GetManyWhere.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class QCRuleSetDetailRepository : Repository<QCRuleSetDetail>
    {
        public QCRuleSetDetailRepository(string databaseName) : base(databaseName, "QCRuleSetDetailID")
        {
        }

        public List<QCRuleSetDetail> GetAllFromQCRuleSetDetail()
        {
            return GetAll();
        }

        public QCRuleSetDetail GetQCRuleSetDetailByQCRuleSetDetailID(int qCRuleSetDetailID)
        {
            return GetOne(qCRuleSetDetailID);
        }

        /// <summary>
        /// arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10 name no column of QCRuleSetDetail, so they filter nothing.
        /// </summary>
        public List<QCRuleSetDetail> GetQCRuleSetDetailSearch(int? arg0, int? arg1, string arg2, string arg3, string arg4, int? arg5, int? arg6, bool? arg7, int? arg8, int? arg9, string arg10)
        {
            // The eleven slots go to Search in order under their arg names, so callers fill them
            // by position only.
            return Search(new { arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10 });
        }
    

        public List<QCRuleSetDetail> GetQCRuleSetDetailByQCRuleSetID(int qcRuleSetID)
        {
            // The anonymous object names the QCRuleSetID field and its value, so this returns the
            // detail rows of that rule set rather than one row by its own key.
            return GetManyWhere(new { QCRuleSetID = qcRuleSetID });
        }
}
}
