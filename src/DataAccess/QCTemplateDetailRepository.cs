/*
 * Gives callers typed access to QCTemplateDetail rows through the generic Repository base, with no
 * fields or logic of its own. The constructor fixes the database name and a key column name once.
 * Each public method after it forwards in a single call to GetAll, GetOne or Search and returns
 * the base's result unchanged, so changes to querying or mapping belong in the base.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class QCTemplateDetailRepository : Repository<QCTemplateDetail>
    {
        /// <summary>
        /// The caller's database name passes through unchanged; "QCTemplateDetailID" is a fixed
        /// string and the only column this class names outside the search.
        /// </summary>
        public QCTemplateDetailRepository(string databaseName) : base(databaseName, "QCTemplateDetailID")
        {
        }

        public List<QCTemplateDetail> GetAllFromQCTemplateDetail()
        {
            return GetAll();
        }

        public QCTemplateDetail GetQCTemplateDetailByQCTemplateDetailID(int qCTemplateDetailID)
        {
            // This wrapper does no check of its own, so what comes back for an ID with no row is
            // decided by GetOne in the base.
            return GetOne(qCTemplateDetailID);
        }

        /// <summary>
        /// qCTemplateID, chemicalID, chemicalReportSortOrder, isCalculatedParameter, secondaryReportSortOrder, primaryCharacteristics name no column of QCTemplateDetail, so they filter nothing.
        /// </summary>
        public List<QCTemplateDetail> GetQCTemplateDetailSearch(int? qCTemplateDetailID, int? qCTemplateID, int? chemicalID, int? chemicalReportSortOrder, int? isCalculatedParameter, int? secondaryReportSortOrder, string primaryCharacteristics)
        {
            // The anonymous object takes its property names from the parameter names, so renaming
            // a parameter here also renames what the base receives; a null argument still becomes
            // a property, holding null.
            return Search(new { qCTemplateDetailID, qCTemplateID, chemicalID, chemicalReportSortOrder, isCalculatedParameter, secondaryReportSortOrder, primaryCharacteristics });
        }
    }
}
