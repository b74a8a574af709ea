/*
 * Reads and searches ChecklistQuestion rows through the generic Repository base, keyed on
 * ChecklistQuestionID, with each method forwarding one call.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ChecklistQuestionRepository : Repository<ChecklistQuestion>
    {
        public ChecklistQuestionRepository(string databaseName) : base(databaseName, "ChecklistQuestionID")
        {
        }

        public List<ChecklistQuestion> GetAllFromChecklistQuestion()
        {
            return GetAll();
        }

        public ChecklistQuestion GetChecklistQuestionByChecklistQuestionID(int checklistQuestionID)
        {
            return GetOne(checklistQuestionID);
        }

        /// <summary>
        /// The CreatedOn operator filters nothing: the controller passes no created-on value.
        /// </summary>
        public List<ChecklistQuestion> GetChecklistQuestionSearch(string question, bool? active, int? checklistQuestionID, short? divisionID, int? createdOnOperatorID, int? activeOperatorID, string createdBy)
        {
            // The two operator arguments are renamed CreatedOnOp and ActiveOp; the others,
            // including the short divisionID, go to Search under their own names.
            return Search(new { question, active, checklistQuestionID, divisionID, CreatedOnOp = createdOnOperatorID, ActiveOp = activeOperatorID, createdBy });
        }

        public List<ChecklistQuestion> ProcessManyChecklistQuestionXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
