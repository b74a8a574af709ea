/*
 * Gives callers typed access to QCTemplate rows through the generic Repository base. The
 * constructor sets the database name and the key column name. Each lookup method then makes one
 * base call (GetAll, GetOne or Search) and returns its result as is, with no caching, checks or
 * state kept here between calls.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class QCTemplateRepository : Repository<QCTemplate>
    {
        /// <summary>
        /// "QCTemplateID" is passed as a fixed string next to the caller's database name, which
        /// goes through unchanged.
        /// </summary>
        public QCTemplateRepository(string databaseName) : base(databaseName, "QCTemplateID")
        {
        }

        public List<QCTemplate> GetAllFromQCTemplate()
        {
            return GetAll();
        }

        public QCTemplate GetQCTemplateByQCTemplateID(int qCTemplateID)
        {
            // No row-exists check happens here; the outcome for an unknown ID is whatever GetOne
            // returns.
            return GetOne(qCTemplateID);
        }

        /// <summary>
        /// projectCategoryID, primaryCharacteristics, secondaryCharacteristics, templateNotes, templateDescription, clientLabComment, active, clientID, modifiedBy, deletedBy, bureauLabComment name no column of QCTemplate, so they filter nothing.
        /// </summary>
        public List<QCTemplate> GetQCTemplateSearch(int? qCTemplateID, int? projectCategoryID, string primaryCharacteristics, string secondaryCharacteristics, string templateNotes, string templateDescription, string clientLabComment, bool? active, int? clientID, int? modifiedBy, int? deletedBy, string bureauLabComment)
        {
            // Twelve arguments become twelve properties named after the parameters, so renaming
            // one changes the name the base sees; active stays a bool? and null values are still
            // passed as properties.
            return Search(new { qCTemplateID, projectCategoryID, primaryCharacteristics, secondaryCharacteristics, templateNotes, templateDescription, clientLabComment, active, clientID, modifiedBy, deletedBy, bureauLabComment });
        }
    }
}
