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
    /// Same pattern as the other data controllers: a thin pass-through to a static repository, plus
    /// an XML batch builder and an index-based search.
    /// </summary>
    public class EmailTemplateDataController : IDALDataController<EmailTemplate>
    {
        #region Members
        /// <summary>
        /// Static and shared by all instances, built once from the name "Oblavan".
        /// </summary>
        private static EmailTemplateRepository repository = new EmailTemplateRepository("Oblavan");
        #endregion

        #region Public Methods

        #region GetOne
        /// <summary>
        /// Will return a single EmailTemplate object from the database.
        /// Just pass in the primary key as an int to get the EmailTemplate.
        /// </summary>
        /// <param name="iD">The ID (int) for the EmailTemplate.</param>
        /// <returns>EmailTemplate object.</returns>
        public EmailTemplate GetOne(int iD)
        {
            return repository.GetEmailTemplateByEmailTemplateID(iD);
        }
        #endregion

        #region GetMany
        /// <summary>
        /// Will return a List of EmailTemplate objects from the database.
        /// Pass in a List of integers containing EmailTemplate IDs.
        /// </summary>
        /// <param name="iD">The ID (List of int) for the list of objects we want to get from the database.</param>
        /// <returns>List of EmailTemplate objects.</returns>
        public List<EmailTemplate> GetMany(List<int> iD)
        {
            // Only null throws. An empty list yields an empty result, and each ID costs one
            // repository call.
            if (iD == null)
            {
                throw new Exception("You must supply an id for EmailTemplate.GetMany.");
            }
            else
            {
                List<EmailTemplate> all = new List<EmailTemplate>();
                foreach (int i in iD)
                {
                    all.Add(repository.GetEmailTemplateByEmailTemplateID(i));
                }
                return all;
            }
        }
        #endregion
        #region GetAll
        /// <summary>
        /// Will return a List of EmailTemplate objects for all EmailTemplate in the database.
        /// Just call .GetAll - No ranges or anything to pass in - be careful.
        /// </summary>
        /// <returns>List of all EmailTemplate objects from the database.</returns>
        public List<EmailTemplate> GetAll()
        {
            return repository.GetAllFromEmailTemplate();
        }
        #endregion

        #region InsertOne
        /// <summary>
        /// Will insert a single EmailTemplate object into the database.
        /// This will also update the Primary Key on the EmailTemplate.
        /// </summary>
        /// <param name="domainObject">The EmailTemplate to create in the database.</param>
        /// <returns>EmailTemplate object - with new ID.</returns>
        public EmailTemplate InsertOne(EmailTemplate domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }
        #endregion
        #region InsertMany
        /// <summary>
        /// Will insert many EmailTemplate objects into the database.
        /// This will also update the Primary Key on the EmailTemplate.
        /// </summary>
        /// <param name="domainObject">The list of EmailTemplate to create in the database.</param>
        /// <returns>List of EmailTemplate objects - with new ID's.</returns>
        public List<EmailTemplate> InsertMany(List<EmailTemplate> domainObject)
        {
            List<EmailTemplate> objects = new List<EmailTemplate>();
            // No shared transaction at this level. A failure partway through leaves the earlier
            // inserts committed and stops the loop.
            foreach (EmailTemplate emailTemplate in domainObject)
            {
                repository.Add(emailTemplate);
                objects.Add(emailTemplate);
            }
            return objects;
        }
        #endregion

        #region UpdateOne
        /// <summary>
        /// Will update a single EmailTemplate in the database.
        /// </summary>
        /// <param name="domainObject">The EmailTemplate to update in the database.</param>
        public void UpdateOne(EmailTemplate domainObject)
        {
            repository.Save(domainObject);
        }
        #endregion
        #region UpdateMany
        /// <summary>
        /// Will update many EmailTemplate objects in the database.
        /// </summary>
        /// <param name="domainObject">The list of EmailTemplate objects to update in the database.</param>
        public void UpdateMany(List<EmailTemplate> domainObject)
        {
            // Each save is independent, and the first failure ends the loop.
            foreach (EmailTemplate emailTemplate in domainObject)
            {
                repository.Save(emailTemplate);
            }
        }
        #endregion

        #region DeleteOne
        /// <summary>
        /// Will delete a single EmailTemplate from the database.
        /// </summary>
        /// <param name="domainObject">The EmailTemplate object to remove from the database.</param>
        public void DeleteOne(EmailTemplate domainObject)
        {
            repository.Remove(domainObject.EmailTemplateID);
        }
        #endregion
        #region DeleteMany
        /// <summary>
        /// Will delete many EmailTemplate objects from the database.
        /// </summary>
        /// <param name="domainObject">The list of EmailTemplate objects to remove from the database.</param>
        public void DeleteMany(List<EmailTemplate> domainObject)
        {
            // Only the key is used for the delete. The deletes are sequential, and an exception
            // leaves the earlier ones done.
            foreach (EmailTemplate emailTemplate in domainObject)
            {
                repository.Remove(emailTemplate.EmailTemplateID);
            }
        }
        #endregion

        #region ProcessManyEmailTemplateXML
        public List<EmailTemplate> ProcessManyEmailTemplateXML(List<EmailTemplate> items)
        {
            StringBuilder xml = new StringBuilder();
            // The root tag is appended without a newline. The child elements follow in the fixed
            // order that the repository's batch routine expects.
            xml.Append("<EmailTemplates>");
            foreach (EmailTemplate item in items)
            {
                xml.AppendLine("<EmailTemplate>");
                xml.AppendLine("<EmailTemplateID>" + item.EmailTemplateID.ToString() + "</EmailTemplateID>" );
				xml.AppendLine("<TemplateName>" + Global.ReplaceSepciaCharacterXML(item.TemplateName) + "</TemplateName>" );
				xml.AppendLine("<TemplateDescription>" + Global.ReplaceSepciaCharacterXML(item.TemplateDescription) + "</TemplateDescription>" );
				// Each nullable ID is written as an empty element when null, which the reader has
				// to map back to null rather than zero.
				if (!item.DivisionID.HasValue)
				{
					xml.AppendLine("<DivisionID></DivisionID>");
				}
				else
				{
					xml.AppendLine("<DivisionID>" + item.DivisionID.Value.ToString() + "</DivisionID>" );
				}
				if (!item.LocationID.HasValue)
				{
					xml.AppendLine("<LocationID></LocationID>");
				}
				else
				{
					xml.AppendLine("<LocationID>" + item.LocationID.Value.ToString() + "</LocationID>" );
				}
				if (!item.ClientID.HasValue)
				{
					xml.AppendLine("<ClientID></ClientID>");
				}
				else
				{
					xml.AppendLine("<ClientID>" + item.ClientID.Value.ToString() + "</ClientID>" );
				}
				if (!item.ProductID.HasValue)
				{
					xml.AppendLine("<ProductID></ProductID>");
				}
				else
				{
					xml.AppendLine("<ProductID>" + item.ProductID.Value.ToString() + "</ProductID>" );
				}
				if (!item.GradeID.HasValue)
				{
					xml.AppendLine("<GradeID></GradeID>");
				}
				else
				{
					xml.AppendLine("<GradeID>" + item.GradeID.Value.ToString() + "</GradeID>" );
				}
				if (!item.LayoutID.HasValue)
				{
					xml.AppendLine("<LayoutID></LayoutID>");
				}
				else
				{
					xml.AppendLine("<LayoutID>" + item.LayoutID.Value.ToString() + "</LayoutID>" );
				}
				xml.AppendLine("<Subject>" + Global.ReplaceSepciaCharacterXML(item.Subject) + "</Subject>" );
				// Subject and Body are escaped, so markup in a template body arrives as text, not
				// as nested XML.
				xml.AppendLine("<Body>" + Global.ReplaceSepciaCharacterXML(item.Body) + "</Body>" );
				if (!item.Active.HasValue)
				{
					xml.AppendLine("<Active></Active>");
				}
				else
				{
					// A bool's ToString gives "True" or "False", so the reader must accept that
					// capitalisation.
					xml.AppendLine("<Active>" + item.Active.Value.ToString() + "</Active>" );
				}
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
					// A 12-hour format with the invariant AM/PM designator, for example
					// 2024-03-05 02:07:09 PM.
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
					// Like the other strings, ActionRequired is passed through the
					// special-character replacement.
					xml.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
				}
				xml.AppendLine("</EmailTemplate>");
            }
            xml.AppendLine("</EmailTemplates>");
            return repository.ProcessManyEmailTemplateXML(xml.ToString());
        }
        #endregion
        #region Search
        public List<EmailTemplate> Search(WCFSearchParameter domainObject)
        {
            // SearchObjects must be an object array whose first element is a bool or null. Any
            // other type makes the cast throw.
            bool? active = (bool?)domainObject.SearchObjects[0];
            // Fixed positional contract: SearchInts needs 13 entries and SearchStrings needs 4.
            // Index 7 is the ID match type, and 11 and 12 are Flags and its match type.
            int? emailTemplateID = domainObject.SearchInts[0];
            int? divisionID = domainObject.SearchInts[1];
            int? locationID = domainObject.SearchInts[2];
            int? clientID = domainObject.SearchInts[3];
            int? productID = domainObject.SearchInts[4];
            int? gradeID = domainObject.SearchInts[5];
            int? layoutID = domainObject.SearchInts[6];
            int? emailTemplateIDMatchType = domainObject.SearchInts[7];
            int? templateNameMatchType = domainObject.SearchInts[8];
            int? templateDescriptionMatchType = domainObject.SearchInts[9];
            int? subjectMatchType = domainObject.SearchInts[10];
            int? flags = domainObject.SearchInts[11];
            int? flagsMatchType = domainObject.SearchInts[12];
            string templateName = domainObject.SearchStrings[0];
            string templateDescription = domainObject.SearchStrings[1];
            string subject = domainObject.SearchStrings[2];
            string lastUpdatedBy = domainObject.SearchStrings[3];

            // divisionID is narrowed to short. In the default unchecked context, a value outside
            // the range of short wraps, for example 40000 becomes -25536.
            return repository.GetEmailTemplateSearch(emailTemplateID, SearchHelper.StringOp(templateNameMatchType, templateName), SearchHelper.StringOp(templateDescriptionMatchType, templateDescription), (short?)divisionID, locationID, clientID, productID, gradeID, layoutID, SearchHelper.StringOp(subjectMatchType, subject), active, emailTemplateIDMatchType, flags, flagsMatchType, lastUpdatedBy);
        }
        #endregion
        #region Search Methods

        /// <summary>
        /// The location IDs arrive as a single JSON string and are passed on unparsed. Its format
        /// is whatever the repository expects.
        /// </summary>
        public List<EmailTemplate> SearchReportingTemplateByDivisionIdAndLocationIds(short divisionId, string locationIdsInJson)
        {
            return repository.SearchReportingTemplateByDivisionIdAndLocationIds(divisionId, locationIdsInJson);
        }


        #endregion

        #endregion
    }
}
