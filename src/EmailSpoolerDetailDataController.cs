/*
 * Offers create, read, update, delete, search and bulk operations on email spooler detail records
 * keyed by long IDs, all passed to one repository that a static constructor builds once and every
 * instance shares. Per-item list methods loop and make one repository call each, in input order.
 * The bulk XML path sends a whole list as one string in a single call, and two lookup methods pass
 * caller-built XML straight to the repository. Search unpacks positional WCFSearchParameter slots,
 * two long values among them, into the repository's argument order. The class keeps no state
 * beyond the shared repository.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;
using System.Text;
using System.Globalization;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Uses the big-int controller interface, so single and multi-item lookups take long IDs
    /// instead of int.
    /// </summary>
    public class EmailSpoolerDetailDataController : IDALDataBigIntController<EmailSpoolerDetail>
    {
        #region Properties
        private static EmailSpoolerDetailRepository repository;
        #endregion
        
        #region Constructor
        static EmailSpoolerDetailDataController()
        {
            // Executes once before first use; a failure here leaves the type unusable for the life
            // of the application domain.
            repository = new EmailSpoolerDetailRepository("Oblavan");
        }
        #endregion
        
        #region CRUD
        public EmailSpoolerDetail InsertOne(EmailSpoolerDetail domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }
        
        /// <summary>
        /// Items are added one by one; an exception stops the loop with the earlier items already
        /// passed to Add. The result is a new list of the same objects.
        /// </summary>
        public List<EmailSpoolerDetail> InsertMany(List<EmailSpoolerDetail> domainObject)
        {
            var returnValue = new List<EmailSpoolerDetail>();
            foreach (var item in domainObject)
            {
                repository.Add(item);
                returnValue.Add(item);
            }
            return returnValue;
        }

        #endregion
        
        #region Sprocs
        public List<EmailSpoolerDetail> ProcessManyEmailSpoolerDetailXML(List<EmailSpoolerDetail> items)
        {
            // An empty input produces only the open and close root tags, the first without a
            // trailing line break.
            StringBuilder xmlEmailSpoolerDetails = new StringBuilder("<EmailSpoolerDetails>");
            foreach (var item in items)
            {
                xmlEmailSpoolerDetails.AppendLine("<EmailSpoolerDetail>");
                xmlEmailSpoolerDetails.AppendLine("<EmailSpoolerDetailID>" + item.EmailSpoolerDetailID + "</EmailSpoolerDetailID>");
                // Key and reference fields are concatenated directly, while text fields such as
                // BelongsTo and RecordID go through Global.ReplaceSepciaCharacterXML.
                xmlEmailSpoolerDetails.AppendLine("<EmailSpoolerID>" + item.EmailSpoolerID + "</EmailSpoolerID>");
                xmlEmailSpoolerDetails.AppendLine("<LocationID>" + item.LocationID + "</LocationID>");
                xmlEmailSpoolerDetails.AppendLine("<BelongsTo>" + Global.ReplaceSepciaCharacterXML(item.BelongsTo) + "</BelongsTo>");
                xmlEmailSpoolerDetails.AppendLine("<RecordID>" + Global.ReplaceSepciaCharacterXML(item.RecordID) + "</RecordID>");

                if (item.Flags == null)
                    xmlEmailSpoolerDetails.AppendLine("<Flags></Flags>");
                else
                    xmlEmailSpoolerDetails.AppendLine("<Flags>" + item.Flags + "</Flags>");
                // Active is appended directly, with no empty-element branch.
                xmlEmailSpoolerDetails.AppendLine("<Active>" + item.Active + "</Active>");
                if (item.CreatedOn == null)
                    xmlEmailSpoolerDetails.AppendLine("<CreatedOn></CreatedOn>");
                else
                    xmlEmailSpoolerDetails.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                xmlEmailSpoolerDetails.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                if (item.LastUpdatedOn == null)
                    xmlEmailSpoolerDetails.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                else
                    xmlEmailSpoolerDetails.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                xmlEmailSpoolerDetails.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");

                if (item.ActionRequired == null)
                    xmlEmailSpoolerDetails.AppendLine("<ActionRequired></ActionRequired>");
                else
                    xmlEmailSpoolerDetails.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");



                xmlEmailSpoolerDetails.AppendLine("</EmailSpoolerDetail>");
            }
            xmlEmailSpoolerDetails.AppendLine("</EmailSpoolerDetails>");
            // The whole list goes to the repository in one call.
            return repository.ProcessManyEmailSpoolerDetailXML(xmlEmailSpoolerDetails.ToString());
        }
        #endregion
        public EmailSpoolerDetail GetOne(long iD)
        {
            return repository.GetEmailSpoolerDetailByEmailSpoolerDetailID(iD);
        }

        /// <summary>
        /// Null throws; each long id gets its own lookup in input order, so duplicates are fetched
        /// twice and an empty list returns empty.
        /// </summary>
        public List<EmailSpoolerDetail> GetMany(List<long> iD)
        {
            if (iD == null)
                throw new Exception("You must supply an id for EmailSpoolerDetail.GetMany.");
            
            var returnValue = new List<EmailSpoolerDetail>();
            foreach (var i in iD)
            {
                returnValue.Add(repository.GetEmailSpoolerDetailByEmailSpoolerDetailID(i));
            }
            return returnValue;
        }
        
        public List<EmailSpoolerDetail> GetAll()
        {
            return repository.GetAllFromEmailSpoolerDetail();
        }
        #region Search
        /// <summary>
        /// Needs at least one SearchObjects entry that is null or a bool (anything else throws
        /// InvalidCastException), five SearchInts, three SearchStrings and two SearchBigInts.
        /// </summary>
        public List<EmailSpoolerDetail> Search(WCFSearchParameter domainObject)
        {
            bool? a = (bool?)domainObject.SearchObjects[0];
            int? b = domainObject.SearchInts[0];
            int? c = domainObject.SearchInts[1];
            int? d = domainObject.SearchInts[2];
            int? e = domainObject.SearchInts[3];
            int? f = domainObject.SearchInts[4];
            string g = domainObject.SearchStrings[0];
            string h = domainObject.SearchStrings[1];
            string i = domainObject.SearchStrings[2];
            long? j = domainObject.SearchBigInts[0];
            long? k = domainObject.SearchBigInts[1];
            
            // Both long slots lead the argument list; SearchInts[1] and [2] pair with
            // SearchStrings[0] and [1] through SearchHelper.StringOp, and SearchStrings[2] goes
            // last. The call order, not the read order, fixes which parameter each slot fills.
            return repository.GetEmailSpoolerDetailSearch(
                j,
                k,
                b,
                SearchHelper.StringOp(c, g),
                SearchHelper.StringOp(d, h),
                a,
                e,
                f,
                i
                );
        }
        #endregion
        #region GetManyByField
        /// <summary>
        /// Forwards both strings unchanged, with no check on either here.
        /// </summary>
        public List<EmailSpoolerDetail> GetManyEmailSpoolerDetailByBelongsToAndRecordIDs(string belongsTo, string xmlFields)
        {
            return repository.GetManyEmailSpoolerDetailByBelongsToAndRecordIDs(belongsTo, xmlFields);
        }
        #endregion
        #region GetManyByIDs
        /// <summary>
        /// Rejects a null or empty XML string before any repository call. The enum argument is sent
        /// as the text of its ToString, which for a defined member is the member's name.
        /// </summary>
        public List<EmailSpoolerDetail> GetManyByIDs(string strXMLIDs, EmailSpoolerDetailGetMany FieldName)
        {
            if (string.IsNullOrEmpty(strXMLIDs))
                throw new Exception("You must supply an XML containing job ids for JobToProduct.GetManyByIDS.");
            return repository.GetManyEmailSpoolerDetailByIDs(strXMLIDs, FieldName.ToString());
        }
        #endregion
        
        public void UpdateOne(EmailSpoolerDetail domainObject)
        {
            repository.Save(domainObject);
        }
        
        public void UpdateMany(List<EmailSpoolerDetail> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Save(item);
            }
        }
        
        /// <summary>
        /// Only the ID reaches the repository.
        /// </summary>
        public void DeleteOne(EmailSpoolerDetail domainObject)
        {
            repository.Remove(domainObject.EmailSpoolerDetailID);
        }
        
        /// <summary>
        /// One Remove per item in list order; a failure leaves the earlier deletions in place.
        /// </summary>
        public void DeleteMany(List<EmailSpoolerDetail> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Remove(item.EmailSpoolerDetailID);
            }
        }
    }
}
