using System.Xml.Linq;
using System.Linq;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class JobWorkflowNodeLabelRepository : Repository<JobWorkflowNodeLabel>
    {
        public JobWorkflowNodeLabelRepository(string databaseName) : base(databaseName, "JobWorkflowNodeLabelID")
        {
        }

        public List<JobWorkflowNodeLabel> GetAllFromJobWorkflowNodeLabel()
        {
            return GetAll();
        }

        public JobWorkflowNodeLabel GetJobWorkflowNodeLabelByJobWorkflowNodeLabelID(int jobWorkflowNodeLabelID)
        {
            return GetOne(jobWorkflowNodeLabelID);
        }

        /// <summary>
        /// jobID keeps the labels of that job's nodes (JobWorkflowNode.JobID).
        /// schemeID names no column of JobWorkflowNodeLabel, so it filters nothing.
        /// </summary>
        public List<JobWorkflowNodeLabel> GetJobWorkflowNodeLabelSearch(int? jobWorkflowNodelabelID, int? schemeID, int? jobWorkflowNodeID, int? jobID, int? labelType, int? locationID, string line1Text)
        {
            List<JobWorkflowNodeLabel> found = Search(new { jobWorkflowNodelabelID, schemeID, jobWorkflowNodeID, LabelTypeID = labelType, locationID, line1Text });
            if (jobID == null)
                return found;
            List<int> ofJob = Query<int>("SELECT JobWorkflowNodeID FROM JobWorkflowNode WHERE JobID = @jobID", new { jobID });
            return found.Where(l => l.JobWorkflowNodeID != null && ofJob.Contains(l.JobWorkflowNodeID.Value)).ToList();
        }
    

        /// <summary>
        /// The labels whose column fieldName holds one of the ids of the XML list; for "SampleID",
        /// the labels of the nodes of the jobs of those samples. locationID and flags narrow the
        /// match when set.
        /// </summary>
        public List<JobWorkflowNodeLabel> GetManyJobWorkflowNodeLabelByCustomIDs(string xmlIDs, string fieldName, int? locationID, int? flags)
        {
            string match = fieldName == "SampleID"
                ? "JobWorkflowNodeID IN (SELECT JobWorkflowNodeID FROM JobWorkflowNode WHERE JobID IN (SELECT JobID FROM Sample WHERE SampleID IN @ids))"
                : Quote(fieldName) + " IN @ids";
            return Query<JobWorkflowNodeLabel>("SELECT * FROM JobWorkflowNodeLabel WHERE " + match
                + " AND (@locationID IS NULL OR LocationID = @locationID) AND (@flags IS NULL OR Flags = @flags)",
                new { ids = XDocument.Parse(xmlIDs).Root.Elements().Select(e => e.Value).ToArray(), locationID, flags });
        }
}
}
