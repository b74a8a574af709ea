/*
 * Serves WorkCenterRouting records through a generic data-controller interface by forwarding every
 * read, insert, update and delete to one shared WorkCenterRoutingRepository. The list methods loop
 * over the single-item repository calls, so a batch of n items makes n repository calls in list
 * order. ProcessManyWorkCenterRoutingXML works differently: it packs a whole batch into one XML
 * string and hands it to the repository in a single call. Search reads positional slots from a
 * WCFSearchParameter into named values and passes them in the order the repository's search method
 * takes. The only state is the static repository, which the static constructor creates before any
 * member runs.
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
    public class WorkCenterRoutingDataController : IDALDataController<WorkCenterRouting>
    {
        static WorkCenterRoutingRepository repository;

        static WorkCenterRoutingDataController()
        {
            // The repository is built once for the type, so all callers in the process use the
            // same instance and its "Oblavan" setting.
            repository = new WorkCenterRoutingRepository("Oblavan");
        }
      
        /// <summary>
        /// Looks the record up by its own routing ID; the repository decides what comes back for an
        /// ID it does not know.
        /// </summary>
        public WorkCenterRouting GetOne(int iD)
        {
            return repository.GetWorkCenterRoutingByWorkCenterRoutingID(iD);
        }

        public List<WorkCenterRouting> GetMany(List<int> iD)
        {
            // A null list is rejected with a plain Exception, while an empty list passes and
            // yields an empty result.
            if (iD == null) { throw new Exception("You must supply an id for WorkCenterRouting.GetMany."); }
            List<WorkCenterRouting> returnValue = new List<WorkCenterRouting>();

            // Makes one repository lookup per ID in input order, so result index k matches input
            // index k and duplicate IDs give duplicate entries.
            foreach (var i in iD)
            {
                returnValue.Add(repository.GetWorkCenterRoutingByWorkCenterRoutingID(i));
            }

            return returnValue;
        }

        public List<WorkCenterRouting> GetAll()
        {
            return repository.GetAllFromWorkCenterRouting();
        }

        /// <summary>
        /// Returns the caller's own object after Add has run on it, rather than re-reading the
        /// stored record.
        /// </summary>
        public WorkCenterRouting InsertOne(WorkCenterRouting domainObject)
        {
            repository.Add(domainObject);

            return domainObject;
        }

        /// <summary>
        /// Items are added one at a time with no rollback: if Add throws on the third item, the
        /// first two stay stored and the exception reaches the caller. A null list throws as soon
        /// as the foreach starts.
        /// </summary>
        public List<WorkCenterRouting> InsertMany(List<WorkCenterRouting> domainObject)
        {
            List<WorkCenterRouting> returnValue = new List<WorkCenterRouting>();
            foreach (var o in domainObject)
            {
                repository.Add(o);

                returnValue.Add(o);
            }

            return returnValue;
        }

        /// <summary>
        /// Passes the whole object to Save. UpdateMany below repeats this for each item in list
        /// order, and an exception from Save ends that loop with the earlier items already saved.
        /// </summary>
        public void UpdateOne(WorkCenterRouting domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<WorkCenterRouting> domainObject)
        {
            foreach (var o in domainObject)
            {
                repository.Save(o);
            }
        }

        /// <summary>
        /// Only WorkCenterRoutingID is read from the object, so the other fields do not affect
        /// which record is removed; a null object throws before the repository is called.
        /// </summary>
        public void DeleteOne(WorkCenterRouting domainObject)
        {
            repository.Remove(domainObject.WorkCenterRoutingID);
        }

        public void DeleteMany(List<WorkCenterRouting> domainObject)
        {
            foreach (var o in domainObject)
            {
                repository.Remove(o.WorkCenterRoutingID);
            }
        }
        
               /// <summary>
               /// Builds one XML document holding every item, hands it to the repository in a
               /// single call and returns whatever list the repository produces from it.
               /// </summary>
               public List<WorkCenterRouting> ProcessManyWorkCenterRoutingXML(List<WorkCenterRouting> items)
        {
            // The root tag opens without a line break, and each child element then goes on its own
            // line. An empty items list produces only the opening and closing root tags.
            var sb = new StringBuilder("<WorkCenterRoutings>");
            foreach (var item in items)
            {
                sb.AppendLine("<WorkCenterRouting>");

                // Numeric values are written with ToString and no escaping. The text fields below
                // go through Global.ReplaceSepciaCharacterXML.
                sb.AppendLine("<WorkCenterRoutingID>" + item.WorkCenterRoutingID.ToString()+ "</WorkCenterRoutingID>");
                sb.AppendLine("<WorkCenterID>" + item.WorkCenterID.ToString()+ "</WorkCenterID>");
                sb.AppendLine("<WorkCenterTypeID>" + item.WorkCenterTypeID.ToString()+ "</WorkCenterTypeID>");
               sb.AppendLine("<RoutingName>" + Global.ReplaceSepciaCharacterXML(item.RoutingName) + "</RoutingName>");
                sb.AppendLine("<RoutingStep>" + item.RoutingStep.ToString()+ "</RoutingStep>");
                sb.AppendLine("<LocationID>" + item.LocationID.ToString()+ "</LocationID>");
                sb.AppendLine("<DigestCode>" + Global.ReplaceSepciaCharacterXML(item.DigestCode) + "</DigestCode>");
                sb.AppendLine("<AnalysisCode>" + Global.ReplaceSepciaCharacterXML(item.AnalysisCode) + "</AnalysisCode>");
                               // A nullable value with no value becomes an empty element rather
                               // than being left out, so every item carries the same elements in
                               // the same order.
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
                    // Dates use a 12-hour clock with an AM/PM marker under the invariant culture,
                    // so a time of 14:05:09 is written as 02:05:09 PM after the yyyy-MM-dd date
                    // part, whatever the server culture.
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
                               if (item.TrackingProcessID == null)
                {
                    sb.AppendLine("<TrackingProcessID></TrackingProcessID>");
                }
                else
                {
                    sb.AppendLine("<TrackingProcessID>"+ item.TrackingProcessID.Value +"</TrackingProcessID>");
                }
                               // Null and empty strings both give an empty element, so the two
                               // cannot be told apart once serialized.
                               if (string.IsNullOrEmpty(item.ActionRequired))
                {
                    sb.AppendLine("<ActionRequired></ActionRequired>");
                }
                else
                {
                    // ActionRequired is written with the escaping helper, like the other text
                    // fields.
                    sb.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                }
                                sb.AppendLine("</WorkCenterRouting>");
            }
            sb.AppendLine("</WorkCenterRoutings>");

            // The repository receives the finished string, and its returned list goes straight
            // back to the caller without any check.
            return repository.ProcessManyWorkCenterRoutingXML(sb.ToString());
        }       
        /// <summary>
        /// Search slots are read by position. SearchInts needs at least 13 entries and
        /// SearchStrings at least 4, or the indexing fails before the repository is called.
        /// </summary>
        public List<WorkCenterRouting> Search(WCFSearchParameter domainObject)
        {
            int? workCenterRoutingID = domainObject.SearchInts[0];
            int? workCenterID = domainObject.SearchInts[1];
            int? workCenterTypeID = domainObject.SearchInts[2];
            int? locationID = domainObject.SearchInts[3];
            int? routingStep = domainObject.SearchInts[4];
            int? flags = domainObject.SearchInts[5];
            int? iD = domainObject.SearchInts[6];
            int? trackingProcessID = domainObject.SearchInts[7];
            int? iD_multi = domainObject.SearchInts[8];
            int? flags_multi = domainObject.SearchInts[9];
            int? trackingProcessID_multi = domainObject.SearchInts[10];
            int? locationID_multi = domainObject.SearchInts[11];
            int? routingStep_multi = domainObject.SearchInts[12];
            string routingName = domainObject.SearchStrings[0];
            string digestCode = domainObject.SearchStrings[1];
            string analysisCode = domainObject.SearchStrings[2];
            string actionRequired = domainObject.SearchStrings[3];

            // Arguments follow the repository signature, not slot order. Slot 6 is combined with
            // routingName, slot 7 with digestCode and slot 8 with analysisCode through
            // SearchHelper.StringOp. Slots 0 to 5 and 9 to 12, and actionRequired, pass through as
            // read.
            return repository.GetWorkCenterRoutingSearch(workCenterRoutingID, workCenterID, workCenterTypeID, flags_multi, trackingProcessID_multi, SearchHelper.StringOp(iD, routingName), locationID, routingStep, SearchHelper.StringOp(trackingProcessID, digestCode), SearchHelper.StringOp(iD_multi, analysisCode), flags, locationID_multi, routingStep_multi, actionRequired);

        }
    }
}
