/*
 * Reads QC template calculation details through the generic Repository base: all rows, one by its
 * int key, or a search that hands thirteen filters to Search as one anonymous object.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class QCTemplateCalculationDetailRepository : Repository<QCTemplateCalculationDetail>
    {
        public QCTemplateCalculationDetailRepository(string databaseName) : base(databaseName, "QCTemplateCalculationDetailID")
        {
        }

        public List<QCTemplateCalculationDetail> GetAllFromQCTemplateCalculationDetail()
        {
            return GetAll();
        }

        public QCTemplateCalculationDetail GetQCTemplateCalculationDetailByQCTemplateCalculationDetailID(int qCTemplateCalculationDetailID)
        {
            // The int id is handed to GetOne as it is. The same value can also reach the search
            // below through qCTemplateCalculationDetailID.
            return GetOne(qCTemplateCalculationDetailID);
        }

        /// <summary>
        /// qCTemplateCalculationGroupMapping, calculationString, calculationRounding, calculationStringCode, calculationNotes, calculationDescription, deletedBy, calculationValueTypeID, instrumentResultTypeID, searchInt10, searchInt11, dMSCalcType name no column of QCTemplateCalculationDetail, so they filter nothing.
        /// </summary>
        public List<QCTemplateCalculationDetail> GetQCTemplateCalculationDetailSearch(int? qCTemplateCalculationGroupMapping, int? qCTemplateCalculationDetailID, string calculationString, string calculationRounding, string calculationStringCode, string calculationNotes, string calculationDescription, int? deletedBy, int? calculationValueTypeID, int? instrumentResultTypeID, int? searchInt10, int? searchInt11, string dMSCalcType)
        {
            // qCTemplateCalculationDetailID is the only argument missing from the note above. Its
            // property name keeps the parameter's lower-case q, while the key name given to the
            // base starts with QC.
            return Search(new { qCTemplateCalculationGroupMapping, qCTemplateCalculationDetailID, calculationString, calculationRounding, calculationStringCode, calculationNotes, calculationDescription, deletedBy, calculationValueTypeID, instrumentResultTypeID, searchInt10, searchInt11, dMSCalcType });
        }
    }
}
