/*
 * Reads, searches and deletes workflow nodes, and writes a whole node tree from XML.
 * UpdateWorkflowNodesXML walks each node element and stores the node through Store. It then reads
 * the node's analyses, their configurations, its labels and its cost items with Read, and stores
 * each through a repository for that table opened on the same database. Every child is stored
 * after its parent, so the parent's key, as it stands after saving, can fill the child's parent
 * id. RemoveCustom deletes the same tree in SQL, with the node row last.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class WorkflowNodeRepository : Repository<WorkflowNode>
    {
        /// <summary>
        /// Kept so UpdateWorkflowNodesXML can open the sibling repositories on the same database
        /// this one uses.
        /// </summary>
        private readonly string databaseName;

        public WorkflowNodeRepository(string databaseName) : base(databaseName, "WorkflowNodeID")
        {
            this.databaseName = databaseName;
        }

        public List<WorkflowNode> GetAllFromWorkflowNode()
        {
            return GetAll();
        }

        public WorkflowNode GetWorkflowNodeByWorkflowNodeID(int workflowNodeID)
        {
            return GetOne(workflowNodeID);
        }

        public List<WorkflowNode> GetWorkflowNodeSearch(int? workflowNodeID, string workflowNodeName, int? stageOp, int? sequenceOp, string sampleType, string flowName, int? parentWorkflowNodeID, int? locationID, int? flags, int? upperFractionOp, int? lowerFractionOp, string instruction)
        {
            return Search(new { workflowNodeID, workflowNodeName, stageOp, sequenceOp, sampleType, flowName, parentWorkflowNodeID, locationID, flags, upperFractionOp, lowerFractionOp, instruction });
        }

        /// <summary>
        /// Removes the node together with its analyses (and their configurations), labels and
        /// cost items.
        /// </summary>
        public void RemoveCustom(int workflowNodeID, DbTransaction dbTransaction = null)
        {
            // Configurations are found through a subquery on WorkflowNodeAnalysis, so they must be
            // deleted while those analysis rows still exist. All five statements share the one
            // @workflowNodeID value, and the node row goes last.
            Execute("DELETE FROM WorkflowNodeAnalysisConfiguration WHERE WorkflowNodeAnalysisID IN"
                + " (SELECT WorkflowNodeAnalysisID FROM WorkflowNodeAnalysis WHERE WorkflowNodeID = @workflowNodeID);"
                + " DELETE FROM WorkflowNodeAnalysis WHERE WorkflowNodeID = @workflowNodeID;"
                + " DELETE FROM WorkflowNodeLabel WHERE WorkflowNodeID = @workflowNodeID;"
                + " DELETE FROM WorkflowNodeCostItem WHERE WorkflowNodeID = @workflowNodeID;"
                + " DELETE FROM WorkflowNode WHERE WorkflowNodeID = @workflowNodeID;", new { workflowNodeID }, dbTransaction);
        }

        /// <summary>
        /// Stores the node tree that WorkflowNodeDataController.UpdateWorkflowNodesXML writes: each
        /// node, analysis, analysis configuration, label and cost item with a key above zero is
        /// updated, any other is inserted. A child whose parent id is not set takes the id of the
        /// element it sits in. All in one transaction.
        /// </summary>
        public void UpdateWorkflowNodesXML(string xml)
        {
            // New repository objects are built on each call, one per child table, all from the
            // same database name.
            var analyses = new WorkflowNodeAnalysisRepository(databaseName);
            var configurations = new WorkflowNodeAnalysisConfigurationRepository(databaseName);
            var labels = new WorkflowNodeLabelRepository(databaseName);
            var costItems = new WorkflowNodeCostItemRepository(databaseName);
            // InTransaction hands the lambda a transaction, and every Store below passes it on so
            // that each write joins it.
            InTransaction(transaction =>
            {
                // Only the root's direct children named WorkflowNode are visited. A malformed or
                // empty string makes XDocument.Parse throw before any Store runs.
                foreach (XElement element in XDocument.Parse(xml).Root.Elements("WorkflowNode"))
                {
                    // The node is stored before its children are read, so node.WorkflowNodeID
                    // holds whatever key the item carries after Save or Add.
                    WorkflowNode node = Store(this, Read<WorkflowNode>(element), n => n.WorkflowNodeID, transaction);
                    // Elements on a sequence yields nothing when the container element is absent,
                    // so a node without analyses simply skips this loop.
                    foreach (XElement analysisElement in element.Elements("WorkflowNodeAnalysises").Elements("WorkflowNodeAnalysis"))
                    {
                        var analysis = Read<WorkflowNodeAnalysis>(analysisElement);
                        // An explicit parent id above zero is kept; zero or below falls back to
                        // the enclosing node. For example, WorkflowNodeID 0 inside node 12 becomes
                        // 12.
                        analysis.WorkflowNodeID = analysis.WorkflowNodeID > 0 ? analysis.WorkflowNodeID : node.WorkflowNodeID;
                        Store(analyses, analysis, a => a.WorkflowNodeAnalysisID, transaction);
                        foreach (XElement configurationElement in analysisElement.Elements("AnalysisConfigurations").Elements("AnalysisConfiguration"))
                        {
                            var configuration = Read<WorkflowNodeAnalysisConfiguration>(configurationElement);
                            // A configuration falls back to the key of the analysis just stored,
                            // which is read after that analysis's Store call.
                            configuration.WorkflowNodeAnalysisID = configuration.WorkflowNodeAnalysisID > 0 ? configuration.WorkflowNodeAnalysisID : analysis.WorkflowNodeAnalysisID;
                            Store(configurations, configuration, c => c.WorkflowNodeAnalysisConfigurationID, transaction);
                        }
                    }
                    foreach (XElement labelElement in element.Elements("WorkflowNodeLabels").Elements("WorkflowNodeLabel"))
                    {
                        var label = Read<WorkflowNodeLabel>(labelElement);
                        label.WorkflowNodeID = label.WorkflowNodeID > 0 ? label.WorkflowNodeID : node.WorkflowNodeID;
                        Store(labels, label, l => l.WorkflowNodeLabelID, transaction);
                    }
                    foreach (XElement costItemElement in element.Elements("WorkflowNodeCostItems").Elements("WorkflowNodeCostItem"))
                    {
                        var costItem = Read<WorkflowNodeCostItem>(costItemElement);
                        costItem.WorkflowNodeID = costItem.WorkflowNodeID > 0 ? costItem.WorkflowNodeID : node.WorkflowNodeID;
                        Store(costItems, costItem, c => c.WorkflowNodeCostItemID, transaction);
                    }
                }
                // InTransaction expects the lambda to return a value; here the value carries no
                // meaning.
                return 0;
            });
        }

        private static TItem Store<TItem>(Repository<TItem> repository, TItem item, Func<TItem, int> key, DbTransaction transaction) where TItem : class, new()
        {
            // A key above zero goes to Save, and zero or below goes to Add; for example, key -1 is
            // added. Either way the same instance is returned.
            if (key(item) > 0)
                repository.Save(item, transaction);
            else
                repository.Add(item, transaction);
            return item;
        }

        /// <summary>
        /// The record's own values (child elements without children), with the line breaks that
        /// the controller writes around some values taken off.
        /// </summary>
        private static TItem Read<TItem>(XElement record) where TItem : new()
        {
            var item = new TItem();
            PropertyInfo[] columns = Columns(typeof(TItem));
            // Elements with children, such as the WorkflowNodeAnalysises container, are skipped,
            // so nested collections never reach a property.
            foreach (XElement field in record.Elements().Where(f => !f.HasElements))
            {
                // String == is ordinal, so the element name must match the property name exactly,
                // case included. An element with no matching property leaves value null and is
                // ignored.
                PropertyInfo property = columns.FirstOrDefault(c => c.Name == field.Name.LocalName);
                // Only carriage returns and line feeds are trimmed from the ends, not spaces: CR
                // LF 42 CR LF becomes 42. If ConvertText returns null, the property keeps its
                // default.
                object value = property == null ? null : ConvertText(field.Value.Trim('\r', '\n'), property.PropertyType);
                if (value != null)
                    property.SetValue(item, value);
            }
            return item;
        }
    }
}
