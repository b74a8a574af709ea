/*
 * Reads and writes JobReportsDetail records through one static repository that every instance
 * shares. Single and list reads, inserts, updates and deletes each call the repository, and the
 * list forms of GetMany, InsertMany, UpdateMany and DeleteMany loop once per item.
 * ProcessManyJobReportsDetailXML serialises a whole list into one XML document and sends it to the
 * repository in a single call, writing empty elements for missing values. Search unpacks fixed
 * positions of a WCFSearchParameter into typed values and forwards them. The static constructor
 * creates the repository before any member runs, so callers need no setup.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Keys are long values, matching the big-int controller interface this class implements.
    /// </summary>
    public class JobReportsDetailDataController : IDALDataBigIntController<JobReportsDetail>
    {
        /// <summary>
        /// Static, so one repository object serves every instance of this controller.
        /// </summary>
        private static JobReportsDetailRepository repository;
        
        /// <summary>
        /// The runtime runs this once, before the first instance is created or static member
        /// touched, so repository is already assigned when any method reads it.
        /// </summary>
        static JobReportsDetailDataController()
        {
            repository = new JobReportsDetailRepository("Oblavan");
        }

        /// <summary>
        /// Returns whatever the repository returns for the key, with no check here.
        /// </summary>
        public BraveNor.LIMS.DAL.BusinessEntities.JobReportsDetail GetOne(long iD)
        {
            return repository.GetJobReportsDetailByJobReportsDetailID(iD);
        }

        public List<BraveNor.LIMS.DAL.BusinessEntities.JobReportsDetail> GetMany(List<long> iD) 
        {
            // A null list is rejected with a plain Exception; an empty list passes and yields an
            // empty result.
            if (iD == null) { throw new Exception("You must supply an id for JobReportsDetail.GetMany."); }

            var returnValue = new List<JobReportsDetail>();

            // One repository call per id, in input order, so result index i belongs to iD[i];
            // duplicate ids give duplicate entries.
            foreach (long id in iD)
            {
                returnValue.Add(repository.GetJobReportsDetailByJobReportsDetailID(id));
            }

            return returnValue;
        }

        public List<BraveNor.LIMS.DAL.BusinessEntities.JobReportsDetail> GetAll()
        {
            return repository.GetAllFromJobReportsDetail();
        }

        /// <summary>
        /// The returned object is the same reference passed in, so any change the repository makes
        /// to it is visible to the caller.
        /// </summary>
        public JobReportsDetail InsertOne(JobReportsDetail domainObject)
        {
            repository.Add(domainObject);
           
            return domainObject;
        }

        public List<JobReportsDetail> InsertMany(List<JobReportsDetail> domainObject)
        {
            var returnValue = new List<JobReportsDetail>();

            // A null list throws at the foreach. Each item gets its own Add call, so if one
            // throws, earlier calls have already run and later items are not attempted.
            foreach (var item in domainObject)
            {
                repository.Add(item);
                returnValue.Add(item);
            }

            return returnValue;
        }

        /// <summary>
        /// Same loop as the overload above, but every Add receives the caller's transaction; this
        /// method neither commits nor rolls back.
        /// </summary>
        public List<JobReportsDetail> InsertMany(List<JobReportsDetail> domainObject, System.Data.Common.DbTransaction dbTransaction)
        {
            var returnValue = new List<JobReportsDetail>();

            foreach (var item in domainObject)
            {
                repository.Add(item,dbTransaction);
                returnValue.Add(item);
            }

            return returnValue;
        }

        public void UpdateOne(BraveNor.LIMS.DAL.BusinessEntities.JobReportsDetail domainObject)
        {
            // The whole entity goes to repository.Save; which columns change is decided there.
            repository.Save(domainObject);
        }

        public void UpdateMany(List<BraveNor.LIMS.DAL.BusinessEntities.JobReportsDetail> domainObject)
        {
             // Saves one item at a time in list order, with no transaction passed.
             foreach (var item in domainObject)
             {
                repository.Save(item);
             }
        }

        public void DeleteOne(BraveNor.LIMS.DAL.BusinessEntities.JobReportsDetail domainObject)
        {
            // Only JobReportsDetailID is used; the object's other fields play no part.
            repository.Remove(domainObject.JobReportsDetailID);
        }

        public void DeleteMany(List<BraveNor.LIMS.DAL.BusinessEntities.JobReportsDetail> domainObject)
        {
             foreach (var item in domainObject)
             {
                repository.Remove(item.JobReportsDetailID);
             }
        }

        /// <summary>
        /// Builds one XML document from all items, with children in a fixed order per
        /// JobReportsDetail element, and returns the list the repository gives back. Missing
        /// nullable values become empty elements, so every child tag is present for every item.
        /// </summary>
        public List<JobReportsDetail> ProcessManyJobReportsDetailXML(List<JobReportsDetail> items)
        {
            StringBuilder xmlString = new StringBuilder("<JobReportsDetails>");

            foreach(var item in items)
            {
                    xmlString.AppendLine("<JobReportsDetail>");

                    xmlString.AppendLine("<JobReportsDetailID>" + item.JobReportsDetailID.ToString() + "</JobReportsDetailID>");
                    xmlString.AppendLine("<JobReportsID>" + item.JobReportsID.ToString() + "</JobReportsID>");
                    xmlString.AppendLine("<LocationID>" + item.LocationID.ToString() + "</LocationID>");
                    // Text fields pass through Global.ReplaceSepciaCharacterXML before going
                    // between tags; numbers and booleans are written with ToString.
                    xmlString.AppendLine("<BelongsTo>" + Global.ReplaceSepciaCharacterXML(item.BelongsTo) + "</BelongsTo>");
                    if (!item.RecordID.HasValue)
                    {
                        xmlString.AppendLine("<RecordID></RecordID>");
                    }
                    else
                    {
                       xmlString.AppendLine("<RecordID>" + item.RecordID.Value.ToString() + "</RecordID>");
                    }
                    if (!item.Flags.HasValue)
                    {
                        xmlString.AppendLine("<Flags></Flags>");
                    }
                    else
                    {
                       xmlString.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>");
                    }
                    // bool.ToString writes True or False.
                    xmlString.AppendLine("<Active>" + item.Active.ToString() + "</Active>");
                    if (!item.CreatedOn.HasValue)
                    {
                        xmlString.AppendLine("<CreatedOn></CreatedOn>");
                    }
                    else
                    {
                       // The "hh ... tt" format gives a 12-hour clock with an AM/PM designator.
                       // For example, 14:05:09 on 2021-03-04 becomes "2021-03-04 02:05:09 PM". The
                       // designator comes from the invariant culture, so it is always AM or PM
                       // whatever the current culture is.
                       xmlString.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                    }
                    xmlString.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                    if (!item.LastUpdatedOn.HasValue)
                    {
                        xmlString.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                    }
                    else
                    {
                       xmlString.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                    }
                    xmlString.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                    // Unlike the other text fields, ActionRequired is checked first: null or empty
                    // gives an empty element, anything else is escaped.
                    if (string.IsNullOrEmpty(item.ActionRequired))
                    {
                       xmlString.AppendLine("<ActionRequired></ActionRequired>");
                    }
                    else
                    {
                       xmlString.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                    }

                    xmlString.AppendLine("</JobReportsDetail>");
            }

            xmlString.AppendLine("</JobReportsDetails>");

            // The repository receives the complete document at once and decides what to do per
            // element and which objects to return.
            return repository.ProcessManyJobReportsDetailXML(xmlString.ToString());
        }

        public List<JobReportsDetail> GetManyJobReportsDetailsByField(string xmlFields, string searchField, string extraParameter = "")
        {
            return repository.GetManyJobReportsDetailsByField(xmlFields, searchField, extraParameter);
        }

        public List<JobReportsDetail> GetManyByIDs(string strXMLIDs, JobReportsDetailGetMany FieldName)
        {
            // A null or empty XML string is rejected before reaching the repository.
            if (string.IsNullOrEmpty(strXMLIDs)) { throw new Exception("You must supply an XML containing job ids for JobToProduct.GetManyByIDS."); }

            // The enum member's name, from ToString, is what the repository receives as the field
            // name.
            return repository.GetManyJobReportsDetailByIDs(strXMLIDs, FieldName.ToString());
        }


        public List<BraveNor.LIMS.DAL.BusinessEntities.JobReportsDetail> Search(WCFSearchParameter domainObject)
        {
            // Reads fixed slots: SearchObjects[0], SearchInts[0] to [4], SearchStrings[0] and [1],
            // SearchBigInts[0] and [1]; each must exist or the indexer throws, and
            // SearchObjects[0] must hold a bool or null for this cast.
            bool? Active = (bool?)domainObject.SearchObjects[0];
            int? rows =  domainObject.SearchInts[0];
            int? page =  domainObject.SearchInts[1];
            int? orderBy =  domainObject.SearchInts[2];
            int? orderDir =  domainObject.SearchInts[3];
            int? extraParameter =  domainObject.SearchInts[4];
            string conditionField =  domainObject.SearchStrings[0];
            string conditionString =  domainObject.SearchStrings[1];
            long? JobReportsDetailID =  domainObject.SearchBigInts[0];
            long? JobReportsID =  domainObject.SearchBigInts[1];

            // Argument order differs from the read order: orderBy and conditionField are combined
            // by SearchHelper.StringOp into the fourth argument, and JobReportsID comes after it.
            return repository.GetJobReportsDetailSearch( JobReportsDetailID, rows, page, SearchHelper.StringOp(orderBy, conditionField), JobReportsID, Active, orderDir, extraParameter,conditionString);
        }
    }
}
