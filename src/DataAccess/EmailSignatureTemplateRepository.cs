/*
 * Reads EmailSignatureTemplate records keyed on EmailSignatureTemplateID and hands XML to the base
 * ProcessXML, returning the records it yields. The search forwards its arguments under their own
 * names.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class EmailSignatureTemplateRepository : Repository<EmailSignatureTemplate>
    {
        public EmailSignatureTemplateRepository(string databaseName) : base(databaseName, "EmailSignatureTemplateID")
        {
        }

        public List<EmailSignatureTemplate> GetAllFromEmailSignatureTemplate()
        {
            return GetAll();
        }

        public EmailSignatureTemplate GetEmailSignatureTemplateByEmailSignatureTemplateID(int emailSignatureTemplateID)
        {
            return GetOne(emailSignatureTemplateID);
        }

        /// <summary>
        /// a, i, b, j, k, c, g, h, l name no column of EmailSignatureTemplate, so they filter nothing.
        /// </summary>
        public List<EmailSignatureTemplate> GetEmailSignatureTemplateSearch(int? a, string i, short? b, string j, string k, int? c, int? g, int? h, string l)
        {
            return Search(new { a, i, b, j, k, c, g, h, l });
        }

        public List<EmailSignatureTemplate> ProcessManyEmailSignatureTemplateXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
