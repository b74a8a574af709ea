/*
 * Reads QC rule method details through the generic Repository base: either every row, or the
 * single row for a given int QCRuleMethodDetailID passed to GetOne.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class QCRuleMethodDetailRepository : Repository<QCRuleMethodDetail>
    {
        public QCRuleMethodDetailRepository(string databaseName) : base(databaseName, "QCRuleMethodDetailID")
        {
        }

        public List<QCRuleMethodDetail> GetAllFromQCRuleMethodDetail()
        {
            return GetAll();
        }

        public QCRuleMethodDetail GetQCRuleMethodDetailByQCRuleMethodDetailID(int qCRuleMethodDetailID)
        {
            return GetOne(qCRuleMethodDetailID);
        }
    }
}
