/*
 * Adapts WorkOrderScheduleDetailRepository to the IDALDataController contract for
 * WorkOrderScheduleDetail records, forwarding reads, inserts, updates, deletes and searches to one
 * repository that all instances share. The single-item and looped Many methods each make one
 * repository call per record. ProcessManyWorkOrderScheduleDetailXML writes a whole list as one XML
 * document, giving nullable fields empty elements, and sends it to the repository in one call.
 * Search unpacks numbered slots of a WCFSearchParameter, passes several string criteria through
 * SearchHelper.StringOp with a paired int slot, and calls the repository's search method with the
 * resulting arguments.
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
	public class WorkOrderScheduleDetailDataController: IDALDataController<WorkOrderScheduleDetail>
	{
		/// <summary>
		/// Shared by every instance and assigned once by the static constructor before the type is
		/// first used.
		/// </summary>
		private static WorkOrderScheduleDetailRepository repository;

        static WorkOrderScheduleDetailDataController()
        {
            repository = new WorkOrderScheduleDetailRepository("Oblavan");
        }

        public WorkOrderScheduleDetail GetOne(int iD)
        {
            return repository.GetWorkOrderScheduleDetailByWorkOrderScheduleDetailID(iD);
        }

        public List<WorkOrderScheduleDetail> GetMany(List<int> iD)
        {
            // A null list throws a plain Exception. An empty list gives an empty result, and each
            // ID, duplicates included, is fetched separately, so the output follows input order
            // one for one.
            if (iD == null)
            {
                throw new Exception("You must supply an id for WorkOrderScheduleDetail.GetMany.");
            }

            List<WorkOrderScheduleDetail> returnList = new List<WorkOrderScheduleDetail>();
            foreach (int workOrderScheduleDetailID in iD)
            {
                returnList.Add(repository.GetWorkOrderScheduleDetailByWorkOrderScheduleDetailID(workOrderScheduleDetailID));
            }

            return returnList;
        }

        public List<WorkOrderScheduleDetail> GetAll()
        {
            return repository.GetAllFromWorkOrderScheduleDetail();
        }

        public WorkOrderScheduleDetail InsertOne(WorkOrderScheduleDetail domainObject)
        {
            // The caller gets back the same reference it passed in, including any change the
            // repository's Add made to it.
            repository.Add(domainObject);

            return domainObject;
        }

        public List<WorkOrderScheduleDetail> InsertMany(List<WorkOrderScheduleDetail> domainObject)
        {
            List<WorkOrderScheduleDetail> returnList = new List<WorkOrderScheduleDetail>();
            // A null list throws when iterated. If Add throws partway, items after it are not
            // attempted and no list is returned.
            foreach (WorkOrderScheduleDetail workOrderScheduleDetail in domainObject)
            {
                repository.Add(workOrderScheduleDetail);
                returnList.Add(workOrderScheduleDetail);
            }

            return returnList;
        }

        public void UpdateOne(WorkOrderScheduleDetail domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<WorkOrderScheduleDetail> domainObject)
        {
            // One Save call per item in list order; if one throws, the remaining items are not
            // saved.
            foreach (WorkOrderScheduleDetail workOrderScheduleDetail in domainObject)
            {
                 repository.Save(workOrderScheduleDetail);
            }
        }

        public void DeleteOne(WorkOrderScheduleDetail domainObject)
        {
            // The delete uses only the ID; the object's other properties are ignored.
            repository.Remove(domainObject.WorkOrderScheduleDetailID);
        }

        public void DeleteMany(List<WorkOrderScheduleDetail> domainObject)
        {
            foreach (WorkOrderScheduleDetail workOrderScheduleDetail in domainObject)
            {
			   repository.Remove(workOrderScheduleDetail.WorkOrderScheduleDetailID);
            }
        }

        /// <summary>
        ///     Performs the WorkOrderScheduleDetail update, insert, and delete
        ///     methods in one stored procedure. The performance benefit is
        ///     significantly increased when these methods are used with large 
        ///     sets.
        /// </summary>
        public List<WorkOrderScheduleDetail> ProcessManyWorkOrderScheduleDetailXML(List<WorkOrderScheduleDetail> items)
        {
            // The root start tag has no trailing line break, but every later line does. With an
            // empty list the result is only the opening and closing root tags.
            StringBuilder xmlBuilder = new StringBuilder("<WorkOrderScheduleDetails>");

            foreach (WorkOrderScheduleDetail wosd in items)
            {
                xmlBuilder.AppendLine("<WorkOrderScheduleDetail>");

                xmlBuilder.AppendLine("<WorkOrderScheduleDetailID>" + wosd.WorkOrderScheduleDetailID.ToString() + "</WorkOrderScheduleDetailID>");
                // These strings go to Global.ReplaceSepciaCharacterXML with no null or empty check
                // here. That differs from ActionRequired below, so what a null produces depends on
                // that helper.
                xmlBuilder.AppendLine("<BelongsTo>" + Global.ReplaceSepciaCharacterXML(wosd.BelongsTo) + "</BelongsTo>");
                xmlBuilder.AppendLine("<RecordID>" + Global.ReplaceSepciaCharacterXML(wosd.RecordID) + "</RecordID>");
                // bool.ToString writes the capitalized text True or False.
                xmlBuilder.AppendLine("<IsDisabled>" + wosd.IsDisabled.ToString() + "</IsDisabled>");

                // A null date becomes an empty element, not a missing one, so every record has the
                // same set of children.
                if (wosd.IsDisabledOn == null)
                {
                    xmlBuilder.AppendLine("<IsDisabledOn></IsDisabledOn>");
                }
                else
                {
                    // hh is the twelve-hour hour and tt the invariant AM/PM designator, so a time
                    // of 14:05:09 is written as 02:05:09 PM after the date. The value is written
                    // as stored, with no time-zone conversion.
                    xmlBuilder.AppendLine("<IsDisabledOn>" + wosd.IsDisabledOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</IsDisabledOn>");
                }
                xmlBuilder.AppendLine("<IsDisabledBy>" + Global.ReplaceSepciaCharacterXML(wosd.IsDisabledBy) + "</IsDisabledBy>");
                xmlBuilder.AppendLine("<TaskCategory>" + Global.ReplaceSepciaCharacterXML(wosd.TaskCategory) + "</TaskCategory>");

                if (wosd.Cost == null)
                {
                    xmlBuilder.AppendLine("<Cost></Cost>");
                }
                else
                {
                    // Decimal values use invariant-culture ToString, so even under a comma-decimal
                    // culture a Cost of 12.5 is written as "12.5".
                    xmlBuilder.AppendLine("<Cost>" + wosd.Cost.Value.ToString(CultureInfo.InvariantCulture) + "</Cost>");
                }
                xmlBuilder.AppendLine("<TaskToPerform>" + Global.ReplaceSepciaCharacterXML(wosd.TaskToPerform) + "</TaskToPerform>");

                // Frequency, WarningPeriod, GracePeriod, WarningGracePeriod and MaxRuns share one
                // rule: null gives an empty element, otherwise the value's default ToString text.
                if (wosd.Frequency == null)
                {
                    xmlBuilder.AppendLine("<Frequency></Frequency>");
                }
                else
                {
                    xmlBuilder.AppendLine("<Frequency>" + wosd.Frequency.Value.ToString() + "</Frequency>");
                }

                if (wosd.WarningPeriod == null)
                {
                    xmlBuilder.AppendLine("<WarningPeriod></WarningPeriod>");
                }
                else
                {
                    xmlBuilder.AppendLine("<WarningPeriod>" + wosd.WarningPeriod.Value.ToString() + "</WarningPeriod>");
                }

                if (wosd.GracePeriod == null)
                {
                    xmlBuilder.AppendLine("<GracePeriod></GracePeriod>");
                }
                else
                {
                    xmlBuilder.AppendLine("<GracePeriod>" + wosd.GracePeriod.Value.ToString() + "</GracePeriod>");
                }

                if (wosd.WarningGracePeriod == null)
                {
                    xmlBuilder.AppendLine("<WarningGracePeriod></WarningGracePeriod>");
                }
                else
                {
                    xmlBuilder.AppendLine("<WarningGracePeriod>" + wosd.WarningGracePeriod.Value.ToString() + "</WarningGracePeriod>");
                }
                xmlBuilder.AppendLine("<SendWarningEmail>" + Global.ReplaceSepciaCharacterXML(wosd.SendWarningEmail) + "</SendWarningEmail>");

                if (wosd.NextEventDate == null)
                {
                    xmlBuilder.AppendLine("<NextEventDate></NextEventDate>");
                }
                else
                {
                    xmlBuilder.AppendLine("<NextEventDate>" + wosd.NextEventDate.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</NextEventDate>");
                }
                xmlBuilder.AppendLine("<RepetitionSetting>" + Global.ReplaceSepciaCharacterXML(wosd.RepetitionSetting) + "</RepetitionSetting>");

                if (wosd.MaxRuns == null)
                {
                    xmlBuilder.AppendLine("<MaxRuns></MaxRuns>");
                }
                else
                {
                    xmlBuilder.AppendLine("<MaxRuns>" + wosd.MaxRuns.Value.ToString() + "</MaxRuns>");
                }
                // RepetitionTypeID, Active and StartDateTime are written with no null check,
                // unlike the nullable fields around them.
                xmlBuilder.AppendLine("<RepetitionTypeID>" + wosd.RepetitionTypeID.ToString() + "</RepetitionTypeID>");
                xmlBuilder.AppendLine("<Active>" + wosd.Active.ToString() + "</Active>");
                xmlBuilder.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(wosd.CreatedBy) + "</CreatedBy>");

                if (wosd.CreatedOn == null)
                {
                    xmlBuilder.AppendLine("<CreatedOn></CreatedOn>");
                }
                else
                {
                    xmlBuilder.AppendLine("<CreatedOn>" + wosd.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                }
                xmlBuilder.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(wosd.LastUpdatedBy) + "</LastUpdatedBy>");

                if (wosd.LastUpdatedOn == null)
                {
                    xmlBuilder.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                }
                else
                {
                    xmlBuilder.AppendLine("<LastUpdatedOn>" + wosd.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }

                if (wosd.Flags == null)
                {
                    xmlBuilder.AppendLine("<Flags></Flags>");
                }
                else
                {
                    xmlBuilder.AppendLine("<Flags>" + wosd.Flags.Value.ToString() + "</Flags>");
                }

                if (wosd.LastRunAt == null)
                {
                    xmlBuilder.AppendLine("<LastRunAt></LastRunAt>");
                }
                else
                {
                    xmlBuilder.AppendLine("<LastRunAt>" + wosd.LastRunAt.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastRunAt>");
                }

                if (wosd.EndDateTime == null)
                {
                    xmlBuilder.AppendLine("<EndDateTime></EndDateTime>");
                }
                else
                {
                    xmlBuilder.AppendLine("<EndDateTime>" + wosd.EndDateTime.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</EndDateTime>");
                }
                xmlBuilder.AppendLine("<StartDateTime>" + wosd.StartDateTime.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</StartDateTime>");

                // Null and empty ActionRequired both produce an empty element; only non-empty text
                // goes through Global.ReplaceSepciaCharacterXML.
                if (string.IsNullOrEmpty(wosd.ActionRequired))
                {
                    xmlBuilder.AppendLine("<ActionRequired></ActionRequired>");
                }
                else
                {
                    xmlBuilder.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(wosd.ActionRequired) + "</ActionRequired>");
                }
                xmlBuilder.AppendLine("</WorkOrderScheduleDetail>");
            }

            xmlBuilder.AppendLine("</WorkOrderScheduleDetails>");

            // The whole batch goes to the repository as one string in one call, and the
            // repository's list is returned unchanged.
            return repository.ProcessManyWorkOrderScheduleDetailXML(xmlBuilder.ToString());
        }

		public List<WorkOrderScheduleDetail> Search(WCFSearchParameter domainObject)
		{
		    // Each cast needs the slot to hold a value of that type or null; a value of any other
		    // type makes the cast throw.
		    bool? isDisabled = (bool? )domainObject.SearchObjects[0];
            decimal? cost = (decimal? )domainObject.SearchObjects[1];
            bool? sendWarningEmail = (bool? )domainObject.SearchObjects[2];
            // Search needs at least 3 SearchObjects, 17 SearchInts, 8 SearchStrings and 7
            // SearchDates entries, and indexing a shorter collection throws.
            int? workOrderScheduleDetailID = domainObject.SearchInts[0];
            int? frequency = domainObject.SearchInts[1];
            int? warningPeriod = domainObject.SearchInts[2];
            int? gracePeriod = domainObject.SearchInts[3];
            int? warningGracePeriod = domainObject.SearchInts[4];
            int? maxRuns = domainObject.SearchInts[5];
            int? repetitionTypeID = domainObject.SearchInts[6];
            int? flags = domainObject.SearchInts[7];
            // test13 through test19 are each paired below with one string criterion in
            // SearchHelper.StringOp. test20 and test21 are passed to the repository unchanged.
            int? test13 = domainObject.SearchInts[8];
            int? test14 = domainObject.SearchInts[9];
            int? test15 = domainObject.SearchInts[10];
            int? test16 = domainObject.SearchInts[11];
            int? test17 = domainObject.SearchInts[12];
            int? test18 = domainObject.SearchInts[13];
            int? test19 = domainObject.SearchInts[14];
            int? test20 = domainObject.SearchInts[15];
            int? test21 = domainObject.SearchInts[16];
            string belongsTo = domainObject.SearchStrings[0];
            string recordID = domainObject.SearchStrings[1];
            string isDisabledBy = domainObject.SearchStrings[2];
            string taskCategory = domainObject.SearchStrings[3];
            string taskToPerform = domainObject.SearchStrings[4];
            // This string slot is separate from the bool sendWarningEmail read from
            // SearchObjects[2]; both are sent to the repository as different arguments.
            string sendWarningEmail2 = domainObject.SearchStrings[5];
            string repetitionSetting = domainObject.SearchStrings[6];
            DateTime? lastUpdatedOn = domainObject.SearchDates[0];
            DateTime? nextEventDate = domainObject.SearchDates[1];
            DateTime? createdOn = domainObject.SearchDates[2];
            DateTime? endDateTime = domainObject.SearchDates[3];
            DateTime? startDateTime = domainObject.SearchDates[4];
            DateTime? isDisabledOn = domainObject.SearchDates[5];
            DateTime? lastRunAt = domainObject.SearchDates[6];
            // actionRequired is read last but passed as given, without SearchHelper.StringOp.
            string actionRequired = domainObject.SearchStrings[7];


			// The arguments are positional and follow the repository's parameter order, not the
			// order the slots were read in, so reordering either side changes which criterion a
			// value fills.
			return repository.GetWorkOrderScheduleDetailSearch( workOrderScheduleDetailID, SearchHelper.StringOp(test13, belongsTo),  SearchHelper.StringOp(test14, recordID),  isDisabled,  lastUpdatedOn,  SearchHelper.StringOp(test15, isDisabledBy),  SearchHelper.StringOp(test16, taskCategory),  cost,  SearchHelper.StringOp(test17, taskToPerform),  frequency,  warningPeriod,  gracePeriod,  warningGracePeriod,  SearchHelper.StringOp(test18, sendWarningEmail2),  nextEventDate,  SearchHelper.StringOp(test19, repetitionSetting),  maxRuns,  repetitionTypeID,  sendWarningEmail,  flags,  createdOn,  endDateTime,  startDateTime,  isDisabledOn,  lastRunAt,  test20,  test21, actionRequired);
		}		

	}
}
