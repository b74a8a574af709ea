/*
 * Gives callers named entry points onto the generic repository for
 * EmailTemplateAndDistributionListDetail rows. Each public method hands its arguments, unchanged,
 * to one inherited call (GetAll, GetOne, Search, ProcessXML or RemoveWhere) and returns what that
 * call returns, so all database work happens in the base class.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class EmailTemplateAndDistributionListDetailRepository : Repository<EmailTemplateAndDistributionListDetail>
    {
        /// <summary>
        /// The key column is a plain string, so renaming the entity's key property does not change
        /// it; the two must be kept in step by hand.
        /// </summary>
        public EmailTemplateAndDistributionListDetailRepository(string databaseName) : base(databaseName, "EmailTemplateAndDistributionListDetailID")
        {
        }

        public List<EmailTemplateAndDistributionListDetail> GetAllFromEmailTemplateAndDistributionListDetail()
        {
            return GetAll();
        }

        /// <summary>
        /// emailTemplateAndDistributionListDetailIDMatchType, flagsMatchType name no column of EmailTemplateAndDistributionListDetail, so they filter nothing.
        /// </summary>
        public List<EmailTemplateAndDistributionListDetail> GetEmailTemplateAndDistributionListDetailSearch(int? emailTemplateAndDistributionListDetailID, string belongsTo, string recordID, string detailType, string value, int? emailTemplateAndDistributionListDetailIDMatchType, int? flags, int? flagsMatchType, string lastUpdatedBy)
        {
            // The anonymous object takes its property names from the parameter names, so renaming
            // a parameter changes the name that Search receives.
            return Search(new { emailTemplateAndDistributionListDetailID, belongsTo, recordID, detailType, value, emailTemplateAndDistributionListDetailIDMatchType, flags, flagsMatchType, lastUpdatedBy });
        }

        public List<EmailTemplateAndDistributionListDetail> ProcessManyEmailTemplateAndDistributionListDetailXML(string xml)
        {
            return ProcessXML(xml);
        }

        public EmailTemplateAndDistributionListDetail GetEmailTemplateAndDistributionListDetailByEmailTemplateAndDistributionListDetailID(int emailTemplateAndDistributionListDetailID)
        {
            return GetOne(emailTemplateAndDistributionListDetailID);
        }

        public void RemoveByBelongToAndRecordID(string belongsTo, string recordID)
        {
            // The properties are named belongsTo and recordID after the parameters, not after the
            // BelongTo spelling in the method name.
            RemoveWhere(new { belongsTo, recordID });
        }
    }
}
