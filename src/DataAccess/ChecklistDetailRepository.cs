/*
 * Reads and searches ChecklistDetail rows through the generic Repository base, keyed on
 * ChecklistDetailID; every method is a single forwarding call, so filtering and XML handling
 * happen in the base.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ChecklistDetailRepository : Repository<ChecklistDetail>
    {
        public ChecklistDetailRepository(string databaseName) : base(databaseName, "ChecklistDetailID")
        {
        }

        public List<ChecklistDetail> GetAllFromChecklistDetail()
        {
            return GetAll();
        }

        public ChecklistDetail GetChecklistDetailByChecklistDetailID(int checklistDetailID)
        {
            return GetOne(checklistDetailID);
        }

        public List<ChecklistDetail> GetChecklistDetailSearch(string belongsTo, string recordID, int? checklistQuestionID, string answer, bool? active, int? flags, int? checklistDetailOperatorID, int? checklistDetailID, string createdBy)
        {
            // Two arguments change name on the way: checklistQuestionID travels as QuestionID and
            // checklistDetailOperatorID as ChecklistDetailIDOp; the rest keep their parameter
            // names.
            return Search(new { belongsTo, recordID, QuestionID = checklistQuestionID, answer, active, flags, ChecklistDetailIDOp = checklistDetailOperatorID, checklistDetailID, createdBy });
        }

        public List<ChecklistDetail> ProcessManyChecklistDetailXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
