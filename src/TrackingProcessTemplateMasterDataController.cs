/*
 * Serves TrackingProcessTemplateMaster records through the IDALDataController contract, forwarding
 * every call to one repository that a static constructor creates once and all instances share.
 * Single-item methods call the repository directly and batch methods loop over those calls one
 * item at a time. ProcessManyTrackingProcessTemplateMasterXML serializes a whole list into one XML
 * document and passes it to the repository in a single call, returning the repository's list.
 * Search reads filters from fixed array positions and reorders and merges them into the
 * repository's search call.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;


namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class TrackingProcessTemplateMasterDataController : IDALDataController<BraveNor.LIMS.DAL.BusinessEntities.TrackingProcessTemplateMaster>
    {
        /// <summary>
        /// Static, so every controller instance uses the same repository for the life of the
        /// process.
        /// </summary>
        private static BraveNor.LIMS.DAL.DataAccess.TrackingProcessTemplateMasterRepository repository;

        static TrackingProcessTemplateMasterDataController()
        {
            repository = new BraveNor.LIMS.DAL.DataAccess.TrackingProcessTemplateMasterRepository("Oblavan");
        }

        #region IDALDataController<TrackingProcessTemplateMaster> Members

        public BraveNor.LIMS.DAL.BusinessEntities.TrackingProcessTemplateMaster GetOne(int iD)
        {
            return repository.GetTrackingProcessTemplateMasterByTrackingProcessTemplateID(iD);
        }


        public System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.TrackingProcessTemplateMaster> GetMany(List<int> iD)
        {
            // A null list is rejected; an empty list returns an empty result, and repeated ids are
            // fetched and returned once per occurrence.
            if (iD == null)
                throw new Exception("You must supply an id for TrackingProcessTemplateMaster.GetMany.");
            var dal_results = new List<BraveNor.LIMS.DAL.BusinessEntities.TrackingProcessTemplateMaster>();
            foreach (var Id in iD)
            {
                dal_results.Add(repository.GetTrackingProcessTemplateMasterByTrackingProcessTemplateID(Id));
            }

            return dal_results;
        }

        public System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.TrackingProcessTemplateMaster> GetAll()
        {
            return repository.GetAllFromTrackingProcessTemplateMaster();
        }

        public BraveNor.LIMS.DAL.BusinessEntities.TrackingProcessTemplateMaster InsertOne(BraveNor.LIMS.DAL.BusinessEntities.TrackingProcessTemplateMaster domainObject)
        {
            repository.Add(domainObject);
            // Returns the same instance passed to Add, so anything Add sets on it is visible to
            // the caller.
            return domainObject;
        }

        public System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.TrackingProcessTemplateMaster> InsertMany(List<BraveNor.LIMS.DAL.BusinessEntities.TrackingProcessTemplateMaster> domainObject)
        {
            List<BraveNor.LIMS.DAL.BusinessEntities.TrackingProcessTemplateMaster> retOL = new List<BraveNor.LIMS.DAL.BusinessEntities.TrackingProcessTemplateMaster>();

            // No null check, so a null list throws when enumerated; items added before a failing
            // Add are not undone by this method.
            foreach (BraveNor.LIMS.DAL.BusinessEntities.TrackingProcessTemplateMaster o in domainObject)
            {
                repository.Add(o);
                retOL.Add(o);
            }

            return retOL;
        }

        public void UpdateOne(BraveNor.LIMS.DAL.BusinessEntities.TrackingProcessTemplateMaster domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.TrackingProcessTemplateMaster> domainObject)
        {
            foreach (var i in domainObject)
            {
                repository.Save(i);
            }
        }

        public void DeleteOne(BraveNor.LIMS.DAL.BusinessEntities.TrackingProcessTemplateMaster domainObject)
        {
             // Deletes by TrackingProcessTemplateID alone; other fields are ignored.
             repository.Remove(domainObject.TrackingProcessTemplateID);
        }

        public void DeleteMany(System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.TrackingProcessTemplateMaster> domainObject)
        {
            foreach (var i in domainObject)
            {
                repository.Remove(i.TrackingProcessTemplateID);
            }
        }

          /// <summary>
          /// Builds the XML by string concatenation: text fields pass through
          /// Global.ReplaceSepciaCharacterXML, while the id, LocationID, Flags and Active are
          /// written straight from ToString. An empty list yields only the root start and end tags.
          /// </summary>
          public System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.TrackingProcessTemplateMaster> ProcessManyTrackingProcessTemplateMasterXML(System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.TrackingProcessTemplateMaster> items)
        {
            // The root tag is given to the constructor without a newline, so it shares a line with
            // the first item tag; every later tag ends with a newline from AppendLine.
            StringBuilder xmlStr = new StringBuilder("<TrackingProcessTemplateMasters>");
            foreach (var item in items)
            {
                xmlStr.AppendLine("<TrackingProcessTemplateMaster>");
                xmlStr.AppendLine("<TrackingProcessTemplateID>" + item.TrackingProcessTemplateID.ToString() + "</TrackingProcessTemplateID>");
                xmlStr.AppendLine("<TrackingProcessTemplateName>" + Global.ReplaceSepciaCharacterXML(item.TrackingProcessTemplateName) + "</TrackingProcessTemplateName>");
                xmlStr.AppendLine("<Description>" + Global.ReplaceSepciaCharacterXML(item.Description) + "</Description>");
                xmlStr.AppendLine("<LocationID>" + item.LocationID.ToString() + "</LocationID>");
                // A null Flags value gives an empty element, so the Flags tag is present for every
                // item.
                if (!item.Flags.HasValue)
                    xmlStr.AppendLine("<Flags></Flags>");
                else
                    xmlStr.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>");
                // Active is nullable for this type, so a missing value is written as an empty
                // element, not as False.
                if (!item.Active.HasValue)
                    xmlStr.AppendLine("<Active></Active>");
                else
                    xmlStr.AppendLine("<Active>" + item.Active.Value.ToString() + "</Active>");
                xmlStr.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                // Dates use a 12-hour clock with an AM/PM designator from the invariant culture, so
                // 14:30 is written as 02:30:00 PM.
                if (!item.CreatedOn.HasValue)
                    xmlStr.AppendLine("<CreatedOn></CreatedOn>");
                else
                    xmlStr.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                xmlStr.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                if (!item.LastUpdatedOn.HasValue)
                    xmlStr.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                else
                    xmlStr.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                // ActionRequired is checked first, so null and empty both give an empty element
                // without calling the escaping helper.
                if (string.IsNullOrEmpty(item.ActionRequired))
                    xmlStr.AppendLine("<ActionRequired></ActionRequired>");
                else
                    xmlStr.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                xmlStr.AppendLine("</TrackingProcessTemplateMaster>");
            }
            xmlStr.AppendLine("</TrackingProcessTemplateMasters>");
            // The returned list is whatever the repository builds from the XML, not the items list
            // passed in.
            return repository.ProcessManyTrackingProcessTemplateMasterXML(xmlStr.ToString());
        }


        public System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.TrackingProcessTemplateMaster> Search(BraveNor.LIMS.ServiceObjects.WCFSearchParameter domainObject)
        {
            // Unboxing cast: a null slot gives a null filter, a boxed bool passes through, and any
            // other boxed type throws InvalidCastException.
            Nullable<bool> GActive = (Nullable<bool>)domainObject.SearchObjects[0];
            // SearchInts slots 0 to 5 and SearchStrings slots 0 to 2 are read by position, so all
            // of them must exist.
            Nullable<int> GTrackingProcessTemplateName = domainObject.SearchInts[0];
            Nullable<int> GDescription = domainObject.SearchInts[1];
            Nullable<int> GLocationID = domainObject.SearchInts[2];
            Nullable<int> GFlags = domainObject.SearchInts[3];
            Nullable<int> GCreatedBy = domainObject.SearchInts[4];
            Nullable<int> GLastUpdatedBy = domainObject.SearchInts[5];
            String GTrackingProcessTemplateID = domainObject.SearchStrings[0];
            String GCreatedOn = domainObject.SearchStrings[1];
            String GLastUpdatedOn = domainObject.SearchStrings[2];


            // Argument order differs from the reads: GTrackingProcessTemplateName goes first, two
            // int and string pairs are merged by SearchHelper.StringOp, then GDescription,
            // GActive, GCreatedBy, GLastUpdatedBy and GLastUpdatedOn follow; GLocationID and
            // GFlags reach the repository only through those merged pairs.
            return repository.GetTrackingProcessTemplateMasterSearch(GTrackingProcessTemplateName, SearchHelper.StringOp(GLocationID, GTrackingProcessTemplateID), SearchHelper.StringOp(GFlags, GCreatedOn), GDescription, GActive, GCreatedBy, GLastUpdatedBy, GLastUpdatedOn);
            
        }

        #endregion
    }



}
