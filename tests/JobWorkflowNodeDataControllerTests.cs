/*
 * Covers three parts of workflow-node data access. Nodes are read by an XML ID list, matched
 * either against node IDs or against samples resolved to their jobs, and can be narrowed by
 * location. A node is deleted together with its analyses, their configurations, its labels and its
 * cost items. A list of nodes is saved through XML, and the nested children of a new node end up
 * tied to the ID the save generates for it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class JobWorkflowNodeDataControllerTests
    {
        private readonly JobWorkflowNodeDataController nodes = new JobWorkflowNodeDataController();

        public JobWorkflowNodeDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void CustomIdsMatchTheFieldOrTheSamplesJobsAndNarrowByLocation()
        {
            // Nodes 1 and 2 belong to job 5, at locations 1 and 2. Node 3 belongs to job 6.
            nodes.InsertMany(new List<JobWorkflowNode>
            {
                new JobWorkflowNode { JobID = 5, LocationID = 1 }, new JobWorkflowNode { JobID = 5, LocationID = 2 }, new JobWorkflowNode { JobID = 6, LocationID = 1 }
            });
            // Sample 70 belongs to job 5, which links it to nodes 1 and 2.
            new ILSqlDataController().ExecuteNonQuery("INSERT INTO Sample (SampleID, JobID) VALUES (70, 5)");

            string ids = Global.XMLStringBuilder("IDs", "ID", new List<string> { "1", "3" });
            Assert.Equal(new[] { 1, 3 }, nodes.GetManyJobWorkflowNodeByCustomIDs(ids, JobWorkflowNodeGetMany.JobWorkflowNodeID).Select(n => n.JobWorkflowNodeID));
            string samples = Global.XMLStringBuilder("IDs", "ID", new List<string> { "70" });
            // Sample 70 leads to job 5's nodes 1 and 2, and location 2 keeps only node 2.
            Assert.Equal(new[] { 2 }, nodes.GetManyJobWorkflowNodeByCustomIDs(samples, JobWorkflowNodeGetMany.SampleID, 2).Select(n => n.JobWorkflowNodeID));
            // An empty ID string throws a plain Exception.
            Assert.Throws<Exception>(() => nodes.GetManyJobWorkflowNodeByCustomIDs("", JobWorkflowNodeGetMany.SampleID));
        }

        [Fact]
        public void DeleteOneCustomRemovesTheNodeWithItsChildren()
        {
            var saved = nodes.InsertMany(new List<JobWorkflowNode> { new JobWorkflowNode { JobID = 5 }, new JobWorkflowNode { JobID = 5 } });
            // The analysis, its configuration, one label and the cost item all hang off node 1.
            // The second label belongs to node 2.
            var analysis = new JobWorkflowNodeAnalysisDataController().InsertOne(new JobWorkflowNodeAnalysis { JobWorkflowNodeID = 1 });
            new JobWorkflowNodeAnalysisConfigurationDataController().InsertOne(new JobWorkflowNodeAnalysisConfiguration { JobWorkflowNodeAnalysisID = analysis.JobWorkflowNodeAnalysisID });
            var labels = new JobWorkflowNodeLabelDataController();
            labels.InsertMany(new List<JobWorkflowNodeLabel> { new JobWorkflowNodeLabel { JobWorkflowNodeID = 1 }, new JobWorkflowNodeLabel { JobWorkflowNodeID = 2 } });
            new JobWorkflowNodeCostItemDataController().InsertOne(new JobWorkflowNodeCostItem { JobWorkflowNodeID = 1 });

            // Deleting node 1 also removes everything that hangs off it, including the
            // configuration reached through its analysis.
            nodes.DeleteOneCustom(saved[0]);

            Assert.Equal(new[] { 2 }, nodes.GetAll().Select(n => n.JobWorkflowNodeID));
            // Node 2's label survives, which shows that the delete stays within node 1's children.
            Assert.Equal(new int?[] { 2 }, labels.GetAll().Select(l => l.JobWorkflowNodeID));
            Assert.Empty(new JobWorkflowNodeAnalysisDataController().GetAll());
            Assert.Empty(new JobWorkflowNodeAnalysisConfigurationDataController().GetAll());
            Assert.Empty(new JobWorkflowNodeCostItemDataController().GetAll());
        }

        [Fact]
        public void UpdateNodesXmlSavesNodesAndTiesNestedChildrenToThem()
        {
            var kept = nodes.InsertOne(new JobWorkflowNode { JobID = 5, WorkflowNodeName = "Dry" });
            // The rename and the creation time are set only in memory, so only the save can put
            // them in the table.
            kept.WorkflowNodeName = "Crush";
            kept.CreatedOn = new DateTime(2024, 3, 3, 14, 5, 9);
            // The added node has no ID yet, and its nested analysis, configuration, label and cost
            // item carry no parent IDs either.
            var added = new JobWorkflowNode
            {
                JobID = 5, WorkflowNodeName = "Split",
                JobWorkflowNodeAnalysisList = new List<JobWorkflowNodeAnalysis>
                {
                    new JobWorkflowNodeAnalysis { Instruction = "ash", JobAnalysisConfigurationList = new List<JobWorkflowNodeAnalysisConfiguration> { new JobWorkflowNodeAnalysisConfiguration { ConfigurationName = "c1" } } }
                },
                JobWorkflowNodeLabelList = new List<JobWorkflowNodeLabel> { new JobWorkflowNodeLabel { Line1Text = "L1" } },
                JobWorkflowNodeCostItemList = new List<JobWorkflowNodeCostItem> { new JobWorkflowNodeCostItem { CostAmount = "12.5", CostCode = "C" } }
            };

            nodes.UpdateJobWorkflowNodesXML(new List<JobWorkflowNode> { kept, added });

            var stored = nodes.GetAll();
            Assert.Equal(new[] { "Crush", "Split" }, stored.Select(n => n.WorkflowNodeName));
            // The creation time is kept to the second.
            Assert.Equal(new DateTime(2024, 3, 3, 14, 5, 9), stored[0].CreatedOn);
            var analysis = new JobWorkflowNodeAnalysisDataController().GetAll().Single();
            // The analysis is tied to node 2, the ID the save gave the added node.
            Assert.Equal(2, analysis.JobWorkflowNodeID);
            // The configuration is tied to the analysis ID generated in the same save.
            Assert.Equal(analysis.JobWorkflowNodeAnalysisID, new JobWorkflowNodeAnalysisConfigurationDataController().GetAll().Single().JobWorkflowNodeAnalysisID);
            Assert.Equal(2, new JobWorkflowNodeLabelDataController().GetAll().Single().JobWorkflowNodeID);
            // The cost amount is a string and comes back exactly as "12.5".
            Assert.Equal("12.5", new JobWorkflowNodeCostItemDataController().GetAll().Single(c => c.JobWorkflowNodeID == 2).CostAmount);
        }

        [Fact]
        public void SearchFiltersTheIdSlot()
        {
            nodes.InsertMany(new List<JobWorkflowNode> { new JobWorkflowNode { JobID = 5 }, new JobWorkflowNode { JobID = 5 } });
            var search = Records.EmptySearch();

            // The enum value picks the ID slot of the search ints, and setting that slot to 2
            // keeps only node 2.
            search.SearchInts[(int)WorkflowNodeSearchInts.ID] = 2;
            Assert.Equal(new[] { 2 }, nodes.Search(search).Select(n => n.JobWorkflowNodeID));
        }
    }
}
