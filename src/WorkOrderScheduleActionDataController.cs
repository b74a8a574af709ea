/*
 * Adapts WorkOrderScheduleActionRepository to the IDALDataController contract for
 * WorkOrderScheduleAction records, forwarding each read, insert, update, delete and search call to
 * one shared repository. The Many methods loop over their input and make one repository call per
 * item, in list order. ProcessManyWorkOrderScheduleActionXML instead writes the whole list into
 * one XML document and passes it to the repository in a single call. Search copies numbered slots
 * of a WCFSearchParameter into named arguments for the repository's search method.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic 
{
	public class WorkOrderScheduleActionDataController: IDALDataController<WorkOrderScheduleAction>
	{
		/// <summary>
		/// Static, so every controller instance shares this one repository; the static constructor
		/// assigns it once, before any member of the type is first used.
		/// </summary>
		private static WorkOrderScheduleActionRepository repository;

        static WorkOrderScheduleActionDataController()
        {
            repository = new WorkOrderScheduleActionRepository("Oblavan");
        }

        public WorkOrderScheduleAction GetOne(int iD)
        {
            return repository.GetWorkOrderScheduleActionByWorkOrderScheduleActionID(iD);
        }

        public List<WorkOrderScheduleAction> GetMany(List<int> iD)
        {
            // A null list is rejected with a plain Exception. An empty list returns an empty list,
            // and a duplicate ID is looked up again, so the result has one entry per input ID, in
            // input order.
            if (iD == null)
            {
                throw new Exception("You must supply an id for WorkOrderScheduleAction.GetMany.");
            }

            List<WorkOrderScheduleAction> returnList = new List<WorkOrderScheduleAction>();
            foreach (int workOrderScheduleActionID in iD)
            {
                returnList.Add(repository.GetWorkOrderScheduleActionByWorkOrderScheduleActionID(workOrderScheduleActionID));
            }

            return returnList;
        }

        public List<WorkOrderScheduleAction> GetAll()
        {
            return repository.GetAllFromWorkOrderScheduleAction();
        }

        /// <summary>
        /// Returns the same reference it was given, so any change Add makes to the object is
        /// visible to the caller.
        /// </summary>
        public WorkOrderScheduleAction InsertOne(WorkOrderScheduleAction domainObject)
        {
            repository.Add(domainObject);

            return domainObject;
        }

        public List<WorkOrderScheduleAction> InsertMany(List<WorkOrderScheduleAction> domainObject)
        {
            List<WorkOrderScheduleAction> returnList = new List<WorkOrderScheduleAction>();
            // If Add throws, the loop stops: later items are not added and the partial result list
            // is not returned.
            foreach (WorkOrderScheduleAction workOrderScheduleAction in domainObject)
            {
                repository.Add(workOrderScheduleAction);
                returnList.Add(workOrderScheduleAction);
            }

            return returnList;
        }

        public void UpdateOne(WorkOrderScheduleAction domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<WorkOrderScheduleAction> domainObject)
        {
            foreach (WorkOrderScheduleAction workOrderScheduleAction in domainObject)
            {
                 repository.Save(workOrderScheduleAction);
            }
        }

        public void DeleteOne(WorkOrderScheduleAction domainObject)
        {
            // Only the ID is passed on, so the object's other properties play no part in the
            // delete.
            repository.Remove(domainObject.WorkOrderScheduleActionID);
        }

        public void DeleteMany(List<WorkOrderScheduleAction> domainObject)
        {
            foreach (WorkOrderScheduleAction workOrderScheduleAction in domainObject)
            {
			   repository.Remove(workOrderScheduleAction.WorkOrderScheduleActionID);
            }
        }

        /// <summary>
        ///     Performs the WorkOrderScheduleAction update, insert, and delete
        ///     methods in one stored procedure. The performance benefit is
        ///     significantly increased when these methods are used with large 
        ///     sets.
        /// </summary>
        public List<WorkOrderScheduleAction> ProcessManyWorkOrderScheduleActionXML(List<WorkOrderScheduleAction> items)
        {
            // The root opening tag comes from the constructor with no line break, and each later
            // piece is added with AppendLine. An empty list therefore yields only the root element
            // pair.
            StringBuilder xmlBuilder = new StringBuilder("<WorkOrderScheduleActions>");

            foreach (WorkOrderScheduleAction wosa in items)
            {
                xmlBuilder.AppendLine("<WorkOrderScheduleAction>");

                xmlBuilder.AppendLine("<WorkOrderScheduleActionID>" + wosa.WorkOrderScheduleActionID.ToString() + "</WorkOrderScheduleActionID>");
                xmlBuilder.AppendLine("<WorkOrderScheduleID>" + wosa.WorkOrderScheduleID.ToString() + "</WorkOrderScheduleID>");
                // Twelve-hour clock with an AM/PM marker, formatted with the invariant culture, so
                // no culture's marker changes what the database parses.
                xmlBuilder.AppendLine("<ExecutionDateTime>" + wosa.ExecutionDateTime.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</ExecutionDateTime>");
                xmlBuilder.AppendLine("<WorkOrderID>" + wosa.WorkOrderID.ToString() + "</WorkOrderID>");
                xmlBuilder.AppendLine("<TaskID>" + wosa.TaskID.ToString() + "</TaskID>");

                // A null Flags is written as an empty element rather than left out, so every
                // record carries the same child elements.
                if (wosa.Flags == null)
                {
                    xmlBuilder.AppendLine("<Flags></Flags>");
                }
                else
                {
                    xmlBuilder.AppendLine("<Flags>" + wosa.Flags.Value.ToString() + "</Flags>");
                }

                // Null and empty both produce an empty element, so the receiver cannot tell them
                // apart. Any other text passes through Global.ReplaceSepciaCharacterXML before it
                // is placed between the tags.
                if (string.IsNullOrEmpty(wosa.ActionRequired))
                {
                    xmlBuilder.AppendLine("<ActionRequired></ActionRequired>");
                }
                else
                {
                    xmlBuilder.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(wosa.ActionRequired) + "</ActionRequired>");
                }
                xmlBuilder.AppendLine("</WorkOrderScheduleAction>");
            }

            xmlBuilder.AppendLine("</WorkOrderScheduleActions>");

            return repository.ProcessManyWorkOrderScheduleActionXML(xmlBuilder.ToString());
        }

		public List<WorkOrderScheduleAction> Search(WCFSearchParameter domainObject)
		{
		    // Slots are read by position. This needs at least seven SearchInts, one SearchDates
		    // and one SearchStrings entry, and indexing a shorter collection throws.
		    int? workOrderScheduleActionID = domainObject.SearchInts[0];
            int? workOrderScheduleID = domainObject.SearchInts[1];
            DateTime? executionDateTime = domainObject.SearchDates[0];
            int? workOrderID = domainObject.SearchInts[2];
            int? taskID = domainObject.SearchInts[3];
            int? test3 = domainObject.SearchInts[4];
            int? test4 = domainObject.SearchInts[5];
            int? flags = domainObject.SearchInts[6];
            string actionRequired = domainObject.SearchStrings[0];


			// test3 and test4 are passed through unchanged. The arguments are positional, so their
			// order must match the repository method's parameter list.
			return repository.GetWorkOrderScheduleActionSearch( workOrderScheduleActionID,  workOrderScheduleID,  executionDateTime,  workOrderID,  taskID,  test3,  test4,  flags,  actionRequired);
		}		

	}
}
