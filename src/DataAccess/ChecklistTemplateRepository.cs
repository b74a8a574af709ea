/*
 * Reads and searches ChecklistTemplate rows through the generic Repository base, keyed on
 * ChecklistTemplateID; each method is one forwarding call.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ChecklistTemplateRepository : Repository<ChecklistTemplate>
    {
        public ChecklistTemplateRepository(string databaseName) : base(databaseName, "ChecklistTemplateID")
        {
        }

        public List<ChecklistTemplate> GetAllFromChecklistTemplate()
        {
            return GetAll();
        }

        public ChecklistTemplate GetChecklistTemplateByChecklistTemplateID(int checklistTemplateID)
        {
            return GetOne(checklistTemplateID);
        }

        /// <summary>
        /// sampleTypeID, pageNo, recordsPerPage, sortList name no column of ChecklistTemplate, so they filter nothing.
        /// </summary>
        public List<ChecklistTemplate> GetChecklistTemplateSearch(string nameVal, bool? active, int? divisionID, short? sampleTypeID, int? pageNo, int? recordsPerPage, string sortList)
        {
            // nameVal is sent as Name; the paging and sorting arguments travel in the same
            // anonymous object as the filters.
            return Search(new { Name = nameVal, active, divisionID, sampleTypeID, pageNo, recordsPerPage, sortList });
        }

        public List<ChecklistTemplate> ProcessManyChecklistTemplateXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
