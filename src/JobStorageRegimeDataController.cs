/*
 * Stores and retrieves JobStorageRegime records through one static repository shared by all
 * instances. Single and list reads, inserts, updates and deletes call the repository directly,
 * looping once per item for the list forms. Two methods serialise a list into one XML document and
 * send it in a single call. ProcessManyJobStorageRegimeXML writes the record ID, leaves out
 * elements whose value is missing and can run inside a caller's transaction.
 * InsertManyJobStorageRegimeXML writes no ID and writes empty elements for missing values. Search
 * unpacks fixed positions of a WCFSearchParameter and forwards them to the repository.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using System.Data.Common;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// GetOne and GetMany take int keys here, through IDALDataController, unlike the long keys of
    /// the JobReportsDetail controller.
    /// </summary>
    public class JobStorageRegimeDataController : IDALDataController<JobStorageRegime>
    {
        /// <summary>
        /// Assigned once by the static constructor further down; being static, it is shared by
        /// every instance.
        /// </summary>
        private static JobStorageRegimeRepository repository;

        public List<JobStorageRegime> GetManyByIDs(string strXMLIDs, string FieldName, DbTransaction dbTransaction = null)
        {
            // A null or empty XML string is rejected; FieldName and the optional transaction are
            // forwarded unchecked, and a null transaction is passed on as null.
            if (string.IsNullOrEmpty(strXMLIDs)) { throw new Exception("You must supply an XML containing job ids for JobStorageRegimeDataController.GetManyByIDs."); }
            return repository.GetManyJobStorageRegimeByIDs(strXMLIDs, FieldName, dbTransaction);
        }

        /// <summary>
        /// The optional dbTransaction lets the whole batch join a caller's transaction; it is
        /// forwarded unchanged to the repository.
        /// </summary>
        public List<JobStorageRegime> ProcessManyJobStorageRegimeXML(List<JobStorageRegime> items, DbTransaction dbTransaction = null)
        {
            // The root tag goes in through the constructor, so the first item element follows it
            // on the same line; the closing root tag is appended after the loop.
            StringBuilder xmlString = new StringBuilder("<JobStorageRegimes>");

            foreach (var item in items)
            {

                            xmlString.AppendLine("<JobStorageRegime>");

                            // JobStorageRegimeID, JobID and ClientStorageConfigurationID are
                            // written with ToString and no null check, so every item carries them.
                            xmlString.AppendLine("<JobStorageRegimeID>" + item.JobStorageRegimeID.ToString() + "</JobStorageRegimeID>");
                            xmlString.AppendLine("<JobID>" + item.JobID.ToString() + "</JobID>");
                            xmlString.AppendLine("<ClientStorageConfigurationID>" + item.ClientStorageConfigurationID.ToString() + "</ClientStorageConfigurationID>");
                            // Nullable values are written only when present: a missing
                            // SampleTypeID produces no SampleTypeID element at all rather than an
                            // empty one, so the set of child elements can differ from item to
                            // item.
                            if (item.SampleTypeID.HasValue)
                            {
                               xmlString.AppendLine("<SampleTypeID>" + item.SampleTypeID.Value.ToString() + "</SampleTypeID>");
                            }
                            if (item.StorageActionID.HasValue)
                            {
                               xmlString.AppendLine("<StorageActionID>" + item.StorageActionID.Value.ToString() + "</StorageActionID>");
                            }
                            if (item.StorageMaterialTypeID.HasValue)
                            {
                               xmlString.AppendLine("<StorageMaterialTypeID>" + item.StorageMaterialTypeID.Value.ToString() + "</StorageMaterialTypeID>");
                            }
                            // Text fields such as Comments, LastUpdatedBy and CreatedBy are always
                            // written and pass through Global.ReplaceSepciaCharacterXML with no
                            // null or empty check first.
                            xmlString.AppendLine("<Comments>" + Global.ReplaceSepciaCharacterXML(item.Comments) + "</Comments>");
                            if (item.FreeDays.HasValue)
                            {
                                xmlString.AppendLine("<FreeDays>" + item.FreeDays.Value.ToString() + "</FreeDays>");
                            }
                            if (item.HoldDays.HasValue)
                            {
                               xmlString.AppendLine("<HoldDays>" + item.HoldDays.Value.ToString() + "</HoldDays>");
                            }
                            if (item.Flags.HasValue)
                            {
                                xmlString.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>");
                            }
                            if (item.LastUpdatedOn.HasValue)
                            {
                               // Same 12-hour invariant-culture date format as
                               // InsertManyJobStorageRegimeXML, so both documents carry dates as
                               // identical text.
                               xmlString.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                            }
                            xmlString.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                            if (item.CreatedOn.HasValue)
                            {
                               xmlString.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                            }
                            xmlString.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                            xmlString.AppendLine("<IntoStoreBy>" + Global.ReplaceSepciaCharacterXML(item.IntoStoreBy) + "</IntoStoreBy>");
                            if (item.IntoStoreOn.HasValue)
                            {
                               xmlString.AppendLine("<IntoStoreOn>" + item.IntoStoreOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</IntoStoreOn>");
                            }
                            xmlString.AppendLine("<OutOfStoreBy>" + Global.ReplaceSepciaCharacterXML(item.OutOfStoreBy) + "</OutOfStoreBy>");
                            if (item.OutOfStoreOn.HasValue)
                            {
                               xmlString.AppendLine("<OutOfStoreOn>" + item.OutOfStoreOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</OutOfStoreOn>");
                            }
                            // SampleID is written directly with ToString, with no presence check.
                            xmlString.AppendLine("<SampleID>" + item.SampleID.ToString() + "</SampleID>");
                            xmlString.AppendLine("<BelongsTo>" + Global.ReplaceSepciaCharacterXML(item.BelongsTo) + "</BelongsTo>");
                            // RecordID is passed through the text-escaping call here, whereas the
                            // JobReportsDetail XML writes RecordID as a nullable number.
                            xmlString.AppendLine("<RecordID>" + Global.ReplaceSepciaCharacterXML(item.RecordID) + "</RecordID>");
                            // Convert.ToString turns ActionRequired into a string before escaping.
                            xmlString.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(Convert.ToString(item.ActionRequired)) + "</ActionRequired>");

                            xmlString.AppendLine("</JobStorageRegime>");
            }

            xmlString.AppendLine("</JobStorageRegimes>");

            // The full document and the optional transaction go to the repository in one call, and
            // its returned list is the result.
            return repository.ProcessManyJobStorageRegimeXML(xmlString.ToString(), dbTransaction);
        }

        /// <summary>
        /// Declared after the instance methods, but the runtime still runs it before the first
        /// instance is created or static member touched, so repository is set before any method
        /// reads it.
        /// </summary>
        static JobStorageRegimeDataController()
        {
            repository = new JobStorageRegimeRepository("Oblavan");
        }

        public BraveNor.LIMS.DAL.BusinessEntities.JobStorageRegime GetOne(int iD)
        {
            // Returns the repository's result for the int key unchanged.
            return repository.GetJobStorageByJobStorageID(iD);
        }

        public List<BraveNor.LIMS.DAL.BusinessEntities.JobStorageRegime> GetMany(List<int> iD) 
        {
            // A null list throws a plain Exception; an empty list returns an empty list.
            if (iD == null) { throw new Exception("You must supply an id for JobStorage.GetMany."); }

            var returnValue = new List<JobStorageRegime>();

            // One repository call per id, in input order; duplicate ids give duplicate entries.
            foreach (int id in iD)
            {
                returnValue.Add(repository.GetJobStorageByJobStorageID(id));
            }

            return returnValue;
        }

        public List<BraveNor.LIMS.DAL.BusinessEntities.JobStorageRegime> GetAll()
        {
            return repository.GetAllFromJobStorage();
        }

        public JobStorageRegime InsertOne(JobStorageRegime domainObject)
        {
            repository.Add(domainObject);
           
            // The returned object is the same reference passed in, so changes the repository makes
            // to it are visible to the caller.
            return domainObject;
        }

        public List<JobStorageRegime> InsertMany(List<JobStorageRegime> domainObject)
        {
            var returnValue = new List<JobStorageRegime>();

            // A null list throws at the foreach. Each item is added in its own call; if one
            // throws, earlier Add calls have already run and later items are not attempted.
            foreach (var item in domainObject)
            {
                repository.Add(item);
                returnValue.Add(item);
            }

            return returnValue;
        }

        /// <summary>
        /// Builds an insert document under a Storage root, shaped differently from
        /// ProcessManyJobStorageRegimeXML: it has no JobStorageRegimeID, BelongsTo, RecordID or
        /// ActionRequired elements, and missing values become empty elements instead of being left
        /// out.
        /// </summary>
        public List<JobStorageRegime> InsertManyJobStorageRegimeXML(List<JobStorageRegime> jobStorageRegimes)
        {
            StringBuilder xmlString = new StringBuilder("<Storage>");

            foreach (var item in jobStorageRegimes)
            {
                xmlString.AppendLine("<JobStorageRegime>");

                xmlString.AppendLine("<JobID>" + item.JobID.ToString() + "</JobID>");
                xmlString.AppendLine("<ClientStorageConfigurationID>" + item.ClientStorageConfigurationID.ToString() + "</ClientStorageConfigurationID>");
                if (!item.SampleTypeID.HasValue)
                {
                    xmlString.AppendLine("<SampleTypeID></SampleTypeID>");
                }
                else
                {
                    // Nullable ToString gives the value's text when HasValue is true, so this
                    // matches SampleTypeID.Value.ToString(); a value of 7 becomes
                    // <SampleTypeID>7</SampleTypeID>.
                    xmlString.AppendLine("<SampleTypeID>" + item.SampleTypeID.ToString() + "</SampleTypeID>");
                }
                if (!item.StorageActionID.HasValue)
                {
                    xmlString.AppendLine("<StorageActionID></StorageActionID>");
                }
                else
                {
                    xmlString.AppendLine("<StorageActionID>" + item.StorageActionID.ToString() + "</StorageActionID>");
                }
                if (!item.StorageMaterialTypeID.HasValue)
                {
                    xmlString.AppendLine("<StorageMaterialTypeID></StorageMaterialTypeID>");
                }
                else
                {
                    xmlString.AppendLine("<StorageMaterialTypeID>" + item.StorageMaterialTypeID.ToString() + "</StorageMaterialTypeID>");
                }
                // Text fields that are null or empty become empty elements; others are escaped
                // with Global.ReplaceSepciaCharacterXML.
                if (string.IsNullOrEmpty(item.Comments))
                {
                    xmlString.AppendLine("<Comments></Comments>");
                }
                else
                {
                    xmlString.AppendLine("<Comments>" + Global.ReplaceSepciaCharacterXML(item.Comments) + "</Comments>");
                }
                // FreeDays, HoldDays and Flags follow the same rule as the IDs above: missing
                // gives an empty element, present gives the number's text.
                if (!item.FreeDays.HasValue)
                {
                    xmlString.AppendLine("<FreeDays></FreeDays>");
                }
                else
                {
                    xmlString.AppendLine("<FreeDays>" + item.FreeDays.ToString() + "</FreeDays>");
                }
                if (!item.HoldDays.HasValue)
                {
                    xmlString.AppendLine("<HoldDays></HoldDays>");
                }
                else
                {
                    xmlString.AppendLine("<HoldDays>" + item.HoldDays.ToString() + "</HoldDays>");
                }
                if (!item.Flags.HasValue)
                {
                    xmlString.AppendLine("<Flags></Flags>");
                }
                else
                {
                    xmlString.AppendLine("<Flags>" + item.Flags.ToString() + "</Flags>");
                }
                if (!item.LastUpdatedOn.HasValue)
                {
                    xmlString.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                }
                else
                {
                    // Dates here use the fixed "yyyy-MM-dd hh:mm:ss tt" format with the invariant
                    // culture, so the text the data layer receives does not depend on the server culture.
                    xmlString.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }
                if (string.IsNullOrEmpty(item.LastUpdatedBy))
                {
                    xmlString.AppendLine("<LastUpdatedBy></LastUpdatedBy>");
                }
                else
                {
                    xmlString.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                }
                if (!item.CreatedOn.HasValue)
                {
                    xmlString.AppendLine("<CreatedOn></CreatedOn>");
                }
                else
                {
                    xmlString.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                }
                if (string.IsNullOrEmpty(item.CreatedBy))
                {
                    xmlString.AppendLine("<CreatedBy></CreatedBy>");
                }
                else
                {
                    xmlString.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                }
                // IntoStoreBy and OutOfStoreBy use the same empty-or-escaped rule as the other
                // text fields, and their dates use the fixed format.
                if (string.IsNullOrEmpty(item.IntoStoreBy))
                {
                    xmlString.AppendLine("<IntoStoreBy></IntoStoreBy>");
                }
                else
                {
                    xmlString.AppendLine("<IntoStoreBy>" + Global.ReplaceSepciaCharacterXML(item.IntoStoreBy) + "</IntoStoreBy>");
                }
                if (!item.IntoStoreOn.HasValue)
                {
                    xmlString.AppendLine("<IntoStoreOn></IntoStoreOn>");
                }
                else
                {
                    xmlString.AppendLine("<IntoStoreOn>" + item.IntoStoreOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</IntoStoreOn>");
                }
                if (string.IsNullOrEmpty(item.OutOfStoreBy))
                {
                    xmlString.AppendLine("<OutOfStoreBy></OutOfStoreBy>");
                }
                else
                {
                    xmlString.AppendLine("<OutOfStoreBy>" + Global.ReplaceSepciaCharacterXML(item.OutOfStoreBy) + "</OutOfStoreBy>");
                }
                if (!item.OutOfStoreOn.HasValue)
                {
                    xmlString.AppendLine("<OutOfStoreOn></OutOfStoreOn>");
                }
                else
                {
                    xmlString.AppendLine("<OutOfStoreOn>" + item.OutOfStoreOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</OutOfStoreOn>");
                }
                // SampleID is written unconditionally, with no empty-element branch.
                xmlString.AppendLine("<SampleID>" + item.SampleID.ToString() + "</SampleID>");

                xmlString.AppendLine("</JobStorageRegime>");
            }

            xmlString.AppendLine("</Storage>");

            // This call takes only the document; there is no transaction parameter on this path.
            return repository.InsertManyJobStorageRegimeXML(xmlString.ToString());
        }

        public void UpdateOne(BraveNor.LIMS.DAL.BusinessEntities.JobStorageRegime domainObject)
        {
            // The whole entity goes to repository.Save; which columns change is decided there.
            repository.Save(domainObject);
        }

        public void UpdateMany(List<BraveNor.LIMS.DAL.BusinessEntities.JobStorageRegime> domainObject)
        {
             // Saves one item at a time in list order, with no transaction passed; a failure stops
             // the loop after earlier saves have run.
             foreach (var item in domainObject)
             {
                repository.Save(item);
             }
        }

        public void DeleteOne(BraveNor.LIMS.DAL.BusinessEntities.JobStorageRegime domainObject)
        {
            // Only JobStorageRegimeID is used to delete; other fields are ignored.
            repository.Remove(domainObject.JobStorageRegimeID);
        }

        public void DeleteMany(List<BraveNor.LIMS.DAL.BusinessEntities.JobStorageRegime> domainObject)
        {
             // One Remove per item in list order; a failure stops the loop after earlier removals
             // have already been issued.
             foreach (var item in domainObject)
             {
                repository.Remove(item.JobStorageRegimeID);
             }
        }

        public List<JobStorageRegime> Search(WCFSearchParameter domainObject)
        {
            // Reads fixed slots: SearchBigInts[0] and [1], SearchInts[0] to [9], SearchStrings[0]
            // to [3]; each collection must hold at least that many elements or the indexer throws.
            long? RCTID =  domainObject.SearchBigInts[0];
            long? JobID =  domainObject.SearchBigInts[1];
            int? SampleTypeID =  domainObject.SearchInts[0];
            int? StorageActionID =  domainObject.SearchInts[1];
            int? StorageMaterialTypeID =  domainObject.SearchInts[2];
            int? rows =  domainObject.SearchInts[3];
            int? page =  domainObject.SearchInts[4];
            int? orderBy =  domainObject.SearchInts[5];
            int? orderDir =  domainObject.SearchInts[6];
            int? condition1Type =  domainObject.SearchInts[7];
            int? condition1TypeOp =  domainObject.SearchInts[8];
            int? condition2TypeOp =  domainObject.SearchInts[9];
            string searchString =  domainObject.SearchStrings[0];
            string condition1String =  domainObject.SearchStrings[1];
            string condition2Type =  domainObject.SearchStrings[2];
            string condition2String =  domainObject.SearchStrings[3];

            // Three SearchHelper.StringOp pairs each fill one parameter: StorageMaterialTypeID
            // with searchString, condition1TypeOp with condition2Type, and condition2TypeOp with
            // condition2String. JobID is read second but passed seventh, so this positional order
            // must match the repository signature.
            return repository.GetJobStorageSearch( RCTID, SampleTypeID, StorageActionID, SearchHelper.StringOp(StorageMaterialTypeID, searchString), rows, page, JobID, orderBy, orderDir, condition1Type, condition1String, SearchHelper.StringOp(condition1TypeOp, condition2Type),SearchHelper.StringOp(condition2TypeOp, condition2String));
        }
    }
}
