/*
 * Reads, writes and searches audit detail records by forwarding each call to one static
 * AuditDetailRepository that every instance shares. Single-record methods pass straight through.
 * The list methods loop and make one repository call per item, in input order. InsertManyXML
 * instead serialises a whole batch into one XML string for a single repository call. Search
 * unpacks positional slots of a WCFSearchParameter, and GetAuditDetailByJobID builds such a
 * parameter itself so it can reuse Search.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Data.Common;
using System.Text;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class AuditDetailDataController : IDALDataBigIntController<AuditDetail>
    {
        /// <summary>
        /// Static, so all instances share it; it is assigned only in the static constructor.
        /// </summary>
        private static AuditDetailRepository repository;

        /// <summary>
        /// Runs once, before the first instance is created or a static member is used. If the
        /// repository constructor throws, the runtime wraps the error in a
        /// TypeInitializationException and the type stays unusable in that application domain.
        /// </summary>
        static AuditDetailDataController()
        {
            repository = new AuditDetailRepository("Oblavan");
        }

        public AuditDetail GetOne(long iD)
        {
            return repository.GetAuditDetailByAuditDetailID(iD);
        }
        public AuditDetail GetOneByAuditIDAndByAuditTypeID(long iD, int auditTypeID)
        {
            return repository.GetAuditDetailByAuditIDAndByAuditTypeID(iD, auditTypeID);
        }
        /// <summary>
        /// Looks up each id separately, so the result has one entry per input id in the same order,
        /// duplicates included. An empty list returns an empty list without touching the
        /// repository; only a null list throws.
        /// </summary>
        public List<AuditDetail> GetMany(List<long> iD)
        {
            if (iD != null)
            {
                List<AuditDetail> orders = new List<AuditDetail>();
                foreach (long id in iD)
                {
                    // The id is passed on at its full 64-bit width.
                    long ID = id;
                    orders.Add(repository.GetAuditDetailByAuditDetailID(ID));
                }
                return orders;
            }
            else
            {
                throw (new Exception(String.Format("You must supply an id for {0}.GetMany.", "AuditDetail")));
            }
        }

        public List<AuditDetail> GetAll()
        {
            return repository.GetAllFromAuditDetail();
        }

        /// <summary>
        /// Returns the very object that was passed to Add, not a copy.
        /// </summary>
        public AuditDetail InsertOne(AuditDetail domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }
        /// <summary>
        /// A one-argument call binds to the overload above, because C# prefers the candidate that
        /// needs no default values. This overload runs only when a transaction, or an explicit
        /// null, is passed as the second argument.
        /// </summary>
        public AuditDetail InsertOne(AuditDetail domainObject, DbTransaction dbTransaction = null)
        {
            repository.Add(domainObject, dbTransaction);
            return domainObject;
        }

        /// <summary>
        /// Adds items one at a time and returns a new list holding the same references in input
        /// order; an empty input makes no repository calls.
        /// </summary>
        public List<AuditDetail> InsertMany(List<AuditDetail> domainObject)
        {
            List<AuditDetail> auditDetails = new List<AuditDetail>();
            foreach (AuditDetail domain in domainObject)
            {
                repository.Add(domain);
                auditDetails.Add(domain);
            }
            return auditDetails;
        }

        public void UpdateOne(AuditDetail domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<AuditDetail> domainObject)
        {
            foreach (AuditDetail details in domainObject)
            {
                repository.Save(details);
            }
        }

        /// <summary>
        /// Only AuditDetailID is read from the object, so a stub carrying just the key is enough.
        /// </summary>
        public void DeleteOne(AuditDetail domainObject)
        {
            repository.Remove(domainObject.AuditDetailID);
        }

        public void DeleteMany(List<AuditDetail> domainObject)
        {
            foreach (AuditDetail details in domainObject)
            {
                repository.Remove(details.AuditDetailID);
            }
        }

        /// <summary>
        /// Builds one XML document with a JOB root and one AuditDetail element per item, then sends
        /// the whole string in a single repository call instead of one Add per item. Inside each
        /// AuditDetail the elements run AuditID, Description, AuditTypeID, CreatedOn, CreatedBy,
        /// EventType, EventID.
        /// </summary>
        public void InsertManyXML(List<AuditDetail> domainObject)
        {
            try
            {
                // The root tag goes to the constructor rather than AppendLine, so no line break
                // follows it, while every later element ends its own line.
                StringBuilder strXML = new StringBuilder("<JOB>");

                foreach (AuditDetail details in domainObject)
                {
                    strXML.AppendLine("<AuditDetail>");

                    strXML.AppendLine("<AuditID>" + details.AuditID.ToString() + "</AuditID>");

                    // Null, empty or whitespace-only descriptions become an empty element; other
                    // values pass through Global.ReplaceSepciaCharacterXML before insertion, as
                    // CreatedBy does below.
                    if (string.IsNullOrWhiteSpace(details.Description))
                        strXML.AppendLine("<Description></Description>");
                    else
                        strXML.AppendLine("<Description>" + Global.ReplaceSepciaCharacterXML(details.Description.ToString()) + "</Description>");

                    strXML.AppendLine("<AuditTypeID>" + details.AuditTypeID.ToString() + "</AuditTypeID>");

                    // For a nullable DateTime, ToString gives an empty string when there is no
                    // value, so a missing CreatedOn falls to the empty element in the outer else.
                    if (details.CreatedOn.ToString() != "")
                    {
                        // The "hh ... tt" pattern is a 12-hour clock with an AM/PM marker in the
                        // invariant culture, so whoever reads the XML must parse that form; 14:05 is
                        // written as "02:05:00 PM".
                        if (!string.IsNullOrWhiteSpace(details.CreatedOn.ToString()))
                            strXML.AppendLine("<CreatedOn>" + details.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                        else
                            strXML.AppendLine("<CreatedOn></CreatedOn>");
                    }
                    else
                    {
                        strXML.AppendLine("<CreatedOn></CreatedOn>");
                    }

                    if (string.IsNullOrWhiteSpace(details.CreatedBy))
                        strXML.AppendLine("<CreatedBy></CreatedBy>");
                    else
                        strXML.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(details.CreatedBy.ToString()) + "</CreatedBy>");

                    if (string.IsNullOrWhiteSpace(details.EventType))
                        strXML.AppendLine("<EventType></EventType>");
                    else
                        strXML.AppendLine("<EventType>" + details.EventType.ToString() + "</EventType>");

                    // A null EventID writes no element at all rather than an empty one, so readers
                    // of this XML must treat EventID as optional.
                    if (details.EventID != null)
                        strXML.AppendLine("<EventID>" + details.EventID.ToString() + "</EventID>");

                    strXML.AppendLine("</AuditDetail>");
                }
                strXML.AppendLine("</JOB>");
                repository.InsertAuditDetailXML(strXML.ToString());
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }

        /// <summary>
        /// Reads fixed slots, so SearchBigInts needs at least 3 entries, SearchInts at least 8 and
        /// SearchStrings at least 6, or indexing throws. Values reach GetAuditDetailSearch in that
        /// method's own order, not array order; for example, jobID from SearchBigInts[0] goes
        /// third.
        /// </summary>
        public List<AuditDetail> Search(WCFSearchParameter domainObject)
        {
            long? jobID = domainObject.SearchBigInts[0];
            long? searchBigInt1 = domainObject.SearchBigInts[1];
            long? searchBigInt2 = domainObject.SearchBigInts[2];
            int? auditTypeID = domainObject.SearchInts[0]; // AuditTypeID
            int? searchInt1 = domainObject.SearchInts[1];
            int? op0 = domainObject.SearchInts[2]; // Op [0, GreaterThan, GreaterThanEqual, LessThan, LessThanEqual]
            int? op1 = domainObject.SearchInts[3]; // Op [0, GreaterThan, GreaterThanEqual, LessThan, LessThanEqual]
            int? op2 = domainObject.SearchInts[4]; // Op [0, GreaterThan, GreaterThanEqual, LessThan, LessThanEqual]
            int? searchInt5 = domainObject.SearchInts[5];
            int? searchInt6 = domainObject.SearchInts[6];
            int? op3 = domainObject.SearchInts[7]; // Op [0, GreaterThan, GreaterThanEqual, LessThan, LessThanEqual]
            string description = domainObject.SearchStrings[0]; // Description
            string createdBy = domainObject.SearchStrings[1]; // CreatedBy
            string eventType = domainObject.SearchStrings[2]; // EventType
            string searchString3 = domainObject.SearchStrings[3];
            string belongsTo = domainObject.SearchStrings[4];
            string searchString5 = domainObject.SearchStrings[5];
            // Description, CreatedBy, EventType and SearchStrings[5] are each combined with their
            // operator slot through SearchHelper.StringOp, while searchString3 and belongsTo pass
            // unchanged.
            List<AuditDetail> orerByAuditDetails = repository.GetAuditDetailSearch(
                     auditTypeID
                   , SearchHelper.StringOp(op0, description)
                   , jobID
                   , searchInt1
                   , SearchHelper.StringOp(op1, createdBy)
                   , searchBigInt1
                   , SearchHelper.StringOp(op2, eventType)
                   , searchInt5
                   , searchInt6
                   , searchString3
                   , belongsTo
                   , SearchHelper.StringOp(op3, searchString5)
                   , searchBigInt2
                );
            return orerByAuditDetails;
        }

        /// <summary>
        /// Builds arrays of exactly the minimum lengths Search reads, fills only jobID, auditTypeID
        /// and belongsTo, and leaves every operator slot null. For example, jobID 42 and
        /// auditTypeID 3 give SearchBigInts {42, null, null} and SearchInts[0] = 3, with belongsTo
        /// null unless supplied.
        /// </summary>
        public List<AuditDetail> GetAuditDetailByJobID(long jobID, int auditTypeID, string belongsTo = null)
        {
            WCFSearchParameter itemSearch = new WCFSearchParameter()
            {
                SearchBigInts = new long?[] { jobID, null, null, },
                SearchInts = new int?[] { auditTypeID, null, null, null, null, null, null, null, },
                SearchStrings = new string[] { null, null, null, null, belongsTo, null, },
            };
            return this.Search(itemSearch);
        }

        /// <summary>
        /// xmlFields, searchField and extraParameter reach the repository unchanged, with
        /// extraParameter defaulting to an empty string.
        /// </summary>
        public List<AuditDetail> GetManyAuditDetailsByField(string xmlFields, string searchField, string extraParameter = "")
        {
            return repository.GetManyAuditDetailsByField(xmlFields, searchField, extraParameter);
        }
    }
}
