/*
 * Provides the data-access operations for email signature templates by forwarding each call to one
 * repository that a static constructor creates and all instances share. List methods loop over
 * their input and make one repository call per item in order. The bulk XML path turns a whole list
 * into one string and submits it in a single repository call. Search maps numbered slots of a
 * WCFSearchParameter onto the repository's parameters, narrowing one of them to short on the way.
 * Apart from the shared repository the class holds no state.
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
    public class EmailSignatureTemplateDataController : IDALDataController<EmailSignatureTemplate>
    {
        #region Properties
        /// <summary>
        /// Shared by every instance; set once by the static constructor.
        /// </summary>
        private static EmailSignatureTemplateRepository repository;
        #endregion
        
        #region Constructor
        static EmailSignatureTemplateDataController()
        {
            // Runs once before the class is first used; an exception here makes the type unusable
            // for the rest of the application domain.
            repository = new EmailSignatureTemplateRepository("Oblavan");
        }
        #endregion
        
        #region CRUD
        public EmailSignatureTemplate GetOne(int iD)
        {
            return repository.GetEmailSignatureTemplateByEmailSignatureTemplateID(iD);
        }

        /// <summary>
        /// Null throws; otherwise there is one lookup per id in input order, duplicates included,
        /// and an empty list returns empty with no repository call.
        /// </summary>
        public List<EmailSignatureTemplate> GetMany(List<int> iD)
        {
            if (iD == null)
                throw new Exception("You must supply an id for EmailSignatureTemplate.GetMany.");
            
            var returnValue = new List<EmailSignatureTemplate>();
            foreach (var i in iD)
            {
                returnValue.Add(repository.GetEmailSignatureTemplateByEmailSignatureTemplateID(i));
            }
            return returnValue;
        }
        
        public List<EmailSignatureTemplate> GetAll()
        {
            return repository.GetAllFromEmailSignatureTemplate();
        }

        public EmailSignatureTemplate InsertOne(EmailSignatureTemplate domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }
        
        /// <summary>
        /// Items before a failing Add stay added; the returned list is new but holds the caller's
        /// own objects.
        /// </summary>
        public List<EmailSignatureTemplate> InsertMany(List<EmailSignatureTemplate> domainObject)
        {
            var returnValue = new List<EmailSignatureTemplate>();
            foreach (var item in domainObject)
            {
                repository.Add(item);
                returnValue.Add(item);
            }
            return returnValue;
        }

        public void UpdateOne(EmailSignatureTemplate domainObject)
        {
            repository.Save(domainObject);
        }
        
        public void UpdateMany(List<EmailSignatureTemplate> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Save(item);
            }
        }
        
        /// <summary>
        /// Deletes by ID alone.
        /// </summary>
        public void DeleteOne(EmailSignatureTemplate domainObject)
        {
            repository.Remove(domainObject.EmailSignatureTemplateID);
        }
        
        public void DeleteMany(List<EmailSignatureTemplate> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Remove(item.EmailSignatureTemplateID);
            }
        }
        #endregion
        
        #region Sprocs
        public List<EmailSignatureTemplate> ProcessManyEmailSignatureTemplateXML(List<EmailSignatureTemplate> items)
        {
            // The root tag is seeded with no line break; for an empty list the result is only the
            // open and close root tags.
            StringBuilder xmlEmailSignatureTemplates = new StringBuilder("<EmailSignatureTemplates>");
            foreach (var item in items)
            {
                xmlEmailSignatureTemplates.AppendLine("<EmailSignatureTemplate>");
                xmlEmailSignatureTemplates.AppendLine("<EmailSignatureTemplateID>" + item.EmailSignatureTemplateID + "</EmailSignatureTemplateID>");
                // Text fields, RecordID among them here, pass through
                // Global.ReplaceSepciaCharacterXML, while the ID and DivisionID are concatenated
                // directly.
                xmlEmailSignatureTemplates.AppendLine("<SignatureName>" + Global.ReplaceSepciaCharacterXML(item.SignatureName) + "</SignatureName>");
                xmlEmailSignatureTemplates.AppendLine("<SignatureBody>" + Global.ReplaceSepciaCharacterXML(item.SignatureBody) + "</SignatureBody>");
                xmlEmailSignatureTemplates.AppendLine("<DivisionID>" + item.DivisionID + "</DivisionID>");
                xmlEmailSignatureTemplates.AppendLine("<BelongTo>" + Global.ReplaceSepciaCharacterXML(item.BelongTo) + "</BelongTo>");
                xmlEmailSignatureTemplates.AppendLine("<RecordID>" + Global.ReplaceSepciaCharacterXML(item.RecordID) + "</RecordID>");

                // Null values become empty elements, so each record keeps the full tag set.
                if (item.Flags == null)
                    xmlEmailSignatureTemplates.AppendLine("<Flags></Flags>");
                else
                    xmlEmailSignatureTemplates.AppendLine("<Flags>" + item.Flags + "</Flags>");
                if (item.CreatedOn == null)
                    xmlEmailSignatureTemplates.AppendLine("<CreatedOn></CreatedOn>");
                else
                    xmlEmailSignatureTemplates.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                xmlEmailSignatureTemplates.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                if (item.LastUpdatedOn == null)
                    xmlEmailSignatureTemplates.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                else
                    xmlEmailSignatureTemplates.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                xmlEmailSignatureTemplates.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");

                if (item.ActionRequired == null)
                    xmlEmailSignatureTemplates.AppendLine("<ActionRequired></ActionRequired>");
                else
                    xmlEmailSignatureTemplates.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");



                xmlEmailSignatureTemplates.AppendLine("</EmailSignatureTemplate>");
            }
            xmlEmailSignatureTemplates.AppendLine("</EmailSignatureTemplates>");
            // One repository call for the whole batch.
            return repository.ProcessManyEmailSignatureTemplateXML(xmlEmailSignatureTemplates.ToString());
        }
        #endregion
        
        #region Search
        /// <summary>
        /// Needs at least eight SearchInts and four SearchStrings or the indexing throws; no
        /// SearchObjects or SearchBigInts entries are read.
        /// </summary>
        public List<EmailSignatureTemplate> Search(WCFSearchParameter domainObject)
        {
            int? a = domainObject.SearchInts[0];
            int? b = domainObject.SearchInts[1];
            int? c = domainObject.SearchInts[2];
            int? d = domainObject.SearchInts[3];
            int? e = domainObject.SearchInts[4];
            int? f = domainObject.SearchInts[5];
            int? g = domainObject.SearchInts[6];
            int? h = domainObject.SearchInts[7];
            string i = domainObject.SearchStrings[0];
            string j = domainObject.SearchStrings[1];
            string k = domainObject.SearchStrings[2];
            string l = domainObject.SearchStrings[3];
            
            // SearchInts[3], [4] and [5] are paired with SearchStrings[0], [1] and [2] through
            // SearchHelper.StringOp, and SearchInts[1] is narrowed with (short?). Unless the build
            // turns on overflow checking, an out-of-range value wraps instead of throwing: 70000
            // becomes 4464, since 70000 − 65536 = 4464. Null stays null.
            return repository.GetEmailSignatureTemplateSearch(
                a,
                SearchHelper.StringOp(d, i),
                (short?)b,
                SearchHelper.StringOp(e, j),
                SearchHelper.StringOp(f, k),
                c,
                g,
                h,
                l
                );
        }
        #endregion
    }
}
