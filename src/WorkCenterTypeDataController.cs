/*
 * Forwards WorkCenterType reads, inserts, updates and deletes to one static
 * WorkCenterTypeRepository, and the batch methods loop over single-item calls in list order.
 * ProcessManyWorkCenterTypeXML serializes a batch into one XML string for a single repository
 * call. Search maps positional search slots onto the repository's search arguments.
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
    public class WorkCenterTypeDataController : IDALDataController<WorkCenterType>
    {
        static WorkCenterTypeRepository repository;

        static WorkCenterTypeDataController()
        {
            // Built once for the type; every controller instance talks to this same repository and
            // its "Oblavan" setting.
            repository = new WorkCenterTypeRepository("Oblavan");
        }
      
        public WorkCenterType GetOne(int iD)
        {
            return repository.GetWorkCenterTypeByWorkCenterTypeID(iD);
        }

        /// <summary>
        /// A null list throws. Otherwise each ID is looked up in order, so duplicates repeat and an
        /// empty list returns an empty list.
        /// </summary>
        public List<WorkCenterType> GetMany(List<int> iD)
        {
            if (iD == null) { throw new Exception("You must supply an id for WorkCenterType.GetMany."); }
            List<WorkCenterType> returnValue = new List<WorkCenterType>();

            foreach (var i in iD)
            {
                returnValue.Add(repository.GetWorkCenterTypeByWorkCenterTypeID(i));
            }

            return returnValue;
        }

        public List<WorkCenterType> GetAll()
        {
            return repository.GetAllFromWorkCenterType();
        }

        /// <summary>
        /// Hands back the caller's own object after Add, not a fresh copy read from storage.
        /// </summary>
        public WorkCenterType InsertOne(WorkCenterType domainObject)
        {
            repository.Add(domainObject);

            return domainObject;
        }

        /// <summary>
        /// There is no rollback between items: a failure on one item leaves those before it added
        /// and skips those after it.
        /// </summary>
        public List<WorkCenterType> InsertMany(List<WorkCenterType> domainObject)
        {
            List<WorkCenterType> returnValue = new List<WorkCenterType>();
            foreach (var o in domainObject)
            {
                repository.Add(o);

                returnValue.Add(o);
            }

            return returnValue;
        }

        public void UpdateOne(WorkCenterType domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Saves in list order, and an exception from Save ends the loop with the earlier items
        /// already saved.
        /// </summary>
        public void UpdateMany(List<WorkCenterType> domainObject)
        {
            foreach (var o in domainObject)
            {
                repository.Save(o);
            }
        }

        /// <summary>
        /// Only WorkCenterTypeID is used, so the rest of the object does not affect which record is
        /// removed.
        /// </summary>
        public void DeleteOne(WorkCenterType domainObject)
        {
            repository.Remove(domainObject.WorkCenterTypeID);
        }

        public void DeleteMany(List<WorkCenterType> domainObject)
        {
            foreach (var o in domainObject)
            {
                repository.Remove(o.WorkCenterTypeID);
            }
        }
        
               /// <summary>
               /// Packs all items into one XML document and returns the list the repository
               /// produces from it.
               /// </summary>
               public List<WorkCenterType> ProcessManyWorkCenterTypeXML(List<WorkCenterType> items)
        {
            // The root tag opens without a trailing line break, and each item then adds one line
            // per element. An empty list yields only the root tags.
            var sb = new StringBuilder("<WorkCenterTypes>");
            foreach( var item in items )
            {
                sb.AppendLine("<WorkCenterType>");

                sb.AppendLine("<WorkCenterTypeID>" + item.WorkCenterTypeID.ToString() + "</WorkCenterTypeID>");
                // WorkCenterTypeName, LastUpdatedBy, CreatedBy and ActionRequired go through
                // Global.ReplaceSepciaCharacterXML, while the numeric fields are written as plain
                // ToString output.
                sb.AppendLine("<WorkCenterTypeName>" + Global.ReplaceSepciaCharacterXML(item.WorkCenterTypeName) + "</WorkCenterTypeName>");
                sb.AppendLine("<LocationID>" + item.LocationID.ToString() + "</LocationID>");
                               // When Flags has no value it becomes an empty element rather than
                               // being left out, which keeps the element set fixed for every item.
                               if (item.Flags == null)
                {
                    sb.AppendLine("<Flags></Flags>");
                }
                else
                {
                    sb.AppendLine("<Flags>"+ item.Flags.Value +"</Flags>");
                }
                               if (item.LastUpdatedOn == null)
                {
                    sb.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                }
                else
                {
                    // Uses an invariant-culture 12-hour format, so a time of 14:05:09 is written
                    // as 02:05:09 PM and the AM/PM marker tells which half of the day.
                    sb.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }
                sb.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                               if (item.CreatedOn == null)
                {
                    sb.AppendLine("<CreatedOn></CreatedOn>");
                }
                else
                {
                    sb.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                }
                sb.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                               // Null and empty both produce an empty element.
                               if (string.IsNullOrEmpty(item.ActionRequired))
                {
                    sb.AppendLine("<ActionRequired></ActionRequired>");
                }
                else
                {
                    // ActionRequired is appended with the escaping helper.
                    sb.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                }
                                sb.AppendLine("</WorkCenterType>");
            }
            sb.AppendLine("</WorkCenterTypes>");

            return repository.ProcessManyWorkCenterTypeXML(sb.ToString());
        }       
        /// <summary>
        /// SearchInts must hold at least 5 entries and SearchStrings at least 2, or the indexing
        /// fails.
        /// </summary>
        public List<WorkCenterType> Search(WCFSearchParameter domainObject)
        {
            int? workCenterTypeID = domainObject.SearchInts[0];
            int? locationID = domainObject.SearchInts[1];
            int? iD = domainObject.SearchInts[2];
            int? iD_multi = domainObject.SearchInts[3];
            int? locationID_multi = domainObject.SearchInts[4];
            string workCenterTypeName = domainObject.SearchStrings[0];
            string actionRequired = domainObject.SearchStrings[1];

            // Slot 2 (iD) is combined with workCenterTypeName by SearchHelper.StringOp, and slot 3
            // goes in as iD_multi. The remaining slots and actionRequired pass through as read, in
            // the repository's parameter order.
            return repository.GetWorkCenterTypeSearch(workCenterTypeID, SearchHelper.StringOp(iD, workCenterTypeName), locationID, iD_multi, locationID_multi, actionRequired);

        }
    }
}
