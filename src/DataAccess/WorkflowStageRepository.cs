using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class WorkflowStageRepository : Repository<WorkflowStage>
    {
        public WorkflowStageRepository(string databaseName) : base(databaseName, "WorkflowStageID")
        {
        }

        public List<WorkflowStage> GetAllFromWorkflowStage()
        {
            return GetAll();
        }

        public WorkflowStage GetWorkflowStageByWorkflowStageID(int workflowStageID)
        {
            return GetOne(workflowStageID);
        }

        /// <summary>
        /// p0, p1, p2, p3, p14, p4, p5, p6, p15, p20, p16, p21, p17, p22, p18, p23, p12, p13, p19 name no column of WorkflowStage, so they filter nothing.
        /// </summary>
        public List<WorkflowStage> GetWorkflowStageSearch(int? p0, int? p1, int? p2, int? p3, string p14, int? p4, int? p5, int? p6, string p15, DateTime? p20, string p16, DateTime? p21, string p17, DateTime? p22, string p18, DateTime? p23, int? p12, int? p13, string p19)
        {
            return Search(new { p0, p1, p2, p3, p14, p4, p5, p6, p15, p20, p16, p21, p17, p22, p18, p23, p12, p13, p19 });
        }
    }
}
