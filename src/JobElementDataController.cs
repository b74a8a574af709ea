/*
 * Provides the data controller for JobElement records, passing each read, write and delete to one
 * static JobElementRepository that every instance shares. Most methods make a single repository
 * call. The list methods loop and make one call per item, so results follow input order, and if a
 * call fails partway the earlier calls have already been made. JobElementDMXML turns a list of job
 * elements into one XML document and passes that same text to two repository operations, first
 * delete-and-select and then insert-and-update. It then returns a fresh read of the job. Search
 * takes filter values from fixed positions in a WCFSearchParameter and passes them on to the
 * repository's search.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System.Data;
namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Holds no per-instance state, so any number of instances can be created and all of them work
    /// through the same static repository.
    /// </summary>
    public class JobElementDataController : IDALDataController<JobElement>
    {
        /// <summary>
        /// Shared by every instance and every thread in the AppDomain. It is assigned once, in the
        /// static constructor, and never replaced.
        /// </summary>
        private static JobElementRepository repository;

        static JobElementDataController()
        {
            // The repository is built once per AppDomain, with the connection name "Oblavan", the
            // first time this class is touched. If the constructor throws, every later use of the
            // type fails with a TypeInitializationException.
            repository = new JobElementRepository("Oblavan");
        }

        /// <summary>
        /// Method GetOne is used to retrieve an object from database against provided record id
        /// </summary>
        /// <param name="iD"></param>
        /// <returns></returns>
        public JobElement GetOne(int iD)
        {
            return repository.GetJobElementByJobElementID(iD);
        }
        /// <summary>
        /// Method GetMany is used to retrieve object(s) from database against provided record id(s)
        /// </summary>
        /// <param name="iD"></param>
        /// <returns></returns>
        public List<JobElement> GetMany(List<int> iD)
        {
            // A null list is rejected with a plain Exception whose message names Job.GetMany. An
            // empty list is allowed and returns an empty list without touching the repository.
            if (iD == null)
            {
                throw new Exception("You must supply an id for Job.GetMany.");
            }
            List<JobElement> themJob = new List<JobElement>();
            foreach (int item in iD)
            {
                // Each id is looked up on its own, so duplicate ids give duplicate entries.
                // Whatever the repository returns for an id is added as it is.
                themJob.Add(repository.GetJobElementByJobElementID(item));
            }
            return themJob;
        }
        /// <summary>
        /// Method GetManyByJobID is used to retrieve object(s) from database against provided record id(s)
        /// </summary>
        /// <param name="iD"></param>
        /// <returns></returns>
        public List<JobElement> GetManyByJobID(List<long> iD)
        {
            // A null list throws, but an empty list returns an empty list.
            if (iD == null)
            {
                throw new Exception("You must supply an id for Job.GetManyByJobID.");
            }

            List<JobElement> themJob = new List<JobElement>();
            foreach (long val in iD)
            {
                // The job id keeps its full long range.
                long jobID = val;
              // Only the job filter is set here, in the first position. All other filters are
              // null, and the last argument is the string "JobElementID", which fills the slot
              // where Search passes its element-id string.
              List<JobElement> objJob = repository.GetJobElementSearch(jobID,null,null,null,null,null,null,null,null,null,"JobElementID");
              // Each job's elements are appended after those of the jobs before it. Given job ids
              // [3, 3], job 3's elements appear twice.
              themJob.AddRange(objJob.ToArray());
            }
            return themJob;
        }
        public List<JobElement> GetJobElementbyJobID(long iD)
        {
            return repository.GetJobElementByJobID(iD);
        }
        public List<JobElement> GetManyJobElementsByManyJobID(string jobIDs, int? flags = null)
        {
            // Null or empty input throws, but a whitespace-only string passes through. The ids go
            // to the repository as one unparsed string, together with the optional flags value.
            if (string.IsNullOrEmpty(jobIDs))
            {
                throw new Exception("You must supply an jobIDs for Job.GetManyJobElementsByJobIDs.");
            }

            return repository.GetManyJobElementByManyJobID(jobIDs, flags);
          
        }
        /// <summary>
        /// Method GetJobElementByJobIDAndLocationID is used to retrieve object(s) from database against provided job id & location id
        /// </summary>
        /// <param name="jobID"></param>
        /// <param name="locationID"></param>
        /// <returns></returns>
        public List<JobElement> GetJobElementByJobIDAndLocationID(long jobID, int locationID)
        {
            // Same search as GetManyByJobID, but with the location filter in the second position
            // and "DisplayOrder" as the last argument.
            return repository.GetJobElementSearch(jobID,locationID,null,null,null,null,null,null,null,null, "DisplayOrder");
        }
        /// <summary>
        /// Method GetAll is used to retrieve all the records from database for JobElement entity
        /// </summary>
        /// <returns></returns>
        public List<JobElement> GetAll()
        {
            return repository.GetAllFromJobElement();
        }


        public List<JobElement> GetPriorityJobElements(int locationID)
        {
            return repository.GetPriorityJobElements(locationID);
        }

        /// <summary>
        /// InsertOne is used to insert a record in the database
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public JobElement InsertOne(JobElement domainObject)
        {
            // Returns the same object that was passed in, not a new read from the database.
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// InsertMany is used to insert a list of record in the database
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public List<JobElement> InsertMany(List<JobElement> domainObject)
        {
            // A null list throws NullReferenceException when the foreach starts. The returned list
            // is new but holds the same object references, in input order.
            List<JobElement> Items = new List<JobElement>();
            foreach (JobElement item in domainObject)
            {
                repository.Add(item);
                Items.Add(item);
            }
            return Items;
        }

        /// <summary>
        /// UpdateOne is used to update a record in the database
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public void UpdateOne(JobElement domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// UpdateMany is used to update a list of records in the database
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public void UpdateMany(List<JobElement> domainObject)
        {
            // Saves each item with a separate repository call, in list order.
            foreach (JobElement item in domainObject)
            {
                repository.Save(item);
            }
        }

        /// <summary>
        /// DeleteOne is used to delete a record in the database
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public void DeleteOne(JobElement domainObject)
        {
            // Only JobElementID is sent to the repository, so the other fields of the object play
            // no part in the delete.
            repository.Remove(domainObject.JobElementID);
        }

        /// <summary>
        /// DeleteMany is used to delete a list of records in the database
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public void DeleteMany(List<JobElement> domainObject)
        {
            foreach (JobElement item in domainObject)
            {
                // Each removal is a separate repository call, made in list order.
                repository.Remove(item.JobElementID);
            }
        }

        /// <summary>
        /// DeleteJobElementsByJobID is used to delete record in the database against provided Job Id
        /// </summary>
        /// <param name="iJobID"></param>
        public void DeleteJobElementsByJobID(long iJobID)
        {
            repository.DeleteJobElementsByJobID(iJobID);
        }

        /// <summary>
        /// The id list is passed on as one unparsed string.
        /// </summary>
        public void DeleteJobElementByJobElementIds(string jobElementIds)
        {
            repository.DeleteJobElementByJobElementIds(jobElementIds);
        }

        /// <summary>
        /// Method JobElementDMXML is used to process xml for each Job Element record
        /// </summary>
        /// <param name="pjobelements"></param>
        /// <param name="elementXML"></param>
        /// <param name="insertedJobElements"></param>
        /// <returns></returns>
        public List<JobElement> JobElementDMXML(List<JobElement> pjobelements,ref string elementXML ,List<int> insertedJobElements = null)
        {
            // Overwritten by each element in the loop, so it ends as the JobID of the last
            // element. With elements from jobs 5, 5 and 7, the final read returns job 7's
            // elements. With an empty list it stays 0, and job 0 is read.
            long pJobID = 0;
            // The root tag is written without a trailing newline. Every tag after it goes through
            // AppendLine, so each gets its own line.
            StringBuilder xmls = new StringBuilder("<JOB>");
            foreach (var obj in pjobelements)
            {
                // if this is a modified job element record.

                bool isOldRecord = false;
                // An element counts as an old record when its JobElementID appears in
                // insertedJobElements. Given [12, 15], element 15 is written as IsOldRecord 1 and
                // element 20 as 0. A null or empty list marks every element 0.
                if (insertedJobElements != null
                    && insertedJobElements.Count > 0
                    && insertedJobElements.Where(t => t == obj.JobElementID).Count() > 0)
                {
                    isOldRecord = true;
                }
                xmls.AppendLine("<Jobelement>");
                xmls.AppendLine("<JobElementID>" + obj.JobElementID.ToString() + "</JobElementID>");
                xmls.AppendLine("<JobID>" + obj.JobID.ToString() + "</JobID>");
                pJobID = obj.JobID;
                xmls.AppendLine("<LocationID>" + obj.LocationID.ToString() + "</LocationID>");
                xmls.AppendLine("<DigestCode>" + obj.DigestCode.ToString() + "</DigestCode>");
                xmls.AppendLine("<AnalysisCode>" + obj.AnalysisCode.ToString() + "</AnalysisCode>");
                xmls.AppendLine("<ElementSymbol>" + obj.ElementSymbol.ToString() + "</ElementSymbol>");

                // Zero or negative element ids are written as the sentinel -1 rather than as the
                // raw value, so 0 becomes <ElementID>-1</ElementID>.
                if (obj.ElementID > 0)
                {
                    xmls.AppendLine("<ElementID>" + obj.ElementID.ToString() + "</ElementID>");
                }
                else
                {
                    xmls.AppendLine("<ElementID>-1</ElementID>");
                }

                // Follows the same rule as ElementID: any UnitID of zero or less is written as -1.
                if (obj.UnitID > 0)
                {
                    xmls.AppendLine("<UnitID>" + obj.UnitID.ToString() + "</UnitID>");
                }
                else
                {
                    xmls.AppendLine("<UnitID>-1</UnitID>");
                }

                // Adding null values here to avoid errors when column contains Null values
                if (obj.EquationID != null)
                {
                    xmls.AppendLine("<EquationID>" + obj.EquationID.Value.ToString() + "</EquationID>");
                }
                else
                {
                    xmls.AppendLine("<EquationID></EquationID>");
                }
                // A null, empty or whitespace-only name is written as an empty element. Any other
                // value is passed through ReplaceSepciaCharacterXML first.
                if (string.IsNullOrWhiteSpace(obj.ElementName))
                {
                    xmls.AppendLine("<ElementName></ElementName>");
                }
                else
                {
                    // Only some free-text fields go through ReplaceSepciaCharacterXML.
                    // The element's symbol and codes are concatenated as they are.
                    xmls.AppendLine("<ElementName>" + Global.ReplaceSepciaCharacterXML(obj.ElementName.ToString()) + "</ElementName>");
                }
                if (string.IsNullOrWhiteSpace(obj.ReportedName))
                {
                    xmls.AppendLine("<ReportedName></ReportedName>");
                }
                else
                {
                    xmls.AppendLine("<ReportedName>" + Global.ReplaceSepciaCharacterXML(obj.ReportedName.ToString()) + "</ReportedName>");
                }
                xmls.AppendLine("<Reported>" + obj.Reported.ToString() + "</Reported>");
                // Unlike most fields, a blank DetectionLimit leaves the tag out entirely instead
                // of writing an empty element. ResultIncrement, SignificantFigure, MinDL and MaxDL
                // behave the same way, so whatever reads this XML must cope with those nodes being
                // missing.
                if (!string.IsNullOrWhiteSpace(obj.DetectionLimit))
                {
                    xmls.AppendLine("<DetectionLimit>" + Global.ReplaceSepciaCharacterXML(obj.DetectionLimit.ToString()) + "</DetectionLimit>");
                }
                if (!string.IsNullOrWhiteSpace(obj.ResultIncrement))
                {
                    xmls.AppendLine("<ResultIncrement>" + Global.ReplaceSepciaCharacterXML(obj.ResultIncrement.ToString()) + "</ResultIncrement>");
                }
                if (obj.SignificantFigure != null)
                {
                    xmls.AppendLine("<SignificantFigure>" + obj.SignificantFigure.ToString() + "</SignificantFigure>");
                }
                if (obj.PrintWorkSheet != null)
                {
                    xmls.AppendLine("<PrintWorkSheet>" + obj.PrintWorkSheet.Value.ToString() + "</PrintWorkSheet>");
                }
                else
                {
                    xmls.AppendLine("<PrintWorkSheet></PrintWorkSheet>");
                }
                if (string.IsNullOrWhiteSpace(obj.WeightColumn))
                {
                    xmls.AppendLine("<WeightColumn></WeightColumn>");
                }
                else
                {

                    xmls.AppendLine("<WeightColumn>" + Global.ReplaceSepciaCharacterXML(obj.WeightColumn.ToString()) + "</WeightColumn>");
                }
                if (obj.AllowNegatives != null)
                {
                    xmls.AppendLine("<AllowNegatives>" + obj.AllowNegatives.Value.ToString() + "</AllowNegatives>");
                }
                else
                {
                    xmls.AppendLine("<AllowNegatives></AllowNegatives>");
                }

                if (obj.ReportOrder != null)
                {
                    xmls.AppendLine("<ReportOrder>" + obj.ReportOrder.Value.ToString() + "</ReportOrder>");
                }
                else
                {
                    xmls.AppendLine("<ReportOrder></ReportOrder>");
                }

                // A missing Flags value is written as 0, not as an empty element, so the XML
                // always carries a number here.
                if (obj.Flags != null)
                {
                    xmls.AppendLine("<Flags>" + obj.Flags.Value.ToString() + "</Flags>");
                }
                else
                {
                    xmls.AppendLine("<Flags>0</Flags>");
                }

                if (obj.LastUpdatedOn != null)
                {
                    // Timestamps use the invariant culture with a 12-hour clock and an AM/PM
                    // marker. A time of 14:05:09 is written as 02:05:09 PM, whatever the server's
                    // culture settings are.
                    xmls.AppendLine("<LastUpdatedOn>" + obj.LastUpdatedOn.GetValueOrDefault().ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }
                else
                {
                    xmls.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                }

                if (string.IsNullOrWhiteSpace(obj.LastUpdatedBy))
                {
                    xmls.AppendLine("<LastUpdatedBy></LastUpdatedBy>");
                }
                else
                {
                    xmls.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(obj.LastUpdatedBy.ToString()) + "</LastUpdatedBy>");
                }

                if (obj.CreatedOn != null)
                {
                    xmls.AppendLine("<CreatedOn>" + obj.CreatedOn.GetValueOrDefault().ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                }
                else
                {
                    // This branch runs only when CreatedOn has no value. Nullable ToString then
                    // returns an empty string, so the result is an empty element, the same as for
                    // the other dates.
                    xmls.AppendLine("<CreatedOn>" + obj.CreatedOn.ToString() + "</CreatedOn>");
                }


                if (string.IsNullOrWhiteSpace(obj.CreatedBy))
                {
                    xmls.AppendLine("<CreatedBy></CreatedBy>");
                }
                else
                {
                    xmls.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(obj.CreatedBy.ToString()) + "</CreatedBy>");
                }

                if (string.IsNullOrWhiteSpace(obj.IsSignedOff.ToString()))
                {
                    xmls.AppendLine("<IsSignedOff></IsSignedOff>");
                }
                else
                {
                    xmls.AppendLine("<IsSignedOff>" + obj.IsSignedOff.ToString() + "</IsSignedOff>");
                }

                if (obj.SignedOn != null)
                {
                    xmls.AppendLine("<SignedOn>" + obj.SignedOn.GetValueOrDefault().ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</SignedOn>");
                }
                else
                {
                    xmls.AppendLine("<SignedOn></SignedOn>");
                }
                if (string.IsNullOrWhiteSpace(obj.SignedBy))
                {
                    xmls.AppendLine("<SignedBy></SignedBy>");
                }
                else
                {
                    xmls.AppendLine("<SignedBy>" + Global.ReplaceSepciaCharacterXML(obj.SignedBy.ToString()) + "</SignedBy>");
                }

                if (obj.CatchWeight != null)
                {
                    // Written with the invariant culture so the decimal separator is always a dot:
                    // 2.5 comes out as "2.5", never "2,5".
                    xmls.AppendLine("<CatchWeight>" + obj.CatchWeight.Value.ToString(CultureInfo.InvariantCulture) + "</CatchWeight>");
                }
                else
                {
                    xmls.AppendLine("<CatchWeight></CatchWeight>");
                }

                if (isOldRecord == true)
                {
                    xmls.AppendLine("<IsOldRecord>1</IsOldRecord>");
                }
                else
                {
                    xmls.AppendLine("<IsOldRecord>0</IsOldRecord>");
                }
                // Equation is passed through ReplaceSepciaCharacterXML when it has content, and is
                // written as an empty element when it is blank.
                if (string.IsNullOrWhiteSpace(obj.Equation))
                {
                    xmls.AppendLine("<Equation></Equation>");
                }
                else
                {
                    xmls.AppendLine("<Equation>" + Global.ReplaceSepciaCharacterXML(obj.Equation) + "</Equation>");
                }
                if (obj.DisplayOrder.HasValue)
                {
                    xmls.AppendLine("<DisplayOrder>" + obj.DisplayOrder.Value.ToString() + "</DisplayOrder>");
                }
                else
                {
                    xmls.AppendLine("<DisplayOrder></DisplayOrder>");
                }
                if (!string.IsNullOrWhiteSpace(obj.MinDL))
                {
                    xmls.AppendLine("<MinDL>" + Global.ReplaceSepciaCharacterXML(obj.MinDL.ToString()) + "</MinDL>");
                }
                if (!string.IsNullOrWhiteSpace(obj.MaxDL))
                {
                    xmls.AppendLine("<MaxDL>" + Global.ReplaceSepciaCharacterXML(obj.MaxDL.ToString()) + "</MaxDL>");
                }
              
                // An unset SchemeID is written as an empty element, not omitted.
                if (obj.SchemeID != null)
                {
                    xmls.AppendLine("<SchemeID>" + obj.SchemeID.ToString() + "</SchemeID>");
                }
                else
                {
                    xmls.AppendLine("<SchemeID></SchemeID>");
                }

                if (obj.SuiteReplicateCount.HasValue)
                {
                    xmls.AppendLine("<SuiteReplicateCount>" + obj.SuiteReplicateCount.ToString() + "</SuiteReplicateCount>");
                }
                else
                {
                    xmls.AppendLine("<SuiteReplicateCount></SuiteReplicateCount>");
                }
                xmls.AppendLine("</Jobelement>");
            }
            xmls.AppendLine("</JOB>");

            // The caller receives exactly the text that is passed to both repository calls below.
            elementXML = xmls.ToString();
              // The same XML goes to two separate calls, delete-and-select first and
              // insert-and-update second. Each is its own repository call, so a failure in the
              // second one does not undo the first.
              repository.JobElementDeleteAndSelectJobElementXML(xmls.ToString());
            repository.JobElementInsertAndUpdateXML(xmls.ToString());



            // Returns a fresh read of the job rather than the objects passed in, so the caller
            // sees what the database holds after both calls.
            return repository.GetJobElementByJobID(pJobID);
        }

        /// <summary>
        /// Method InsertAndUpdateJobElementXML is used to perform insert or update functionality on Job Element records
        /// </summary>
        /// <param name="xml"></param>
        public void InsertAndUpdateJobElementXML(string xml)
        {
            // The caller's XML is passed on unchanged, with none of the escaping that
            // JobElementDMXML applies.
            repository.JobElementInsertAndUpdateXML(xml);
        }

        public void DeleteAndSelectJobElementXML(string xml)
        {
            repository.JobElementDeleteAndSelectJobElementXML(xml);
        }

        /// <summary>
        /// Search method to implement search functionality for a specific DAL entity.
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public List<JobElement> Search(WCFSearchParameter domainObject)
        {
            // Filters are read by fixed position: one long, seven ints and five strings. Shorter
            // arrays throw an index out-of-range exception, and a null parameter throws
            // NullReferenceException.
            Int64? pJobID = domainObject.SearchBigInts[0];
            int? pLocationID = domainObject.SearchInts[0];
            int? pDigestCode = domainObject.SearchInts[1];
            int? pFlags = domainObject.SearchInts[2];
            int? pSearchOperatorString = domainObject.SearchInts[3];
            int? pSearchOperatorStringReported = domainObject.SearchInts[4];
            int? pReportedChanged = domainObject.SearchInts[5];
            int? pSignedOff = domainObject.SearchInts[6];
            string pSymbol = domainObject.SearchStrings[0];
            string pName = domainObject.SearchStrings[1];
            string pReported = domainObject.SearchStrings[2];
            string pReportedName = domainObject.SearchStrings[3];
            string pElementIDs = domainObject.SearchStrings[4];
            // The two text filters go through SearchHelper.StringOp. SearchStrings[2] is paired
            // with the operator code from SearchInts[3], and SearchStrings[3] with the one from
            // SearchInts[4]. The element-id string fills the last slot.
            return repository.GetJobElementSearch(pJobID, pLocationID, pDigestCode, pSymbol,
                pName, SearchHelper.StringOp(pSearchOperatorString, pReported),
                SearchHelper.StringOp(pSearchOperatorStringReported, pReportedName),
                pFlags, pReportedChanged, pSignedOff,pElementIDs);             
        }


    }


}
