/*
 * Forwards EmailTemplate lookups, searches and XML batches to the generic repository. It also adds
 * one method that joins a base lookup by a JSON list of location ids to an in-memory division
 * filter.
 */
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class EmailTemplateRepository : Repository<EmailTemplate>
    {
        public EmailTemplateRepository(string databaseName) : base(databaseName, "EmailTemplateID")
        {
        }

        public List<EmailTemplate> GetAllFromEmailTemplate()
        {
            return GetAll();
        }

        public EmailTemplate GetEmailTemplateByEmailTemplateID(int emailTemplateID)
        {
            return GetOne(emailTemplateID);
        }

        /// <summary>
        /// emailTemplateIDMatchType, flagsMatchType name no column of EmailTemplate, so they filter nothing.
        /// </summary>
        public List<EmailTemplate> GetEmailTemplateSearch(int? emailTemplateID, string templateName, string templateDescription, short? divisionID, int? locationID, int? clientID, int? productID, int? gradeID, int? layoutID, string subject, bool? active, int? emailTemplateIDMatchType, int? flags, int? flagsMatchType, string lastUpdatedBy)
        {
            // Every parameter, null or not, becomes a property of the same name, so Search always
            // receives all fifteen named values.
            return Search(new { emailTemplateID, templateName, templateDescription, divisionID, locationID, clientID, productID, gradeID, layoutID, subject, active, emailTemplateIDMatchType, flags, flagsMatchType, lastUpdatedBy });
        }

        public List<EmailTemplate> ProcessManyEmailTemplateXML(string xml)
        {
            return ProcessXML(xml);
        }

        /// <summary>
        /// The templates of the division whose LocationID is one of the ids of the JSON array.
        /// </summary>
        public List<EmailTemplate> SearchReportingTemplateByDivisionIdAndLocationIds(short divisionID, string locationIdsInJson)
        {
            // GetManyByJson reads every template whose LocationID is in the JSON list, whatever
            // its division, and the Where then keeps in memory only those whose DivisionID equals
            // divisionID. For JSON [3,5] and division 2, rows with LocationID 3 or 5 are read, and
            // only those of division 2 are returned.
            return GetManyByJson("LocationID", locationIdsInJson).Where(t => t.DivisionID == divisionID).ToList();
        }
    }
}
