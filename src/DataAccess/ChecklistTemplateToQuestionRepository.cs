/*
 * Reads and searches the rows linking checklist templates to questions through the generic
 * Repository base, keyed on ChecklistTemplateToQuestionID.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ChecklistTemplateToQuestionRepository : Repository<ChecklistTemplateToQuestion>
    {
        public ChecklistTemplateToQuestionRepository(string databaseName) : base(databaseName, "ChecklistTemplateToQuestionID")
        {
        }

        public List<ChecklistTemplateToQuestion> GetAllFromChecklistTemplateToQuestion()
        {
            return GetAll();
        }

        public ChecklistTemplateToQuestion GetChecklistTemplateToQuestionByChecklistTemplateToQuestionID(int checklistTemplateToQuestionID)
        {
            return GetOne(checklistTemplateToQuestionID);
        }

        /// <summary>
        /// stringFilter, pageNo, recordsPerPage, sortList name no column of ChecklistTemplateToQuestion, so they filter nothing.
        /// </summary>
        public List<ChecklistTemplateToQuestion> GetChecklistTemplateToQuestionSearch(int? checklistQuestionID, int? checklistTemplateID, bool? active, int? stringFilter, int? pageNo, int? recordsPerPage, string sortList)
        {
            // Every argument keeps its parameter name, so the question and template IDs are sent
            // as checklistQuestionID and checklistTemplateID; a null argument is still present as
            // a property of the object.
            return Search(new { checklistQuestionID, checklistTemplateID, active, stringFilter, pageNo, recordsPerPage, sortList });
        }

        /// <summary>
        /// Passes the XML text to the base's ProcessXML unchanged and returns its list of link
        /// rows.
        /// </summary>
        public List<ChecklistTemplateToQuestion> ProcessManyChecklistTemplateToQuestionXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
