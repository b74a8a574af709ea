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

        /// <summary>
        /// checklistQuestionID, checklistDetailOperatorID name no column of ChecklistDetail, so they filter nothing.
        /// </summary>
        public List<ChecklistDetail> GetChecklistDetailSearch(string belongsTo, string recordID, int? checklistQuestionID, string answer, bool? active, int? flags, int? checklistDetailOperatorID, int? checklistDetailID, string createdBy)
        {
            return Search(new { belongsTo, recordID, checklistQuestionID, answer, active, flags, checklistDetailOperatorID, checklistDetailID, createdBy });
        }

        public List<ChecklistDetail> ProcessManyChecklistDetailXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
