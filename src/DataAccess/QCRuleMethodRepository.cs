/*
 * Reads QC rule methods through the generic Repository base: every row, or one by its int
 * QCRuleMethodID.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class QCRuleMethodRepository : Repository<QCRuleMethod>
    {
        public QCRuleMethodRepository(string databaseName) : base(databaseName, "QCRuleMethodID")
        {
        }

        public List<QCRuleMethod> GetAllFromQCRuleMethod()
        {
            return GetAll();
        }

        public QCRuleMethod GetQCRuleMethodByQCRuleMethodID(int qCRuleMethodID)
        {
            return GetOne(qCRuleMethodID);
        }
    }
}
