/*
 * Reads QC template calculations through the generic Repository base: all rows, one by its int
 * key, or an eleven-argument search forwarded as an anonymous object.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class QCTemplateCalculationRepository : Repository<QCTemplateCalculation>
    {
        public QCTemplateCalculationRepository(string databaseName) : base(databaseName, "QCTemplateCalculationID")
        {
        }

        public List<QCTemplateCalculation> GetAllFromQCTemplateCalculation()
        {
            return GetAll();
        }

        public QCTemplateCalculation GetQCTemplateCalculationByQCTemplateCalculationID(int qCTemplateCalculationID)
        {
            return GetOne(qCTemplateCalculationID);
        }

        /// <summary>
        /// qCTemplateCalculationDetailID, qCTemplateDetailID, calculationString, calculationRounding, calculationStringCode, createdBy, active, modifiedBy, deletedBy, calculationNotes name no column of QCTemplateCalculation, so they filter nothing.
        /// </summary>
        public List<QCTemplateCalculation> GetQCTemplateCalculationSearch(int? qCTemplateCalculationID, int? qCTemplateCalculationDetailID, int? qCTemplateDetailID, string calculationString, string calculationRounding, string calculationStringCode, int? createdBy, bool? active, int? modifiedBy, int? deletedBy, string calculationNotes)
        {
            // qCTemplateCalculationID is the only one of the eleven properties outside the note
            // above, and it carries the key value into the search. createdBy, modifiedBy and
            // deletedBy are ints here and active is a nullable bool, each passed as given.
            return Search(new { qCTemplateCalculationID, qCTemplateCalculationDetailID, qCTemplateDetailID, calculationString, calculationRounding, calculationStringCode, createdBy, active, modifiedBy, deletedBy, calculationNotes });
        }
    }
}
