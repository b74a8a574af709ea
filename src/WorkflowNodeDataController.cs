/*
 * Gives callers create, read, update, delete and search access to workflow nodes through one
 * static WorkflowNodeRepository. It can also save a batch of nodes in a single call by serialising
 * them into one XML string. That string carries each node's analyses, the analyses'
 * configurations, and the node's labels and cost items. The CRUD methods follow the same pattern:
 * batch variants loop over single-item repository calls, and Search unpacks positional parameter
 * arrays. UpdateWorkflowNodesXML builds the whole document in memory in a fixed element order,
 * escaping free text through Global.ReplaceSepciaCharacterXML, and then makes exactly one
 * repository call. Two delete paths exist, Remove and RemoveCustom, and both are keyed only by
 * WorkflowNodeID.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// WorkflowNodeDataController Class
    /// </summary>
    public class WorkflowNodeDataController : IDALDataController<WorkflowNode>
    {
        //declare object "repository" of class "WorkflowNodeRepository"
        private static WorkflowNodeRepository repository;

        //static constructor
        static WorkflowNodeDataController()
        {
            // An exception here surfaces as TypeInitializationException and leaves the class
            // unusable for the rest of the application domain.
            repository = new WorkflowNodeRepository("Oblavan");
        }

        #region "Retrieve"
        /// <summary>
        /// GetOne
        /// </summary>
        /// <param name="iD"></param>
        /// <returns></returns>
        public WorkflowNode GetOne(int iD)
        {
            // A pure pass-through; the repository's result for an unknown ID reaches the caller as
            // is.
            return repository.GetWorkflowNodeByWorkflowNodeID(iD);
        }

        /// <summary>
        /// GetMany
        /// </summary>
        /// <param name="iD"></param>
        /// <returns></returns>
        public List<WorkflowNode> GetMany(List<int> iD)
        {
            // Only null is rejected, with a plain Exception; an empty list yields an empty result.
            if (iD == null)
                throw new Exception("You must supply an id for WorkflowNode.GetMany.");

            List<WorkflowNode> items = new List<WorkflowNode>();
            // One lookup per ID in input order, so duplicates appear once per occurrence, e.g. [3,
            // 3] returns two entries.
            foreach (int id in iD)
            {
                items.Add(repository.GetWorkflowNodeByWorkflowNodeID(id));
            }
            return items;
        }

        /// <summary>
        /// GetAll
        /// </summary>
        /// <returns></returns>
        public List<WorkflowNode> GetAll()
        {
            return repository.GetAllFromWorkflowNode();
        }
        #endregion

        #region "Create"
        /// <summary>
        /// InsertOne
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public WorkflowNode InsertOne(WorkflowNode domainObject)
        {
            // The returned object is the caller's own reference.
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// InsertMany
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public List<WorkflowNode> InsertMany(List<WorkflowNode> domainObject)
        {
            List<WorkflowNode> items = new List<WorkflowNode>();
            // Separate Add calls with no transaction here; an exception part way leaves the
            // earlier adds done and returns nothing. A null list throws at the foreach.
            foreach (WorkflowNode e in domainObject)
            {
                repository.Add(e);
                items.Add(e);
            }
            return items;
        }
        #endregion

        #region "Update"
        /// <summary>
        /// UpdateOne
        /// </summary>
        /// <param name="domainObject"></param>
        public void UpdateOne(WorkflowNode domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// UpdateMany
        /// </summary>
        /// <param name="domainObject"></param>
        public void UpdateMany(List<WorkflowNode> domainObject)
        {
            // One Save per node; a failure stops the loop after the earlier saves have run.
            foreach (WorkflowNode e in domainObject)
            {
                repository.Save(e);
            }
        }
        #endregion

        #region "Delete"
        /// <summary>
        /// DeleteOne
        /// </summary>
        /// <param name="domainObject"></param>
        public void DeleteOne(WorkflowNode domainObject)
        {
            // Only WorkflowNodeID is read from the object.
            repository.Remove(domainObject.WorkflowNodeID);
        }

        public void DeleteOneCustom(WorkflowNode domainObject)
        {
            // Goes through the repository's RemoveCustom rather than Remove; this choice of
            // repository method is the only difference visible from DeleteOne, and again only the
            // ID is sent.
            repository.RemoveCustom(domainObject.WorkflowNodeID);
        }

        public void DeleteManyCustom(List<WorkflowNode> domainObjects)
        {
            // One RemoveCustom call per node in list order; a null list throws at the foreach and
            // a failure stops the loop after the earlier removals.
            foreach (WorkflowNode e in domainObjects)
            {
                repository.RemoveCustom(e.WorkflowNodeID);
            }
        }

        /// <summary>
        /// DeleteMany
        /// </summary>
        /// <param name="domainObject"></param>
        public void DeleteMany(List<WorkflowNode> domainObject)
        {
            foreach (WorkflowNode e in domainObject)
            {
                repository.Remove(e.WorkflowNodeID);
            }
        }
        #endregion

        #region "Custom"
        /// <summary>
        /// Search
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public List<WorkflowNode> Search(WCFSearchParameter domainObject)
        {
            // The slots are positional. SearchInts needs at least eleven entries and SearchStrings
            // at least four, or the indexer throws before any query runs.
            int? _WorkflowNodeID = domainObject.SearchInts[0];
            int? _StageOp = domainObject.SearchInts[1];
            int? _SequenceOp = domainObject.SearchInts[2];
            int? _ParentWorkflowNodeID = domainObject.SearchInts[3];
            int? _LocationID = domainObject.SearchInts[4];
            int? _Flags = domainObject.SearchInts[5];
            int? _WorkflowNodeNameOp = domainObject.SearchInts[6];
            int? _SampleTypeOp = domainObject.SearchInts[7];
            int? _FlowNameOp = domainObject.SearchInts[8];
            int? _UpperFractionOp = domainObject.SearchInts[9];
            int? _LowerFractionOp = domainObject.SearchInts[10];

            string _WorkflowNodeName = domainObject.SearchStrings[0];
            string _SampleType = domainObject.SearchStrings[1];
            string _FlowName = domainObject.SearchStrings[2];
            string _Instruction = domainObject.SearchStrings[3];

            // WorkflowNodeName, SampleType and FlowName are each paired with their operator
            // through SearchHelper.StringOp. StageOp, SequenceOp, UpperFractionOp and
            // LowerFractionOp go over as bare values with no matching text. Instruction goes over
            // raw, with no operator. The argument order differs from the order the slots are read.
            var retList = repository.GetWorkflowNodeSearch(_WorkflowNodeID,
                                                                   SearchHelper.StringOp(_WorkflowNodeNameOp,
                                                                                         _WorkflowNodeName),
                                                                   _StageOp,
                                                                   _SequenceOp,
                                                                   SearchHelper.StringOp(_SampleTypeOp,
                                                                                         _SampleType),
                                                                   SearchHelper.StringOp(_FlowNameOp,
                                                                                         _FlowName),
                                                                   _ParentWorkflowNodeID,
                                                                   _LocationID,
                                                                   _Flags,
                                                                   _UpperFractionOp,
                                                                   _LowerFractionOp,
                                                                   _Instruction);

            return retList;
        }
        #endregion

        #region "UpdateWorkflowNodesXML"
        /// <summary>
        /// UpdateWorkflowNodesXML
        /// </summary>
        /// <param name="workflowNodeList"></param>
        public void UpdateWorkflowNodesXML(List<WorkflowNode> workflowNodeList)
        {
            // The root tag is written without a line break, so the first <WorkflowNode> lands on
            // the same line. An empty list still produces "<WorkflowNodes></WorkflowNodes>" plus a
            // line break and sends it to the repository. A null list throws at the foreach before
            // anything is sent.
            StringBuilder bldrWorkflowNodes = new StringBuilder("<WorkflowNodes>");
            // The whole document is built before any write. If building throws, for example on a
            // null element in the list, the repository is never called.
            foreach (WorkflowNode workflowNode in workflowNodeList)
            {
                // StartWorkflowNodeXML
                bldrWorkflowNodes.AppendLine("<WorkflowNode>");

                bldrWorkflowNodes.AppendLine("<WorkflowNodeID>" + workflowNode.WorkflowNodeID.ToString() + "</WorkflowNodeID>");

                // Free text goes through Global.ReplaceSepciaCharacterXML so that markup
                // characters in a value do not break the document. Null and empty both become an
                // empty element, which is the same result EscapeXmlText gives.
                if (string.IsNullOrEmpty(workflowNode.WorkflowNodeName))
                {
                    bldrWorkflowNodes.AppendLine("<WorkflowNodeName>" + string.Empty + "</WorkflowNodeName>");
                }
                else
                {
                    bldrWorkflowNodes.AppendLine("<WorkflowNodeName>" + Global.ReplaceSepciaCharacterXML(workflowNode.WorkflowNodeName) + "</WorkflowNodeName>");
                }

                bldrWorkflowNodes.AppendLine("<ParentWorkflowNodeID>" + workflowNode.ParentWorkflowNodeID.ToString() + "</ParentWorkflowNodeID>");
                // This null becomes 0, as do null Flags, NextWorkflowNodeID, Stage and Sequence
                // below. The reader of the XML therefore cannot tell a null from a real 0.
                bldrWorkflowNodes.AppendLine("<WorkflowID>" + (workflowNode.WorkflowID == null ? 0 : workflowNode.WorkflowID.Value).ToString() + "</WorkflowID>");
                bldrWorkflowNodes.AppendLine("<SampleType>" + EscapeXmlText(workflowNode.SampleType) + "</SampleType>");

                if (string.IsNullOrEmpty(workflowNode.FlowName))
                {
                    bldrWorkflowNodes.AppendLine("<FlowName>" + string.Empty + "</FlowName>");
                }
                else
                {
                    bldrWorkflowNodes.AppendLine("<FlowName>" + Global.ReplaceSepciaCharacterXML(workflowNode.FlowName) + "</FlowName>");
                }

                // These two values are concatenated without escaping and without an explicit
                // culture, unlike CostAmount further down.
                bldrWorkflowNodes.AppendLine("<UpperFraction>" + workflowNode.UpperFraction + "</UpperFraction>");
                bldrWorkflowNodes.AppendLine("<LowerFraction>" + workflowNode.LowerFraction + "</LowerFraction>");

                if (string.IsNullOrEmpty(workflowNode.Instruction))
                {
                    bldrWorkflowNodes.AppendLine("<Instruction>" + string.Empty + "</Instruction>");
                }
                else
                {
                    bldrWorkflowNodes.AppendLine("<Instruction>" + Global.ReplaceSepciaCharacterXML(workflowNode.Instruction) + "</Instruction>");
                }

                bldrWorkflowNodes.AppendLine("<Flags>" + (workflowNode.Flags == null ? 0 : workflowNode.Flags.Value).ToString() + "</Flags>");
                bldrWorkflowNodes.AppendLine("<LocationID>" + workflowNode.LocationID.ToString() + "</LocationID>");
                bldrWorkflowNodes.AppendLine("<NextWorkflowNodeID>" + (workflowNode.NextWorkflowNodeID == null ? 0 : workflowNode.NextWorkflowNodeID.Value).ToString() + "</NextWorkflowNodeID>");
                bldrWorkflowNodes.AppendLine("<Stage>" + (workflowNode.Stage == null ? 0 : workflowNode.Stage.Value).ToString() + "</Stage>");
                bldrWorkflowNodes.AppendLine("<Sequence>" + (workflowNode.Sequence == null ? 0 : workflowNode.Sequence.Value).ToString() + "</Sequence>");
                bldrWorkflowNodes.AppendLine("<CreatedBy>" + EscapeXmlText(workflowNode.CreatedBy) + "</CreatedBy>");
                // A null date becomes DateTime.MinValue. The 12-hour hh with tt gives text such as
                // "2020-01-05 03:15:00 PM", and the AM/PM marker comes from the invariant culture.
                bldrWorkflowNodes.AppendLine("<CreatedOn>" + workflowNode.CreatedOn.GetValueOrDefault().ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                bldrWorkflowNodes.AppendLine("<LastUpdatedBy>" + EscapeXmlText(workflowNode.LastUpdatedBy) + "</LastUpdatedBy>");
                bldrWorkflowNodes.AppendLine("<LastUpdatedOn>" + workflowNode.LastUpdatedOn.GetValueOrDefault().ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");

                if (string.IsNullOrEmpty(workflowNode.WorkflowNodeDescription))
                {
                    bldrWorkflowNodes.AppendLine("<WorkflowNodeDescription>" + string.Empty + "</WorkflowNodeDescription>");
                }
                else
                {
                    bldrWorkflowNodes.AppendLine("<WorkflowNodeDescription>" + Global.ReplaceSepciaCharacterXML(workflowNode.WorkflowNodeDescription) + "</WorkflowNodeDescription>");
                }

                // AppendLine puts a line break after the opening tag and the value follows it. A
                // node with NodeTypeID 5 therefore yields "<NodeTypeID>", a line break, then
                // "5</NodeTypeID>". When the value is null the element holds only that line break,
                // with no 0 default as for the fields above.
                bldrWorkflowNodes.AppendLine("<NodeTypeID>");
                if (workflowNode.NodeTypeID.HasValue)
                {
                    bldrWorkflowNodes.Append(workflowNode.NodeTypeID);
                }
                bldrWorkflowNodes.Append("</NodeTypeID>");

                bldrWorkflowNodes.AppendLine("<CompositeID>");
                if (workflowNode.CompositeID.HasValue)
                {
                    bldrWorkflowNodes.Append(workflowNode.CompositeID);
                }
                // This closing tag has no line break, so the next opening tag follows on the same
                // line. CompositeID otherwise behaves like NodeTypeID.
                bldrWorkflowNodes.Append("</CompositeID>");

                bldrWorkflowNodes.AppendLine("<WorkflowStageID>");
                if (workflowNode.WorkflowStageID.HasValue)
                {
                    bldrWorkflowNodes.Append(workflowNode.WorkflowStageID);
                }
                // This closing tag uses AppendLine, so unlike NodeTypeID and CompositeID it ends
                // its line.
                bldrWorkflowNodes.AppendLine("</WorkflowStageID>");

                // Same line-break layout as NodeTypeID; an empty SizeFraction passes the null
                // check but EscapeXmlText still turns it into empty text.
                bldrWorkflowNodes.AppendLine("<SizeFraction>");
                if (workflowNode.SizeFraction != null)
                {
                    bldrWorkflowNodes.Append(EscapeXmlText(workflowNode.SizeFraction));
                }
                bldrWorkflowNodes.Append("</SizeFraction>");

                //StartWorkflowNodeAnalysisXML
                if (workflowNode.WorkflowNodeAnalysisList != null && workflowNode.WorkflowNodeAnalysisList.Count > 0)
                {
                    // Tag names, including WorkflowNodeAnalysises as spelled, make up the document
                    // the repository receives; renaming one changes that document.
                    bldrWorkflowNodes.AppendLine("<WorkflowNodeAnalysises>");
                    foreach (WorkflowNodeAnalysis workflownodeAnalysis in workflowNode.WorkflowNodeAnalysisList)
                    {
                        bldrWorkflowNodes.AppendLine("<WorkflowNodeAnalysis>");

                        // Child IDs are written as stored on the child; nothing here checks that
                        // WorkflowNodeID matches the enclosing node.
                        bldrWorkflowNodes.AppendLine("<WorkflowNodeAnalysisID>" + workflownodeAnalysis.WorkflowNodeAnalysisID.ToString() + "</WorkflowNodeAnalysisID>");
                        bldrWorkflowNodes.AppendLine("<WorkflowNodeID>" + workflownodeAnalysis.WorkflowNodeID.ToString() + "</WorkflowNodeID>");
                        bldrWorkflowNodes.AppendLine("<SchemeID>" + workflownodeAnalysis.SchemeID.ToString() + "</SchemeID>");
                        bldrWorkflowNodes.AppendLine("<Instruction>" + EscapeXmlText(workflownodeAnalysis.Instruction) + "</Instruction>");
                        bldrWorkflowNodes.AppendLine("<Flags>" + workflownodeAnalysis.Flags.ToString() + "</Flags>");
                        bldrWorkflowNodes.AppendLine("<LocationID>" + workflownodeAnalysis.LocationID.ToString() + "</LocationID>");
                        bldrWorkflowNodes.AppendLine("<CreatedBy>" + EscapeXmlText(workflownodeAnalysis.CreatedBy) + "</CreatedBy>");
                        // Same 12-hour invariant format as the node's dates; a null date comes out
                        // as "0001-01-01 12:00:00 AM".
                        bldrWorkflowNodes.AppendLine("<CreatedOn>" + workflownodeAnalysis.CreatedOn.GetValueOrDefault().ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                        bldrWorkflowNodes.AppendLine("<LastUpdatedBy>" + EscapeXmlText(workflownodeAnalysis.LastUpdatedBy) + "</LastUpdatedBy>");
                        bldrWorkflowNodes.AppendLine("<LastUpdatedOn>" + workflownodeAnalysis.LastUpdatedOn.GetValueOrDefault().ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");

                        //StartAnalysisConfigurationsXML
                        if (workflownodeAnalysis.AnalysisConfigurationList != null && workflownodeAnalysis.AnalysisConfigurationList.Count > 0)
                        {
                            bldrWorkflowNodes.AppendLine("<AnalysisConfigurations>");
                            foreach (WorkflowNodeAnalysisConfiguration analysisConfiguration in workflownodeAnalysis.AnalysisConfigurationList)
                            {
                                bldrWorkflowNodes.AppendLine("<AnalysisConfiguration>");

                                bldrWorkflowNodes.AppendLine("<WorkflowNodeAnalysisConfigurationID>" + analysisConfiguration.WorkflowNodeAnalysisConfigurationID.ToString() + "</WorkflowNodeAnalysisConfigurationID>");
                                bldrWorkflowNodes.AppendLine("<WorkflowNodeAnalysisID>" + analysisConfiguration.WorkflowNodeAnalysisID.ToString() + "</WorkflowNodeAnalysisID>");

                                // ConfigurationName follows the same null-or-empty rule as the
                                // node's own text fields.
                                if (string.IsNullOrEmpty(analysisConfiguration.ConfigurationName))
                                {
                                    bldrWorkflowNodes.AppendLine("<ConfigurationName>" + string.Empty + "</ConfigurationName>");
                                }
                                else
                                {
                                    bldrWorkflowNodes.AppendLine("<ConfigurationName>" + Global.ReplaceSepciaCharacterXML(analysisConfiguration.ConfigurationName) + "</ConfigurationName>");
                                }

                                bldrWorkflowNodes.AppendLine("<Flags>" + analysisConfiguration.Flags.ToString() + "</Flags>");
                                bldrWorkflowNodes.AppendLine("<LocationID>" + analysisConfiguration.LocationID.ToString() + "</LocationID>");
                                bldrWorkflowNodes.AppendLine("<CreatedBy>" + EscapeXmlText(analysisConfiguration.CreatedBy) + "</CreatedBy>");
                                bldrWorkflowNodes.AppendLine("<CreatedOn>" + analysisConfiguration.CreatedOn.GetValueOrDefault().ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                                bldrWorkflowNodes.AppendLine("<LastUpdatedBy>" + EscapeXmlText(analysisConfiguration.LastUpdatedBy) + "</LastUpdatedBy>");
                                bldrWorkflowNodes.AppendLine("<LastUpdatedOn>" + analysisConfiguration.LastUpdatedOn.GetValueOrDefault().ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");

                                bldrWorkflowNodes.AppendLine("</AnalysisConfiguration>");
                            }
                            bldrWorkflowNodes.AppendLine("</AnalysisConfigurations>");
                        }
                        //EndAnalysisConfigurationsXML

                        bldrWorkflowNodes.AppendLine("</WorkflowNodeAnalysis>");
                    }
                    bldrWorkflowNodes.AppendLine("</WorkflowNodeAnalysises>");
                }
                //EndWorkflowNodeAnalysisXML

                //StartWorkflownodeLabelXML
                if (workflowNode.WorkflowNodeLabelList != null && workflowNode.WorkflowNodeLabelList.Count > 0)
                {
                    bldrWorkflowNodes.AppendLine("<WorkflowNodeLabels>");
                    foreach (WorkflowNodeLabel workflownodeLabel in workflowNode.WorkflowNodeLabelList)
                    {
                        bldrWorkflowNodes.AppendLine("<WorkflowNodeLabel>");

                        bldrWorkflowNodes.AppendLine("<WorkflowNodeLabelID>" + workflownodeLabel.WorkflowNodeLabelID.ToString() + "</WorkflowNodeLabelID>");
                        bldrWorkflowNodes.AppendLine("<WorkflowNodeID>" + workflownodeLabel.WorkflowNodeID.ToString() + "</WorkflowNodeID>");
                        bldrWorkflowNodes.AppendLine("<LabelTypeID>" + workflownodeLabel.LabelTypeID.ToString() + "</LabelTypeID>");

                        // Each of the two label lines is escaped separately; a null line and an
                        // empty line both give an empty element.
                        if (string.IsNullOrEmpty(workflownodeLabel.Line1Text))
                        {
                            bldrWorkflowNodes.AppendLine("<Line1Text>" + string.Empty + "</Line1Text>");
                        }
                        else
                        {
                            bldrWorkflowNodes.AppendLine("<Line1Text>" + Global.ReplaceSepciaCharacterXML(workflownodeLabel.Line1Text) + "</Line1Text>");
                        }

                        if (string.IsNullOrEmpty(workflownodeLabel.Line2Text))
                        {
                            bldrWorkflowNodes.AppendLine("<Line2Text>" + string.Empty + "</Line2Text>");
                        }
                        else
                        {
                            bldrWorkflowNodes.AppendLine("<Line2Text>" + Global.ReplaceSepciaCharacterXML(workflownodeLabel.Line2Text) + "</Line2Text>");
                        }

                        bldrWorkflowNodes.AppendLine("<Flags>" + workflownodeLabel.Flags.ToString() + "</Flags>");
                        bldrWorkflowNodes.AppendLine("<LocationID>" + workflownodeLabel.LocationID.ToString() + "</LocationID>");
                        bldrWorkflowNodes.AppendLine("<CreatedBy>" + EscapeXmlText(workflownodeLabel.CreatedBy) + "</CreatedBy>");
                        bldrWorkflowNodes.AppendLine("<CreatedOn>" + workflownodeLabel.CreatedOn.GetValueOrDefault().ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                        bldrWorkflowNodes.AppendLine("<LastUpdatedBy>" + EscapeXmlText(workflownodeLabel.LastUpdatedBy) + "</LastUpdatedBy>");
                        bldrWorkflowNodes.AppendLine("<LastUpdatedOn>" + workflownodeLabel.LastUpdatedOn.GetValueOrDefault().ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");

                        bldrWorkflowNodes.AppendLine("</WorkflowNodeLabel>");
                    }
                    bldrWorkflowNodes.AppendLine("</WorkflowNodeLabels>");
                }
                //EndWorkflownodeLabelXML

                //StartWorkflowNodeCostItemXML
                if (workflowNode.WorkflowNodeCostItemList != null && workflowNode.WorkflowNodeCostItemList.Count > 0)
                {
                    bldrWorkflowNodes.AppendLine("<WorkflowNodeCostItems>");
                    foreach (WorkflowNodeCostItem workflowNodeCostItem in workflowNode.WorkflowNodeCostItemList)
                    {
                        bldrWorkflowNodes.AppendLine("<WorkflowNodeCostItem>");

                        bldrWorkflowNodes.AppendLine("<WorkflowNodeCostItemID>" + workflowNodeCostItem.WorkflowNodeCostItemID.ToString() + "</WorkflowNodeCostItemID>");
                        bldrWorkflowNodes.AppendLine("<WorkflowNodeID>" + workflowNodeCostItem.WorkflowNodeID.ToString() + "</WorkflowNodeID>");
                        bldrWorkflowNodes.AppendLine("<CostItemID>" + workflowNodeCostItem.CostItemID.ToString() + "</CostItemID>");
                        bldrWorkflowNodes.AppendLine("<CostItemCategoryID>" + workflowNodeCostItem.CostItemCategoryID.ToString() + "</CostItemCategoryID>");
                        bldrWorkflowNodes.AppendLine("<CostItemUnitID>" + workflowNodeCostItem.CostItemUnitID.ToString() + "</CostItemUnitID>");

                        if (string.IsNullOrEmpty(workflowNodeCostItem.CostCode))
                        {
                            bldrWorkflowNodes.AppendLine("<CostCode>" + string.Empty + "</CostCode>");
                        }
                        else
                        {
                            bldrWorkflowNodes.AppendLine("<CostCode>" + Global.ReplaceSepciaCharacterXML(workflowNodeCostItem.CostCode) + "</CostCode>");
                        }

                        if (string.IsNullOrEmpty(workflowNodeCostItem.CostDesc))
                        {
                            bldrWorkflowNodes.AppendLine("<CostDesc>" + string.Empty + "</CostDesc>");
                        }
                        else
                        {
                            bldrWorkflowNodes.AppendLine("<CostDesc>" + Global.ReplaceSepciaCharacterXML(workflowNodeCostItem.CostDesc) + "</CostDesc>");
                        }

                        // The invariant culture fixes the number text for a numeric amount, so
                        // 12.5 becomes "12.5" even when the server culture would write "12,5".
                        bldrWorkflowNodes.AppendLine("<CostAmount>" + Convert.ToString(workflowNodeCostItem.CostAmount, CultureInfo.InvariantCulture) + "</CostAmount>");

                        if (string.IsNullOrEmpty(workflowNodeCostItem.ObjectVal))
                        {
                            bldrWorkflowNodes.AppendLine("<ObjectVal>" + string.Empty + "</ObjectVal>");
                        }
                        else
                        {
                            bldrWorkflowNodes.AppendLine("<ObjectVal>" + Global.ReplaceSepciaCharacterXML(workflowNodeCostItem.ObjectVal) + "</ObjectVal>");
                        }

                        if (string.IsNullOrEmpty(workflowNodeCostItem.ObjectType))
                        {
                            bldrWorkflowNodes.AppendLine("<ObjectType>" + string.Empty + "</ObjectType>");
                        }
                        else
                        {
                            bldrWorkflowNodes.AppendLine("<ObjectType>" + Global.ReplaceSepciaCharacterXML(workflowNodeCostItem.ObjectType) + "</ObjectType>");
                        }

                        if (string.IsNullOrEmpty(workflowNodeCostItem.ObjectKey))
                        {
                            bldrWorkflowNodes.AppendLine("<ObjectKey>" + string.Empty + "</ObjectKey>");
                        }
                        else
                        {
                            bldrWorkflowNodes.AppendLine("<ObjectKey>" + Global.ReplaceSepciaCharacterXML(workflowNodeCostItem.ObjectKey) + "</ObjectKey>");
                        }

                        // Active, Flags and LocationID are written with plain ToString and no
                        // escaping.
                        bldrWorkflowNodes.AppendLine("<Active>" + workflowNodeCostItem.Active.ToString() + "</Active>");
                        bldrWorkflowNodes.AppendLine("<Flags>" + workflowNodeCostItem.Flags.ToString() + "</Flags>");
                        bldrWorkflowNodes.AppendLine("<LocationID>" + workflowNodeCostItem.LocationID.ToString() + "</LocationID>");
                        // In this section each date element comes before its user element, the
                        // reverse of the node, analysis, configuration and label sections.
                        bldrWorkflowNodes.AppendLine("<CreatedOn>" + workflowNodeCostItem.CreatedOn.GetValueOrDefault().ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                        bldrWorkflowNodes.AppendLine("<CreatedBy>" + EscapeXmlText(workflowNodeCostItem.CreatedBy) + "</CreatedBy>");
                        bldrWorkflowNodes.AppendLine("<LastUpdatedOn>" + workflowNodeCostItem.LastUpdatedOn.GetValueOrDefault().ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                        bldrWorkflowNodes.AppendLine("<LastUpdatedBy>" + EscapeXmlText(workflowNodeCostItem.LastUpdatedBy) + "</LastUpdatedBy>");

                        bldrWorkflowNodes.AppendLine("</WorkflowNodeCostItem>");
                    }
                    bldrWorkflowNodes.AppendLine("</WorkflowNodeCostItems>");
                }
                //EndWorkflowNodeCostItemXML

                // EndWorkflowNodeXML
                bldrWorkflowNodes.AppendLine("</WorkflowNode>");
            }
            bldrWorkflowNodes.AppendLine("</WorkflowNodes>");
            // This single call carries every node in the list, together with all of its children,
            // as one string.
            repository.UpdateWorkflowNodesXML(bldrWorkflowNodes.ToString());
        }

        /// <summary>
        /// Null or empty input gives an empty string; any other text goes through
        /// Global.ReplaceSepciaCharacterXML. It produces the same text as the explicit if/else
        /// blocks above.
        /// </summary>
        private static string EscapeXmlText(string value)
        {
            return string.IsNullOrEmpty(value) ? string.Empty : Global.ReplaceSepciaCharacterXML(value);
        }
        #endregion
    }
}
