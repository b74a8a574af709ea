/*
 * Passes lookup, insert, update, delete and search requests for job workflow nodes to one
 * JobWorkflowNodeRepository that every instance of the controller shares. The bulk methods loop
 * over their input and make one repository call per item, so each item is handled on its own and
 * an exception stops the loop partway through. UpdateJobWorkflowNodesXML works differently. It
 * serializes a whole list of nodes into one XML string, with their analyses, analysis
 * configurations, labels and cost items nested inside, and hands that string to the repository in
 * a single call.
 */
namespace BraveNor.LIMS.DAL.BusinessLogic
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Web;
    using System.Transactions;
    using System.Globalization;
    using BraveNor.LIMS.ServiceObjects;
    
    using BraveNor.LIMS.DAL.BusinessEntities;
    using BraveNor.LIMS.DAL.DataAccess;

    /// <summary>
    /// Holds no instance state, so any number of instances can be created and they all work through
    /// the one static repository.
    /// </summary>
    public class JobWorkflowNodeDataController : IDALDataController<JobWorkflowNode>
    {
        /// <summary>
        /// Static, so one repository exists per application domain and is shared by every instance
        /// and thread; the shown code assigns it only in the static constructor.
        /// </summary>
        private static JobWorkflowNodeRepository repository;

        /// <summary>
        /// Runs once, before the first use of the class. If the repository constructor throws here,
        /// every later use of this class fails with a TypeInitializationException.
        /// </summary>
        static JobWorkflowNodeDataController()
        {
            repository = new JobWorkflowNodeRepository("Oblavan");
        }

        /// <summary>
        /// Returns whatever the repository returns for the id; nothing here checks for a missing
        /// row or a non-positive id.
        /// </summary>
        public JobWorkflowNode GetOne(int iD)
        {
            return repository.GetJobWorkflowNodeByJobWorkflowNodeID(iD);           
        }

        /// <summary>
        /// Fetches ids one at a time in list order, so the result lines up with the input. For
        /// example, ids [5, 5, 9] make three repository calls and give three entries, the first two
        /// for the same id. An empty list gives an empty result; only a null list is rejected.
        /// </summary>
        public List<JobWorkflowNode> GetMany(List<int> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for JobWorkflowNode.GetMany.");
            }

            List<JobWorkflowNode> list = new List<JobWorkflowNode>();

            foreach (int id in iD)
            {
                list.Add(repository.GetJobWorkflowNodeByJobWorkflowNodeID(id));
            }

            return list;
        }

        /// <summary>
        /// Delegates the whole lookup to the repository. The repository receives the XML of ids
        /// together with the enum member's name as text, so a member declared as X is passed as
        /// "X". The optional locationID and flags go through unchanged, and they are null when
        /// omitted.
        /// </summary>
        public List<JobWorkflowNode> GetManyJobWorkflowNodeByCustomIDs(string strXMLSearchID, JobWorkflowNodeGetMany fieldName, int? locationID = null, int? flags = null)
        {
            List<JobWorkflowNode> list = new List<JobWorkflowNode>();

            // A null or empty string is rejected before any repository call; the content of a
            // non-empty string is not checked here.
            if (String.IsNullOrEmpty(strXMLSearchID))
            {
                throw new Exception("You must supply an XML containing  ids for JobWorkflowNodeDataController.GetManyJobWorkflowNodeByCustomIDs.");
            }
            list = repository.GetManyJobWorkflowNodeByCustomIDs(strXMLSearchID, fieldName.ToString(), locationID, flags);            
            return list;
        }

        public List<JobWorkflowNode> GetAll()
        {
            return repository.GetAllFromJobWorkflowNode();
        }

        /// <summary>
        /// Returns the same instance it was given, so any change the repository makes to it during
        /// Add is seen by the caller.
        /// </summary>
        public JobWorkflowNode InsertOne(JobWorkflowNode domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Adds items one at a time, and this method opens no transaction around them. If an Add
        /// throws, the items before it have already gone to the repository and the exception
        /// propagates without a returned list. On success the result holds the same instances as
        /// the input, in the same order.
        /// </summary>
        public List<JobWorkflowNode> InsertMany(List<JobWorkflowNode> domainObject)
        {
            List<JobWorkflowNode> newDomainObject = new List<JobWorkflowNode>();
            
            foreach (JobWorkflowNode jobWorkflowNode in domainObject)
            {                
                repository.Add(jobWorkflowNode);
                newDomainObject.Add(jobWorkflowNode);
            }

            return newDomainObject;
        }

        public void UpdateOne(JobWorkflowNode domainObject)
        {
            repository.Save(domainObject);            
        }

        /// <summary>
        /// Saves each node separately, in input order; a null list throws as soon as the loop
        /// starts.
        /// </summary>
        public void UpdateMany(List<JobWorkflowNode> domainObject)
        {
            foreach (JobWorkflowNode jobWorkflowNode in domainObject)
            {
                repository.Save(jobWorkflowNode);
            }
        }

        /// <summary>
        /// Only JobWorkflowNodeID is used; the object's other fields play no part in the delete.
        /// </summary>
        public void DeleteOne(JobWorkflowNode domainObject)
        {
            repository.Remove(domainObject.JobWorkflowNodeID);            
        }

        /// <summary>
        /// Removes by id one item at a time, and items after a failing Remove are not attempted.
        /// </summary>
        public void DeleteMany(List<JobWorkflowNode> domainObject)
        {
            foreach (JobWorkflowNode jobWorkflowNode in domainObject)
            {
                repository.Remove(jobWorkflowNode.JobWorkflowNodeID);
            }
        }

        /// <summary>
        /// Takes the same id-only input as DeleteOne, but sends it to the repository's RemoveCustom
        /// instead of Remove.
        /// </summary>
        public void DeleteOneCustom(JobWorkflowNode domainObject)
        {
            repository.RemoveCustom(domainObject.JobWorkflowNodeID);  
        }

       

        /// <summary>
        /// Reads each filter from a fixed slot of the parameter's arrays, indexed by the search
        /// enums, so each array needs an element at every index used here. Null slots reach the
        /// repository as null.
        /// </summary>
        public List<JobWorkflowNode> Search(WCFSearchParameter domainObject)
        {
            int? iD = domainObject.SearchInts[(int)WorkflowNodeSearchInts.ID];
            int? jobID = domainObject.SearchInts[(int)WorkflowNodeSearchInts.JobID];
            int? workflowNodeID = domainObject.SearchInts[(int)WorkflowNodeSearchInts.WorkflowNodeID];
	        int? parentWorkflowNodeID = domainObject.SearchInts[(int)WorkflowNodeSearchInts.ParentWorkflowNodeID];
            int? workflowID = domainObject.SearchInts[(int)WorkflowNodeSearchInts.WorkflowID];
            int? sampleType = domainObject.SearchInts[(int)WorkflowNodeSearchInts.SampleType];

            string workflowNodeName = domainObject.SearchStrings[(int)WorkflowNodeSearchStrings.WorkflowNodeName];
            long? screenedMass = domainObject.SearchBigInts[(int)WorkflowNodeSearchBigInts.ScreenedMass];
            
            // The repository takes screenedMass first, ahead of the ids, so the argument order
            // differs from the order in which the values are read above.
            return repository.GetJobWorkflowNodeSearch(screenedMass, iD, jobID, workflowNodeID, parentWorkflowNodeID, workflowID, sampleType, workflowNodeName);
        }

        /// <summary>
        /// Builds one XML document with a WorkflowNodes root and one WorkflowNode element per node,
        /// then sends it in a single repository call. Each node's own fields come first. They are
        /// followed by optional WorkflowNodeAnalysises, WorkflowNodeLabels and
        /// JobWorkflowNodeCostItems sections, and each section is left out when its list is null or
        /// empty. An empty input list yields only the root element, and a null list throws in the
        /// foreach.
        /// </summary>
        public void UpdateJobWorkflowNodesXML(List<JobWorkflowNode> workflowNodeList)
        {
            // The root tag is appended without a line break, so the first node's opening tag
            // follows it on the same line.
            StringBuilder sb = new StringBuilder("<WorkflowNodes>");

            foreach (JobWorkflowNode jobworkflowNode in workflowNodeList)
            {
                sb.AppendLine("<WorkflowNode>");
                sb.AppendLine("<JobWorkflowNodeID>" + jobworkflowNode.JobWorkflowNodeID.ToString() + "</JobWorkflowNodeID>");
                sb.AppendLine("<JobID>" + jobworkflowNode.JobID.ToString() + "</JobID>");
                sb.AppendLine("<WorkflowNodeID>" + jobworkflowNode.WorkflowNodeID.ToString() + "</WorkflowNodeID>");
                
                // Null and empty names both produce an empty element; only non-empty text is
                // passed through Global.ReplaceSepciaCharacterXML.
                if (String.IsNullOrEmpty(jobworkflowNode.WorkflowNodeName))
                {
                    sb.AppendLine("<WorkflowNodeName>" + String.Empty + "</WorkflowNodeName>");
                }
                else
                {
                    sb.AppendLine("<WorkflowNodeName>" + Global.ReplaceSepciaCharacterXML(jobworkflowNode.WorkflowNodeName) + "</WorkflowNodeName>");
                }

                sb.AppendLine("<ParentWorkflowNodeID>" + jobworkflowNode.ParentWorkflowNodeID.ToString() + "</ParentWorkflowNodeID>");

                // Nullable numbers such as WorkflowID, Flags, NextWorkflowNodeID, Stage and
                // Sequence are written as 0 when null, so a null and a real zero look the same in
                // the XML.
                sb.AppendLine("<WorkflowID>" + (jobworkflowNode.WorkflowID ?? 0).ToString() + "</WorkflowID>");

                // This is plain concatenation, so a null value here becomes an empty element
                // rather than an error, because string concatenation treats null as empty. The
                // same holds for the CreatedBy and LastUpdatedBy elements.
                sb.AppendLine("<SampleType>" + jobworkflowNode.SampleType + "</SampleType>");

                if (String.IsNullOrEmpty(jobworkflowNode.FlowName))
                {
                    sb.AppendLine("<FlowName>" + String.Empty + "</FlowName>");
                }
                else
                {
                    // FlowName goes through the same special-character replacement that the name
                    // and instruction fields get.
                    sb.AppendLine("<FlowName>" + Global.ReplaceSepciaCharacterXML(jobworkflowNode.FlowName) + "</FlowName>");
                }


                // UpperFraction and LowerFraction are concatenated with no format or culture
                // given, so their text is whatever the default conversion of their type produces.
                sb.AppendLine("<UpperFraction>" + jobworkflowNode.UpperFraction + "</UpperFraction>");

                sb.AppendLine("<LowerFraction>" + jobworkflowNode.LowerFraction + "</LowerFraction>");

                if (String.IsNullOrEmpty(jobworkflowNode.Instruction))
                {
                    sb.AppendLine("<Instruction>" + String.Empty + "</Instruction>");
                }
                else
                {
                    sb.AppendLine("<Instruction>" + Global.ReplaceSepciaCharacterXML(jobworkflowNode.Instruction) + "</Instruction>");
                }

                sb.AppendLine("<Flags>" + (jobworkflowNode.Flags ?? 0).ToString() + "</Flags>");

                sb.AppendLine("<LocationID>" + jobworkflowNode.LocationID.ToString() + "</LocationID>");

                sb.AppendLine("<NextWorkflowNodeID>" + (jobworkflowNode.NextWorkflowNodeID ?? 0).ToString() + "</NextWorkflowNodeID>");

                sb.AppendLine("<Stage>" + (jobworkflowNode.Stage ?? 0).ToString() + "</Stage>");

                sb.AppendLine("<Sequence>" + (jobworkflowNode.Sequence ?? 0).ToString() + "</Sequence>");

                sb.AppendLine("<CreatedBy>" + jobworkflowNode.CreatedBy + "</CreatedBy>");

                // AppendLine writes the opening tag followed by a line break, and the date and
                // closing tag are appended after that break. The element text therefore begins
                // with a newline, and a null CreatedOn leaves only that newline inside the
                // element.
                sb.AppendLine("<CreatedOn>");
                if (jobworkflowNode.CreatedOn != null)
                {
                    // Uses a 12-hour clock with an AM/PM marker, formatted with the invariant
                    // culture. For example, 14:05:09 on 3 March 2021 gives "2021-03-03 02:05:09
                    // PM". The reader of this XML must parse the same format.
                    sb.Append(((DateTime)jobworkflowNode.CreatedOn).ToString("yyyy-MM-dd hh:mm:ss tt", System.Globalization.CultureInfo.InvariantCulture));
                }

                sb.Append("</CreatedOn>");

                sb.AppendLine("<LastUpdatedBy>" + jobworkflowNode.LastUpdatedBy + "</LastUpdatedBy>");

                sb.AppendLine("<LastUpdatedOn>");
                if (jobworkflowNode.LastUpdatedOn != null)
                {
                   sb.Append(((DateTime)jobworkflowNode.LastUpdatedOn).ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture));
                }

                sb.Append("</LastUpdatedOn>");

                if (String.IsNullOrEmpty(jobworkflowNode.WorkflowNodeDescription))
                {
                    sb.AppendLine("<WorkflowNodeDescription>" + String.Empty + "</WorkflowNodeDescription>");
                }
                else
                {
                    sb.AppendLine("<WorkflowNodeDescription>" + Global.ReplaceSepciaCharacterXML(jobworkflowNode.WorkflowNodeDescription) + "</WorkflowNodeDescription>");
                }

                // NodeTypeID, CompositeID, JobWorkflowStageID and SizeFraction follow the same
                // pattern as the dates. The element is always written, and its value is appended
                // only when it is not null.
                sb.AppendLine("<NodeTypeID>");
                if (jobworkflowNode.NodeTypeID != null)
                {
                    sb.Append(jobworkflowNode.NodeTypeID);
                }

                sb.Append("</NodeTypeID>");

                sb.AppendLine("<CompositeID>");
                if (jobworkflowNode.CompositeID != null)
                {
                    sb.Append(jobworkflowNode.CompositeID);
                }

                sb.Append("</CompositeID>");


                sb.AppendLine("<JobWorkflowStageID>");
                if (jobworkflowNode.JobWorkflowStageID != null)
                {
                    sb.Append(jobworkflowNode.JobWorkflowStageID);
                }

                sb.Append("</JobWorkflowStageID>");

                sb.AppendLine("<SizeFraction>");
                if (jobworkflowNode.SizeFraction != null)
                {
                    sb.Append(jobworkflowNode.SizeFraction == null? String.Empty : jobworkflowNode.SizeFraction);
                }

                sb.Append("</SizeFraction>");

                // Analyses are nested per node, and each analysis may in turn hold an
                // AnalysisConfigurations section, written only when its configuration list has
                // items.
                if (jobworkflowNode.JobWorkflowNodeAnalysisList != null && jobworkflowNode.JobWorkflowNodeAnalysisList.Count > 0)
                {
                    sb.AppendLine("<WorkflowNodeAnalysises>");
                    foreach (JobWorkflowNodeAnalysis jobWorkflowNodeAnalysis in jobworkflowNode.JobWorkflowNodeAnalysisList)
                    {
                      
                        sb.AppendLine("<WorkflowNodeAnalysis>");
                        sb.AppendLine("<JobWorkflowNodeAnalysisID>" + jobWorkflowNodeAnalysis.JobWorkflowNodeAnalysisID.ToString() + "</JobWorkflowNodeAnalysisID>");
                        sb.AppendLine("<WorkflowNodeAnalysisID>" + jobWorkflowNodeAnalysis.WorkflowNodeAnalysisID.ToString() + "</WorkflowNodeAnalysisID>");
                        sb.AppendLine("<JobID>" + jobWorkflowNodeAnalysis.JobID.ToString() + "</JobID>");
                        sb.AppendLine("<JobWorkflowNodeID>" + jobWorkflowNodeAnalysis.JobWorkflowNodeID.ToString() + "</JobWorkflowNodeID>");
                        sb.AppendLine("<SchemeID>" + jobWorkflowNodeAnalysis.SchemeID.ToString() + "</SchemeID>");
                        // The analysis Instruction goes through the special-character
                        // replacement, like the node's Instruction.
                        sb.AppendLine("<Instruction>" + (String.IsNullOrEmpty(jobWorkflowNodeAnalysis.Instruction) ? String.Empty : Global.ReplaceSepciaCharacterXML(jobWorkflowNodeAnalysis.Instruction)) + "</Instruction>");
                        sb.AppendLine("<Flags>" + jobWorkflowNodeAnalysis.Flags.ToString() + "</Flags>");
                        sb.AppendLine("<LocationID>" + jobWorkflowNodeAnalysis.LocationID.ToString() + "</LocationID>");
                        sb.AppendLine("<CreatedBy>" + jobWorkflowNodeAnalysis.CreatedBy + "</CreatedBy>");

                       
                        sb.AppendLine("<CreatedOn>");
                        if (jobWorkflowNodeAnalysis.CreatedOn != null)
                        {
                            sb.Append(((DateTime)jobWorkflowNodeAnalysis.CreatedOn).ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture));
                        }
                        sb.Append("</CreatedOn>");
                       

                        sb.AppendLine("<LastUpdatedBy>" + jobWorkflowNodeAnalysis.LastUpdatedBy + "</LastUpdatedBy>");

                      
                        sb.AppendLine("<LastUpdatedOn>");
                        if (jobWorkflowNodeAnalysis.LastUpdatedOn != null)
                        {
                            sb.Append(((DateTime)jobWorkflowNodeAnalysis.LastUpdatedOn).ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture));
                        }
                        sb.Append("</LastUpdatedOn>");


                        // Configurations sit inside their analysis element, after its dates, so
                        // the XML keeps the node, then analysis, then configuration hierarchy.
                        if (jobWorkflowNodeAnalysis.JobAnalysisConfigurationList != null && jobWorkflowNodeAnalysis.JobAnalysisConfigurationList.Count > 0)
                        {
                            sb.AppendLine("<AnalysisConfigurations>");
                            foreach (JobWorkflowNodeAnalysisConfiguration jobAnalysisConfigurationList in jobWorkflowNodeAnalysis.JobAnalysisConfigurationList)
                            {
                                sb.AppendLine("<AnalysisConfiguration>");
                                sb.AppendLine("<JobWorkflowNodeAnalysisConfigurationID>" + jobAnalysisConfigurationList.JobWorkflowNodeAnalysisConfigurationID.ToString() + "</JobWorkflowNodeAnalysisConfigurationID>");
                                sb.AppendLine("<WorkflowNodeAnalysisConfigurationID>" + jobAnalysisConfigurationList.WorkflowNodeAnalysisConfigurationID.ToString() + "</WorkflowNodeAnalysisConfigurationID>");
                                // This element takes the enclosing analysis's
                                // JobWorkflowNodeAnalysisID rather than a value from the
                                // configuration itself, tying each configuration to the analysis
                                // element it sits in.
                                sb.AppendLine("<WorkflowNodeAnalysisID>" + jobWorkflowNodeAnalysis.JobWorkflowNodeAnalysisID.ToString() + "</WorkflowNodeAnalysisID>");
                                sb.AppendLine("<JobID>" + jobAnalysisConfigurationList.JobID.ToString() + "</JobID>");
                                
                                if (String.IsNullOrEmpty(jobAnalysisConfigurationList.ConfigurationName))
                                {
                                    sb.AppendLine("<ConfigurationName>" + String.Empty + "</ConfigurationName>");
                                }
                                else
                                {
                                    sb.AppendLine("<ConfigurationName>" + Global.ReplaceSepciaCharacterXML(jobAnalysisConfigurationList.ConfigurationName) + "</ConfigurationName>");
                                }

                                sb.AppendLine("<Flags>" + jobAnalysisConfigurationList.Flags.ToString() + "</Flags>");
                                sb.AppendLine("<LocationID>" + jobAnalysisConfigurationList.LocationID.ToString() + "</LocationID>");
                                sb.AppendLine("<CreatedBy>" + jobAnalysisConfigurationList.CreatedBy + "</CreatedBy>");

                               
                                sb.AppendLine("<CreatedOn>");
                                if (jobAnalysisConfigurationList.CreatedOn != null)
                                {
                                    sb.Append(((DateTime)jobAnalysisConfigurationList.CreatedOn).ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture));
                                }
                                sb.Append("</CreatedOn>");
                               

                                sb.AppendLine("<LastUpdatedBy>" + jobAnalysisConfigurationList.LastUpdatedBy + "</LastUpdatedBy>");

                               
                                sb.AppendLine("<LastUpdatedOn>");
                                if (jobAnalysisConfigurationList.LastUpdatedOn != null)
                                {
                                    sb.Append(((DateTime)jobAnalysisConfigurationList.LastUpdatedOn).ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture));
                                }
                                sb.Append("</LastUpdatedOn>");


                                sb.AppendLine("</AnalysisConfiguration>");

                            }
                            sb.AppendLine("</AnalysisConfigurations>");
                        }
                        sb.AppendLine("</WorkflowNodeAnalysis>");

                    }
                    sb.AppendLine("</WorkflowNodeAnalysises>");
                }
                // Labels come after the analyses section inside the same WorkflowNode element.
                if (jobworkflowNode.JobWorkflowNodeLabelList != null && jobworkflowNode.JobWorkflowNodeLabelList.Count > 0)
                {
                    sb.AppendLine("<WorkflowNodeLabels>");
                    foreach (JobWorkflowNodeLabel jobWorkflowNodelabel in jobworkflowNode.JobWorkflowNodeLabelList)
                    {
                        sb.AppendLine("<WorkflowNodeLabel>");
                        sb.AppendLine("<JobWorkflowNodeLabelID>" + jobWorkflowNodelabel.JobWorkflowNodeLabelID.ToString() + "</JobWorkflowNodeLabelID>");
                        sb.AppendLine("<WorkflowNodeLabelID>" + jobWorkflowNodelabel.WorkflowNodeLabelID.ToString() + "</WorkflowNodeLabelID>");
                        // A label's WorkflowNodeID element carries the label's JobWorkflowNodeID.
                        sb.AppendLine("<WorkflowNodeID>" + jobWorkflowNodelabel.JobWorkflowNodeID.ToString() + "</WorkflowNodeID>");
                        sb.AppendLine("<LabelTypeID>" + jobWorkflowNodelabel.LabelTypeID.ToString() + "</LabelTypeID>");
                        
                        if (String.IsNullOrEmpty(jobWorkflowNodelabel.Line1Text))
                        {
                            sb.AppendLine("<Line1Text>" + String.Empty + "</Line1Text>");
                        }
                        else
                        {
                        sb.AppendLine("<Line1Text>" + Global.ReplaceSepciaCharacterXML(jobWorkflowNodelabel.Line1Text) + "</Line1Text>");
                        }

                        if (String.IsNullOrEmpty(jobWorkflowNodelabel.Line2Text))
                        {
                            sb.AppendLine("<Line2Text>" + String.Empty + "</Line2Text>");
                        }
                        else
                        {
                            sb.AppendLine("<Line2Text>" + Global.ReplaceSepciaCharacterXML(jobWorkflowNodelabel.Line2Text) + "</Line2Text>");
                        }

                        sb.AppendLine("<Flags>" + jobWorkflowNodelabel.Flags.ToString() + "</Flags>");
                        sb.AppendLine("<LocationID>" + jobWorkflowNodelabel.LocationID.ToString() + "</LocationID>");
                        sb.AppendLine("<CreatedBy>" + jobWorkflowNodelabel.CreatedBy + "</CreatedBy>");
                        
                        sb.AppendLine("<CreatedOn>");
                        if (jobWorkflowNodelabel.CreatedOn != null)
                        {
                            sb.AppendLine(((DateTime)jobWorkflowNodelabel.CreatedOn).ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture));
                        }
                        sb.AppendLine("</CreatedOn>");
                        
                        sb.AppendLine("<LastUpdatedBy>" + jobWorkflowNodelabel.LastUpdatedBy + "</LastUpdatedBy>");
                        
                        sb.AppendLine("<LastUpdatedOn>");
                        if (jobWorkflowNodelabel.LastUpdatedOn != null)
                        {
                            sb.Append(((DateTime)jobWorkflowNodelabel.LastUpdatedOn).ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture));
                        }

                        sb.Append("</LastUpdatedOn>");

                        sb.AppendLine("</WorkflowNodeLabel>");
                    }
                    sb.AppendLine("</WorkflowNodeLabels>");
                }

                // Cost items form the last optional section of a node and are written only when
                // the list has items.
                if (jobworkflowNode.JobWorkflowNodeCostItemList != null && jobworkflowNode.JobWorkflowNodeCostItemList.Count > 0)
                {
                    sb.AppendLine("<JobWorkflowNodeCostItems>");
                    foreach (JobWorkflowNodeCostItem jobWorkflowNodeCostItem in jobworkflowNode.JobWorkflowNodeCostItemList)
                    {
                        sb.AppendLine("<JobWorkflowNodeCostItem>");
                        sb.AppendLine("<JobWorkflowNodeCostItemID>" + jobWorkflowNodeCostItem.JobWorkflowNodeCostItemID.ToString() + "</JobWorkflowNodeCostItemID>");
                        sb.AppendLine("<JobWorkflowNodeID>" + jobWorkflowNodeCostItem.JobWorkflowNodeID.ToString() + "</JobWorkflowNodeID>");
                        sb.AppendLine("<CostItemID>" + jobWorkflowNodeCostItem.CostItemID.ToString() + "</CostItemID>");
                        sb.AppendLine("<CostItemCategoryID>" + jobWorkflowNodeCostItem.CostItemCategoryID.ToString() + "</CostItemCategoryID>");
                        sb.AppendLine("<CostItemUnitID>" + jobWorkflowNodeCostItem.CostItemUnitID.ToString() + "</CostItemUnitID>");
                        
                        if (String.IsNullOrEmpty(jobWorkflowNodeCostItem.CostCode))
                        {
                            sb.AppendLine("<CostCode>" + String.Empty + "</CostCode>");
                        }
                        else
                        {
                            sb.AppendLine("<CostCode>" + Global.ReplaceSepciaCharacterXML(jobWorkflowNodeCostItem.CostCode) + "</CostCode>");
                        }

                        
                        if (String.IsNullOrEmpty(jobWorkflowNodeCostItem.CostDesc))
                        {
                            sb.AppendLine("<CostDesc>" + String.Empty + "</CostDesc>");
                        }
                        else
                        {
                            sb.AppendLine("<CostDesc>" + Global.ReplaceSepciaCharacterXML(jobWorkflowNodeCostItem.CostDesc) + "</CostDesc>");
                        }


                        // CostAmount.ToString() is called with no explicit culture, unlike the
                        // dates, so its text follows the current culture's number format wherever
                        // its type has one.
                        sb.AppendLine("<CostAmount>" + jobWorkflowNodeCostItem.CostAmount.ToString() + "</CostAmount>");
                        
                        if (String.IsNullOrEmpty(jobWorkflowNodeCostItem.ObjectVal))
                        {
                            sb.AppendLine("<ObjectVal>" + String.Empty + "</ObjectVal>");
                        }
                        else
                        {
                            sb.AppendLine("<ObjectVal>" + Global.ReplaceSepciaCharacterXML(jobWorkflowNodeCostItem.ObjectVal) + "</ObjectVal>");
                        }

                        if (String.IsNullOrEmpty(jobWorkflowNodeCostItem.ObjectType))
                        {
                            sb.AppendLine("<ObjectType>" + String.Empty + "</ObjectType>");
                        }
                        else
                        {
                            sb.AppendLine("<ObjectType>" + Global.ReplaceSepciaCharacterXML(jobWorkflowNodeCostItem.ObjectType) + "</ObjectType>");
                        }
                        
                        if (String.IsNullOrEmpty(jobWorkflowNodeCostItem.ObjectKey))
                        {
                            sb.AppendLine("<ObjectKey>" + String.Empty + "</ObjectKey>");
                        }
                        else
                        {
                            sb.AppendLine("<ObjectKey>" + Global.ReplaceSepciaCharacterXML(jobWorkflowNodeCostItem.ObjectKey) + "</ObjectKey>");
                        }
                        
                        sb.AppendLine("<Active>" + jobWorkflowNodeCostItem.Active.ToString() + "</Active>");
                        sb.AppendLine("<Flags>" + jobWorkflowNodeCostItem.Flags.ToString() + "</Flags>");
                        sb.AppendLine("<LocationID>" + jobWorkflowNodeCostItem.LocationID.ToString() + "</LocationID>");
                        // Cost item dates are written inline with GetValueOrDefault, so a null
                        // date does not leave an empty element as it does elsewhere. It becomes
                        // DateTime.MinValue, formatted as "0001-01-01 12:00:00 AM".
                        sb.AppendLine("<CreatedOn>" + jobWorkflowNodeCostItem.CreatedOn.GetValueOrDefault().ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                        sb.AppendLine("<CreatedBy>" + jobWorkflowNodeCostItem.CreatedBy + "</CreatedBy>");
                        sb.AppendLine("<LastUpdatedOn>" + jobWorkflowNodeCostItem.LastUpdatedOn.GetValueOrDefault().ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                        sb.AppendLine("<LastUpdatedBy>" + jobWorkflowNodeCostItem.LastUpdatedBy + "</LastUpdatedBy>");
                        sb.AppendLine("</JobWorkflowNodeCostItem>");
                    }
                    sb.AppendLine("</JobWorkflowNodeCostItems>");
                }

                sb.AppendLine("</WorkflowNode>");                
            }

            sb.AppendLine("</WorkflowNodes>");

            // The whole document goes to the repository as one string, and how the nodes are
            // applied is decided there. Nothing is sent until every node has been serialized, so
            // an exception while building leaves the repository uncalled.
            repository.UpdateJobWorkflowNodesXML(sb.ToString());                      
        }
    }
}
