/*
 * Tests the workflow controllers against one shared tree that WorkflowTree writes. The tests cover
 * cascading deletes of a workflow, a node or an analysis, lookups by comma-separated parent IDs,
 * and the node save that updates existing records and inserts new ones together with their
 * children. Every test wipes the database and saves the tree itself, so the fixed IDs in each
 * table line up with the nodes. WorkflowTree.Counts gives a one-string view of how much of the
 * tree survives each operation.
 */
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    /// <summary>
    /// A workflow of two nodes, each with an analysis (and its configuration), a label and a cost
    /// item, shared by the workflow controllers' tests.
    /// </summary>
    public static class WorkflowTree
    {
        /// <summary>
        /// IDs come from insertion order. Nodes 1 Crush and 2 Split are under workflow 1, and node
        /// 3 Dry is under workflow 2. Each node i then gets analysis i, configuration i under
        /// analysis i, label i and cost item i. Parents are written before the children that refer
        /// to their IDs.
        /// </summary>
        public static void Save()
        {
            new WorkflowDataController().InsertMany(new List<Workflow> { new Workflow(), new Workflow() });
            new WorkflowNodeDataController().InsertMany(new List<WorkflowNode>
            {
                new WorkflowNode { WorkflowID = 1, WorkflowNodeName = "Crush" },
                new WorkflowNode { WorkflowID = 1, WorkflowNodeName = "Split" },
                new WorkflowNode { WorkflowID = 2, WorkflowNodeName = "Dry" }
            });
            new WorkflowNodeAnalysisDataController().InsertMany(new List<WorkflowNodeAnalysis>
            {
                new WorkflowNodeAnalysis { WorkflowNodeID = 1 }, new WorkflowNodeAnalysis { WorkflowNodeID = 2 }, new WorkflowNodeAnalysis { WorkflowNodeID = 3 }
            });
            new WorkflowNodeAnalysisConfigurationDataController().InsertMany(new List<WorkflowNodeAnalysisConfiguration>
            {
                new WorkflowNodeAnalysisConfiguration { WorkflowNodeAnalysisID = 1 }, new WorkflowNodeAnalysisConfiguration { WorkflowNodeAnalysisID = 2 }, new WorkflowNodeAnalysisConfiguration { WorkflowNodeAnalysisID = 3 }
            });
            new WorkflowNodeLabelDataController().InsertMany(new List<WorkflowNodeLabel>
            {
                new WorkflowNodeLabel { WorkflowNodeID = 1 }, new WorkflowNodeLabel { WorkflowNodeID = 2 }, new WorkflowNodeLabel { WorkflowNodeID = 3 }
            });
            new WorkflowNodeCostItemDataController().InsertMany(new List<WorkflowNodeCostItem>
            {
                new WorkflowNodeCostItem { WorkflowNodeID = 1 }, new WorkflowNodeCostItem { WorkflowNodeID = 2 }, new WorkflowNodeCostItem { WorkflowNodeID = 3 }
            });
        }

        /// <summary>
        /// How many nodes, analyses, configurations, labels and cost items are stored.
        /// </summary>
        public static string Counts()
        {
            // Counts are joined with spaces in the order nodes, analyses, configurations, labels,
            // cost items, so the freshly saved tree reads 3 3 3 3 3.
            return string.Join(" ", new WorkflowNodeDataController().GetAll().Count, new WorkflowNodeAnalysisDataController().GetAll().Count,
                new WorkflowNodeAnalysisConfigurationDataController().GetAll().Count, new WorkflowNodeLabelDataController().GetAll().Count,
                new WorkflowNodeCostItemDataController().GetAll().Count);
        }
    }

    /// <summary>
    /// xUnit makes a new instance for each test, so every test in these classes starts from a wiped
    /// database.
    /// </summary>
    public class WorkflowDataControllerTests
    {
        public WorkflowDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void DeleteOneCustomRemovesTheWorkflowWithItsNodeTree()
        {
            WorkflowTree.Save();
            var workflows = new WorkflowDataController();

            // Only the ID is set. Deleting workflow 1 must also remove nodes 1 and 2 together with
            // their analyses, configurations, labels and cost items.
            workflows.DeleteOneCustom(new Workflow { WorkflowID = 1 });

            Assert.Equal(new[] { 2 }, workflows.GetAll().Select(w => w.WorkflowID));
            // One of each is left, and all of them belong to node 3 under workflow 2.
            Assert.Equal("1 1 1 1 1", WorkflowTree.Counts());
            Assert.Equal("Dry", new WorkflowNodeDataController().GetAll().Single().WorkflowNodeName);
        }
    }

    public class WorkflowNodeAnalysisDataControllerTests
    {
        private readonly WorkflowNodeAnalysisDataController controller = new WorkflowNodeAnalysisDataController();

        public WorkflowNodeAnalysisDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void DeleteOneCustomRemovesTheAnalysisWithItsConfigurations()
        {
            WorkflowTree.Save();

            // Deleting analysis 2 also removes configuration 2, while node 2 and its label and
            // cost item stay, giving 3 2 2 3 3.
            controller.DeleteOneCustom(new WorkflowNodeAnalysis { WorkflowNodeAnalysisID = 2 });

            Assert.Equal("3 2 2 3 3", WorkflowTree.Counts());
            // The configurations of analyses 1 and 3 remain.
            Assert.Equal(new int?[] { 1, 3 }, new WorkflowNodeAnalysisConfigurationDataController().GetAll().Select(c => c.WorkflowNodeAnalysisID));
        }

        [Fact]
        public void GetManyByWorkFlowNodeIdsTakesCommaSeparatedIds()
        {
            WorkflowTree.Save();

            // A space after the comma is accepted, and nodes 1 and 3 give analyses 1 and 3.
            Assert.Equal(new[] { 1, 3 }, controller.GetManyWorkFlowNodeAnalysisByWorkFlowNodeIds("1, 3").Select(a => a.WorkflowNodeAnalysisID));
            // An empty string gives an empty result, not an exception.
            Assert.Empty(controller.GetManyWorkFlowNodeAnalysisByWorkFlowNodeIds(""));
        }
    }

    public class WorkflowNodeAnalysisConfigurationDataControllerTests
    {
        public WorkflowNodeAnalysisConfigurationDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void GetManyByWorkFlowNodeAnalysisIdsReturnsTheirConfigurations()
        {
            WorkflowTree.Save();

            var found = new WorkflowNodeAnalysisConfigurationDataController().GetManyWorkFlowNodeAnalysisConfigurationByWorkFlowNodeAnalysisIds("2,3");

            // Analyses 2 and 3 own configurations 2 and 3.
            Assert.Equal(new[] { 2, 3 }, found.Select(c => c.WorkflowNodeAnalysisConfigurationID));
        }
    }

    public class WorkflowNodeCostItemDataControllerTests
    {
        public WorkflowNodeCostItemDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void GetManyByWorkFlowNodeIdsReturnsTheirCostItems()
        {
            WorkflowTree.Save();

            // Node 2 owns only cost item 2.
            Assert.Equal(new[] { 2 }, new WorkflowNodeCostItemDataController().GetManyWorkFlowNodeCostItemByWorkFlowNodeIds("2").Select(c => c.WorkflowNodeCostItemID));
        }
    }

    public class WorkflowNodeLabelDataControllerTests
    {
        public WorkflowNodeLabelDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void GetManyByWorkFlowNodeIdsReturnsTheirLabels()
        {
            WorkflowTree.Save();

            // The IDs 3,1 return labels 1 and 3 in stored order, not in the order given.
            Assert.Equal(new[] { 1, 3 }, new WorkflowNodeLabelDataController().GetManyWorkFlowNodeLabelByWorkFlowNodeIds("3,1").Select(l => l.WorkflowNodeLabelID));
        }
    }

    public class WorkflowNodeDataControllerTests
    {
        private readonly WorkflowNodeDataController controller = new WorkflowNodeDataController();

        public WorkflowNodeDataControllerTests()
        {
            Database.Fresh();
        }

        [Fact]
        public void DeleteOneCustomRemovesTheNodeWithItsChildren()
        {
            WorkflowTree.Save();

            // Deleting node 2 removes its analysis, that analysis's configuration, its label and
            // its cost item, one of each.
            controller.DeleteOneCustom(new WorkflowNode { WorkflowNodeID = 2 });

            Assert.Equal("2 2 2 2 2", WorkflowTree.Counts());
            // The labels of nodes 1 and 3 remain.
            Assert.Equal(new int?[] { 1, 3 }, new WorkflowNodeLabelDataController().GetAll().Select(l => l.WorkflowNodeID));
        }

        [Fact]
        public void DeleteManyCustomRemovesEachNodeWithItsChildren()
        {
            WorkflowTree.Save();

            // Each listed node is deleted together with its subtree.
            controller.DeleteManyCustom(new List<WorkflowNode> { new WorkflowNode { WorkflowNodeID = 1 }, new WorkflowNode { WorkflowNodeID = 3 } });

            // Only node 2's subtree is left, so cost item 2 is the one that survives.
            Assert.Equal("1 1 1 1 1", WorkflowTree.Counts());
            Assert.Equal(new[] { 2 }, new WorkflowNodeCostItemDataController().GetAll().Select(c => c.WorkflowNodeCostItemID));
        }

        [Fact]
        public void UpdateWorkflowNodesXMLUpdatesKeyedRecordsAndInsertsNewOnesUnderTheirParent()
        {
            WorkflowTree.Save();
            // Node 1 is loaded and then given a new name and stage, plus a new analysis that has
            // no ID and carries one configuration.
            WorkflowNode crush = controller.GetOne(1);
            crush.WorkflowNodeName = "Fine crush";
            crush.WorkflowStageID = 7;
            crush.WorkflowNodeAnalysisList = new List<WorkflowNodeAnalysis>
            {
                new WorkflowNodeAnalysis
                {
                    Instruction = "New",
                    AnalysisConfigurationList = new List<WorkflowNodeAnalysisConfiguration> { new WorkflowNodeAnalysisConfiguration { ConfigurationName = "Cfg" } }
                }
            };
            // A node with no ID under workflow 2, with one label and one cost item, all of which
            // must be inserted together.
            var fresh = new WorkflowNode { WorkflowID = 2, WorkflowNodeName = "Pulverise", SizeFraction = "-75um",
                WorkflowNodeLabelList = new List<WorkflowNodeLabel> { new WorkflowNodeLabel { LabelTypeID = 4 } },
                WorkflowNodeCostItemList = new List<WorkflowNodeCostItem> { new WorkflowNodeCostItem { CostCode = "P1", CostAmount = 2.5m, Active = true } } };

            // Both nodes go in one call: crush must be updated by its ID and fresh must be
            // inserted.
            controller.UpdateWorkflowNodesXML(new List<WorkflowNode> { crush, fresh });

            // Node 1 keeps its ID and has the new name and stage.
            Assert.Equal("Fine crush 7", controller.GetOne(1).WorkflowNodeName + " " + controller.GetOne(1).WorkflowStageID);
            // The new node becomes ID 4 and keeps its size fraction.
            Assert.Equal("Pulverise -75um", controller.GetOne(4).WorkflowNodeName + " " + controller.GetOne(4).SizeFraction);
            var analysis = new WorkflowNodeAnalysisDataController().GetOne(4);
            // The new analysis is ID 4 and is tied to node 1, the node it was listed under.
            Assert.Equal("New 1", analysis.Instruction + " " + analysis.WorkflowNodeID);
            // The last configuration, which is the new one, points at analysis 4, so a freshly
            // inserted parent's ID reaches its children.
            Assert.Equal("Cfg 4", new WorkflowNodeAnalysisConfigurationDataController().GetAll().Select(c => c.ConfigurationName + " " + c.WorkflowNodeAnalysisID).Last());
            // The new label, ID 4, points at the new node 4.
            Assert.Equal(4, new WorkflowNodeLabelDataController().GetOne(4).WorkflowNodeID);
            var cost = new WorkflowNodeCostItemDataController().GetOne(4);
            // The cost item's code, amount and active flag are stored as given, under node 4.
            Assert.Equal("P1 2.5 True 4", cost.CostCode + " " + cost.CostAmount + " " + cost.Active + " " + cost.WorkflowNodeID);
        }
    }
}
