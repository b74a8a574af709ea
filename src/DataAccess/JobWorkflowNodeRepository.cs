using System.Xml.Linq;
using System.Linq;
using System.Data.Common;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class JobWorkflowNodeRepository : Repository<JobWorkflowNode>
    {
        private readonly Part<JobWorkflowNodeAnalysis> analysisPart;
        private readonly Part<JobWorkflowNodeAnalysisConfiguration> configurationPart;
        private readonly Part<JobWorkflowNodeLabel> labelPart;
        private readonly Part<JobWorkflowNodeCostItem> costItemPart;

        public JobWorkflowNodeRepository(string databaseName) : base(databaseName, "JobWorkflowNodeID")
        {
            analysisPart = new Part<JobWorkflowNodeAnalysis>(databaseName, "JobWorkflowNodeAnalysisID");
            configurationPart = new Part<JobWorkflowNodeAnalysisConfiguration>(databaseName, "JobWorkflowNodeAnalysisConfigurationID");
            labelPart = new Part<JobWorkflowNodeLabel>(databaseName, "JobWorkflowNodeLabelID");
            costItemPart = new Part<JobWorkflowNodeCostItem>(databaseName, "JobWorkflowNodeCostItemID");
        }

        public List<JobWorkflowNode> GetAllFromJobWorkflowNode()
        {
            return GetAll();
        }

        public JobWorkflowNode GetJobWorkflowNodeByJobWorkflowNodeID(int jobWorkflowNodeID)
        {
            return GetOne(jobWorkflowNodeID);
        }

        /// <summary>
        /// screenedMass names no column of JobWorkflowNode, so it filters nothing.
        /// </summary>
        public List<JobWorkflowNode> GetJobWorkflowNodeSearch(long? screenedMass, int? iD, int? jobID, int? workflowNodeID, int? parentWorkflowNodeID, int? workflowID, int? sampleType, string workflowNodeName)
        {
            return Search(new { screenedMass, JobWorkflowNodeID = iD, jobID, workflowNodeID, parentWorkflowNodeID, workflowID, sampleType, workflowNodeName });
        }
    

        /// <summary>
        /// The nodes whose column fieldName holds one of the ids of the XML list; for "SampleID",
        /// the nodes of the jobs of those samples. locationID and flags narrow the match when set.
        /// </summary>
        public List<JobWorkflowNode> GetManyJobWorkflowNodeByCustomIDs(string xmlIDs, string fieldName, int? locationID, int? flags)
        {
            string match = fieldName == "SampleID" ? "JobID IN (SELECT JobID FROM Sample WHERE SampleID IN @ids)" : Quote(fieldName) + " IN @ids";
            return Query<JobWorkflowNode>("SELECT * FROM JobWorkflowNode WHERE " + match
                + " AND (@locationID IS NULL OR LocationID = @locationID) AND (@flags IS NULL OR Flags = @flags)",
                new { ids = XDocument.Parse(xmlIDs).Root.Elements().Select(e => e.Value).ToArray(), locationID, flags });
        }

        /// <summary>
        /// Removes the node with its analyses, their configurations, its labels and its cost items.
        /// </summary>
        public void RemoveCustom(int jobWorkflowNodeID, DbTransaction dbTransaction = null)
        {
            InTransaction(transaction => Execute(
                "DELETE FROM JobWorkflowNodeAnalysisConfiguration WHERE JobWorkflowNodeAnalysisID IN (SELECT JobWorkflowNodeAnalysisID FROM JobWorkflowNodeAnalysis WHERE JobWorkflowNodeID = @id);"
                + "DELETE FROM JobWorkflowNodeAnalysis WHERE JobWorkflowNodeID = @id;"
                + "DELETE FROM JobWorkflowNodeLabel WHERE JobWorkflowNodeID = @id;"
                + "DELETE FROM JobWorkflowNodeCostItem WHERE JobWorkflowNodeID = @id;"
                + "DELETE FROM JobWorkflowNode WHERE JobWorkflowNodeID = @id;", new { id = jobWorkflowNodeID }, transaction), dbTransaction);
        }

        /// <summary>
        /// Saves the nodes of the document (WorkflowNodes/WorkflowNode) and, nested in each, its
        /// analyses (with their configurations), labels and cost items, in one transaction: a
        /// record without a key is inserted, any other updated. Each child is tied to the node, and
        /// each configuration to the analysis, that it is nested in.
        /// </summary>
        public void UpdateJobWorkflowNodesXML(string xml, DbTransaction dbTransaction = null)
        {
            XDocument document = XDocument.Parse(xml);
            foreach (XElement leaf in document.Descendants().Where(e => !e.HasElements))
                leaf.Value = leaf.Value.Trim();
            InTransaction(transaction =>
            {
                foreach (XElement node in document.Root.Elements())
                {
                    int nodeID = ProcessXML(new XElement("WorkflowNodes", node).ToString(), transaction)[0].JobWorkflowNodeID;
                    var analyses = Children(node, "WorkflowNodeAnalysises", "JobWorkflowNodeID", nodeID);
                    var storedAnalyses = analysisPart.Process(analyses, transaction);
                    for (int i = 0; i < analyses.Count; i++)
                        configurationPart.Process(Children(analyses[i], "AnalysisConfigurations", "JobWorkflowNodeAnalysisID", storedAnalyses[i].JobWorkflowNodeAnalysisID), transaction);
                    labelPart.Process(Children(node, "WorkflowNodeLabels", "JobWorkflowNodeID", nodeID), transaction);
                    costItemPart.Process(Children(node, "JobWorkflowNodeCostItems", "JobWorkflowNodeID", nodeID), transaction);
                }
                return 0;
            }, dbTransaction);
        }

        private static List<XElement> Children(XElement parent, string listName, string parentKey, int parentID)
        {
            var children = parent.Elements(listName).Elements().ToList();
            children.ForEach(c => c.SetElementValue(parentKey, parentID));
            return children;
        }

        private sealed class Part<TPart> : Repository<TPart> where TPart : class, new()
        {
            public Part(string databaseName, string keyColumn) : base(databaseName, keyColumn)
            {
            }

            public List<TPart> Process(List<XElement> records, DbTransaction dbTransaction)
            {
                return records.Count == 0 ? new List<TPart>() : ProcessXML(new XElement("Records", records).ToString(), dbTransaction);
            }
        }
}
}
