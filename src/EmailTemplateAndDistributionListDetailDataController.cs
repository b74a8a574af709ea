using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Passes every call to one shared repository. The XML batch methods build a document whose
    /// element names and order must match what the repository's batch routine reads.
    /// </summary>
    public class EmailTemplateAndDistributionListDetailDataController : IDALDataController<EmailTemplateAndDistributionListDetail>
    {
        #region Members
        /// <summary>
        /// Static, so every instance of this controller shares one repository for the life of the
        /// process, created from the name "Oblavan".
        /// </summary>
        private static EmailTemplateAndDistributionListDetailRepository repository = new EmailTemplateAndDistributionListDetailRepository("Oblavan");
        #endregion

        #region Public Methods

        #region GetOne
        /// <summary>
        /// Will return a single EmailTemplateAndDistributionListDetail object from the database.
        /// Just pass in the primary key as an int to get the EmailTemplateAndDistributionListDetail.
        /// </summary>
        /// <param name="iD">The ID (int) for the EmailTemplateAndDistributionListDetail.</param>
        /// <returns>EmailTemplateAndDistributionListDetail object.</returns>
        public EmailTemplateAndDistributionListDetail GetOne(int iD)
        {
            return repository.GetEmailTemplateAndDistributionListDetailByEmailTemplateAndDistributionListDetailID(iD);
        }
        #endregion

        #region GetMany
        /// <summary>
        /// Will return a List of EmailTemplateAndDistributionListDetail objects from the database.
        /// Pass in a List of integers containing EmailTemplateAndDistributionListDetail IDs.
        /// </summary>
        /// <param name="iD">The ID (List of int) for the list of objects we want to get from the database.</param>
        /// <returns>List of EmailTemplateAndDistributionListDetail objects.</returns>
        public List<EmailTemplateAndDistributionListDetail> GetMany(List<int> iD)
        {
            // Only a null list is rejected. An empty list returns an empty result, and duplicate
            // IDs are fetched once each, in the order given.
            if (iD == null)
            {
                throw new Exception("You must supply an id for EmailTemplateAndDistributionListDetail.GetMany.");
            }
            else
            {
                List<EmailTemplateAndDistributionListDetail> all = new List<EmailTemplateAndDistributionListDetail>();
                foreach (int i in iD)
                {
                    // Each ID is a separate repository call, so a list of n IDs costs n round
                    // trips. Whatever the repository returns for a missing ID is added to the list
                    // as is.
                    all.Add(repository.GetEmailTemplateAndDistributionListDetailByEmailTemplateAndDistributionListDetailID(i));
                }
                return all;
            }
        }
        #endregion
        #region GetAll
        /// <summary>
        /// Will return a List of EmailTemplateAndDistributionListDetail objects for all EmailTemplateAndDistributionListDetail in the database.
        /// Just call .GetAll - No ranges or anything to pass in - be careful.
        /// </summary>
        /// <returns>List of all EmailTemplateAndDistributionListDetail objects from the database.</returns>
        public List<EmailTemplateAndDistributionListDetail> GetAll()
        {
            return repository.GetAllFromEmailTemplateAndDistributionListDetail();
        }
        #endregion

        #region InsertOne
        /// <summary>
        /// Will insert a single EmailTemplateAndDistributionListDetail object into the database.
        /// This will also update the Primary Key on the EmailTemplateAndDistributionListDetail.
        /// </summary>
        /// <param name="domainObject">The EmailTemplateAndDistributionListDetail to create in the database.</param>
        /// <returns>EmailTemplateAndDistributionListDetail object - with new ID.</returns>
        public EmailTemplateAndDistributionListDetail InsertOne(EmailTemplateAndDistributionListDetail domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }
        #endregion
        #region InsertMany
        /// <summary>
        /// Will insert many EmailTemplateAndDistributionListDetail objects into the database.
        /// This will also update the Primary Key on the EmailTemplateAndDistributionListDetail.
        /// </summary>
        /// <param name="domainObject">The list of EmailTemplateAndDistributionListDetail to create in the database.</param>
        /// <returns>List of EmailTemplateAndDistributionListDetail objects - with new ID's.</returns>
        public List<EmailTemplateAndDistributionListDetail> InsertMany(List<EmailTemplateAndDistributionListDetail> domainObject)
        {
            // Items are added one at a time with no shared transaction here. If an add throws
            // partway, the earlier items stay inserted and the exception propagates.
            List<EmailTemplateAndDistributionListDetail> objects = new List<EmailTemplateAndDistributionListDetail>();
            foreach (EmailTemplateAndDistributionListDetail emailTemplateAndDistributionListDetail in domainObject)
            {
                repository.Add(emailTemplateAndDistributionListDetail);
                // The returned list holds the same instances that were passed in, so any key the
                // repository sets on them is visible through either list.
                objects.Add(emailTemplateAndDistributionListDetail);
            }
            return objects;
        }
        #endregion

        #region UpdateOne
        /// <summary>
        /// Will update a single EmailTemplateAndDistributionListDetail in the database.
        /// </summary>
        /// <param name="domainObject">The EmailTemplateAndDistributionListDetail to update in the database.</param>
        public void UpdateOne(EmailTemplateAndDistributionListDetail domainObject)
        {
            repository.Save(domainObject);
        }
        #endregion
        #region UpdateMany
        /// <summary>
        /// Will update many EmailTemplateAndDistributionListDetail objects in the database.
        /// </summary>
        /// <param name="domainObject">The list of EmailTemplateAndDistributionListDetail objects to update in the database.</param>
        public void UpdateMany(List<EmailTemplateAndDistributionListDetail> domainObject)
        {
            // Each save is independent. A failure stops the loop and leaves the earlier saves in
            // place.
            foreach (EmailTemplateAndDistributionListDetail emailTemplateAndDistributionListDetail in domainObject)
            {
                repository.Save(emailTemplateAndDistributionListDetail);
            }
        }
        #endregion

        #region DeleteOne
        /// <summary>
        /// Will delete a single EmailTemplateAndDistributionListDetail from the database.
        /// </summary>
        /// <param name="domainObject">The EmailTemplateAndDistributionListDetail object to remove from the database.</param>
        public void DeleteOne(EmailTemplateAndDistributionListDetail domainObject)
        {
            // Only the primary key is sent, so other field values on the object play no part in
            // the delete.
            repository.Remove(domainObject.EmailTemplateAndDistributionListDetailID);
        }

        /// <summary>
        /// Removes entries by the pair of owner type and record ID rather than by primary key, so
        /// one call can affect several rows.
        /// </summary>
        public void DeleteByBelongToAndRecordID(string belongsTo, string recordId)
        {
            repository.RemoveByBelongToAndRecordID(belongsTo, recordId);
        }
        #endregion
        #region DeleteMany
        /// <summary>
        /// Will delete many EmailTemplateAndDistributionListDetail objects from the database.
        /// </summary>
        /// <param name="domainObject">The list of EmailTemplateAndDistributionListDetail objects to remove from the database.</param>
        public void DeleteMany(List<EmailTemplateAndDistributionListDetail> domainObject)
        {
            // Deletes are independent, one by one. A failure stops the loop, leaving earlier
            // removals done.
            foreach (EmailTemplateAndDistributionListDetail emailTemplateAndDistributionListDetail in domainObject)
            {
                repository.Remove(emailTemplateAndDistributionListDetail.EmailTemplateAndDistributionListDetailID);
            }
        }
        #endregion

        #region ProcessManyEmailTemplateAndDistributionListDetailXML
        public List<EmailTemplateAndDistributionListDetail> ProcessManyEmailTemplateAndDistributionListDetailXML(List<EmailTemplateAndDistributionListDetail> items)
        {
            StringBuilder xml = new StringBuilder();
            // Append, not AppendLine, so the root tag has no trailing newline, while every later
            // element ends with one. The whitespace between elements does not change the element
            // content.
            xml.Append("<EmailTemplateAndDistributionListDetails>");
            foreach (EmailTemplateAndDistributionListDetail item in items)
            {
                xml.AppendLine("<EmailTemplateAndDistributionListDetail>");
                xml.AppendLine("<EmailTemplateAndDistributionListDetailID>" + item.EmailTemplateAndDistributionListDetailID.ToString() + "</EmailTemplateAndDistributionListDetailID>" );
				xml.AppendLine("<BelongsTo>" + Global.ReplaceSepciaCharacterXML(item.BelongsTo) + "</BelongsTo>" );
				xml.AppendLine("<RecordID>" + Global.ReplaceSepciaCharacterXML(item.RecordID) + "</RecordID>" );
				xml.AppendLine("<DetailType>" + Global.ReplaceSepciaCharacterXML(item.DetailType) + "</DetailType>" );
				xml.AppendLine("<Value>" + Global.ReplaceSepciaCharacterXML(item.Value) + "</Value>" );
				// A null value is sent as an empty element, so the reader must treat an empty
				// Flags as null rather than zero.
				if (!item.Flags.HasValue)
				{
					xml.AppendLine("<Flags></Flags>");
				}
				else
				{
					xml.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>" );
				}
				if (!item.CreatedOn.HasValue)
				{
					xml.AppendLine("<CreatedOn></CreatedOn>");
				}
				else
				{
					// The format is a 12-hour clock with an AM/PM designator, for example
					// 2024-03-05 02:07:09 PM. The designator uses the invariant culture, so the
					// parser on the other side must accept the same text.
					xml.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>" );
				}
				xml.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>" );
				if (!item.LastUpdatedOn.HasValue)
				{
					xml.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
				}
				else
				{
					xml.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>" );
				}
				xml.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>" );
				if (string.IsNullOrEmpty(item.ActionRequired))
				{
					xml.AppendLine("<ActionRequired></ActionRequired>");
				}
				else
				{
					// ActionRequired is written with the same special-character replacement used for
					// the other strings.
					xml.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
				}
				xml.AppendLine("</EmailTemplateAndDistributionListDetail>");
            }
            xml.AppendLine("</EmailTemplateAndDistributionListDetails>");
            // The whole batch goes to the repository in one call, and its result is returned as
            // the method's result.
            return repository.ProcessManyEmailTemplateAndDistributionListDetailXML(xml.ToString());
        }
        #endregion
        #region Search
        public List<EmailTemplateAndDistributionListDetail> Search(WCFSearchParameter domainObject)
        {
            // The positions in SearchInts and SearchStrings are a fixed contract with the caller.
            // Reordering or inserting an index here silently shifts every later filter. Each array
            // needs at least 8 and 5 entries, or an IndexOutOfRangeException is thrown.
            int? emailTemplateAndDistributionListDetailID = domainObject.SearchInts[0];
            int? emailTemplateAndDistributionListDetailIDMatchType = domainObject.SearchInts[1];
            int? belongsToMatchType = domainObject.SearchInts[2];
            int? recordIDMatchType = domainObject.SearchInts[3];
            int? detailTypeMatchType = domainObject.SearchInts[4];
            int? valueMatchType = domainObject.SearchInts[5];
            int? flags = domainObject.SearchInts[6];
            int? flagsMatchType = domainObject.SearchInts[7];
            string belongsTo = domainObject.SearchStrings[0];
            string recordID = domainObject.SearchStrings[1];
            string detailType = domainObject.SearchStrings[2];
            string value = domainObject.SearchStrings[3];
            string lastUpdatedBy = domainObject.SearchStrings[4];

            // Each string filter is combined with its match type by SearchHelper.StringOp before
            // it is passed on. The ID and Flags match types go through as raw values, and
            // lastUpdatedBy is passed without a match type.
            return repository.GetEmailTemplateAndDistributionListDetailSearch(emailTemplateAndDistributionListDetailID, SearchHelper.StringOp(belongsToMatchType, belongsTo), SearchHelper.StringOp(recordIDMatchType, recordID), SearchHelper.StringOp(detailTypeMatchType, detailType), SearchHelper.StringOp(valueMatchType, value), emailTemplateAndDistributionListDetailIDMatchType, flags, flagsMatchType, lastUpdatedBy);
        }
        #endregion

        #endregion
    }
}
