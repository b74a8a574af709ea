/*
 * Exposes ReportingTemplate persistence to the service layer by forwarding get, insert, update,
 * delete and search calls to one repository object that every instance of the controller shares.
 * List operations loop over their input and make one repository call per item, in list order.
 * ProcessManyReportingTemplateXML works differently: it serializes the whole list into a single
 * XML string, hands it to the repository in one call and returns whatever list the repository
 * produces. Search unpacks a positional WCFSearchParameter into named arguments and pairs three
 * text filters with an integer code through SearchHelper.StringOp.
 */
#region using
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Text;
using System;
using System.Globalization;
#endregion

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ReportingTemplateDataController : IDALDataController<ReportingTemplate>
    {
        /// <summary>
        /// Static, so every controller instance and every thread uses the same repository object,
        /// which the static constructor sets once before any member of the class runs.
        /// </summary>
        static ReportingTemplateRepository repository;

        static ReportingTemplateDataController()
        {
            // Every repository call in this class goes through the object created here with this
            // fixed string argument.
            repository = new ReportingTemplateRepository("Oblavan");
        }

        public ReportingTemplate GetOne(int iD)
        {
            return repository.GetReportingTemplateByReportingTemplateID(iD);
        }

        public List<ReportingTemplate> GetMany(List<int> iD)
        {
            // A null list throws. An empty list is allowed and returns an empty list without
            // touching the repository.
            if (iD == null)
            {
                throw new Exception("You must supply an id for ReportingTemplate.GetMany.");
            }

            List<ReportingTemplate> items = new List<ReportingTemplate>();
            // One lookup per id, in input order, so result[i] belongs to iD[i] and a duplicate id
            // produces a duplicate entry; whatever the repository returns for an id is added as
            // is.
            foreach (int id in iD)
            {
                items.Add(repository.GetReportingTemplateByReportingTemplateID(id));
            }
            return items;
        }

        public List<ReportingTemplate> GetAll()
        {
            return repository.GetAllFromReportingTemplate();
        }

        /// <summary>
        /// Returns the caller's own instance rather than a re-read copy, so it carries whatever
        /// changes Add made to it, if any.
        /// </summary>
        public ReportingTemplate InsertOne(ReportingTemplate domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        public List<ReportingTemplate> InsertMany(List<ReportingTemplate> domainObject)
        {
            List<ReportingTemplate> classNames = new List<ReportingTemplate>();
            // Each item is added in its own call, in list order; if Add throws, the loop stops,
            // later items are never passed and nothing is returned. A null list throws
            // NullReferenceException when the foreach starts.
            foreach (ReportingTemplate rt in domainObject)
            {
                repository.Add(rt);
                classNames.Add(rt);
            }
            return classNames;
        }

        public void UpdateOne(ReportingTemplate domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<ReportingTemplate> domainObject)
        {
            // Same one-call-per-item pattern as InsertMany: an exception from Save leaves the
            // remaining items unsaved by this loop.
            foreach (ReportingTemplate rt in domainObject)
            {
                repository.Save(rt);
            }
        }

        public void DeleteOne(ReportingTemplate domainObject)
        {
            // Only ReportingTemplateID identifies the row to remove; the other fields of the
            // object are ignored.
            repository.Remove(domainObject.ReportingTemplateID);
        }

        public void DeleteMany(List<ReportingTemplate> domainObject)
        {
            // Removes by ID one item at a time; a null element throws when its ReportingTemplateID
            // is read.
            foreach (ReportingTemplate rt in domainObject)
            {
                repository.Remove(rt.ReportingTemplateID);
            }
        }

        /// <summary>
        /// Builds one XML document with one ReportingTemplate element per item and sends it in a
        /// single repository call. An empty list still sends the bare root element pair.
        /// </summary>
        public List<ReportingTemplate> ProcessManyReportingTemplateXML(List<ReportingTemplate> items)
        {
            // The root opening tag goes to the constructor instead of AppendLine, so no line break
            // follows it; every later element ends with a line break.
            StringBuilder xml = new StringBuilder("<ReportingTemplates>");
            foreach (ReportingTemplate reportingTemplate in items)
            {
                xml.AppendLine("<ReportingTemplate>");
                // ReportingTemplateID is non-nullable and written directly. Text fields pass
                // through Global.ReplaceSepciaCharacterXML before being embedded, while numeric
                // and boolean values do not.
                xml.AppendLine("<ReportingTemplateID>" + reportingTemplate.ReportingTemplateID.ToString() + "</ReportingTemplateID>");
                xml.AppendLine("<ReportTemplateName>" + Global.ReplaceSepciaCharacterXML(reportingTemplate.ReportTemplateName) + "</ReportTemplateName>");
                xml.AppendLine("<ReportTemplateDescription>" + Global.ReplaceSepciaCharacterXML(reportingTemplate.ReportTemplateDescription) + "</ReportTemplateDescription>");
                // Each nullable field follows one rule: null becomes an empty element, otherwise
                // Value.ToString() is written. DivisionID 7 gives <DivisionID>7</DivisionID>, and
                // null gives <DivisionID></DivisionID>.
                if (reportingTemplate.DivisionID == null)
                {
                    xml.AppendLine("<DivisionID></DivisionID>");
                }
                else
                {
                    xml.AppendLine("<DivisionID>" + reportingTemplate.DivisionID.Value.ToString() + "</DivisionID>");
                }
                if (reportingTemplate.LocationID == null)
                {
                    xml.AppendLine("<LocationID></LocationID>");
                }
                else
                {
                    xml.AppendLine("<LocationID>" + reportingTemplate.LocationID.Value.ToString() + "</LocationID>");
                }
                if (reportingTemplate.ClientID == null)
                {
                    xml.AppendLine("<ClientID></ClientID>");
                }
                else
                {
                    xml.AppendLine("<ClientID>" + reportingTemplate.ClientID.Value.ToString() + "</ClientID>");
                }
                if (reportingTemplate.ProductID == null)
                {
                    xml.AppendLine("<ProductID></ProductID>");
                }
                else
                {
                    xml.AppendLine("<ProductID>" + reportingTemplate.ProductID.Value.ToString() + "</ProductID>");
                }
                if (reportingTemplate.GradeID == null)
                {
                    xml.AppendLine("<GradeID></GradeID>");
                }
                else
                {
                    xml.AppendLine("<GradeID>" + reportingTemplate.GradeID.Value.ToString() + "</GradeID>");
                }
                if (reportingTemplate.LayoutID == null)
                {
                    xml.AppendLine("<LayoutID></LayoutID>");
                }
                else
                {
                    xml.AppendLine("<LayoutID>" + reportingTemplate.LayoutID.Value.ToString() + "</LayoutID>");
                }
                if (reportingTemplate.LanguageID == null)
                {
                    xml.AppendLine("<LanguageID></LanguageID>");
                }
                else
                {
                    xml.AppendLine("<LanguageID>" + reportingTemplate.LanguageID.Value.ToString() + "</LanguageID>");
                }
                // bool.ToString() writes True or False with a capital first letter.
                if (reportingTemplate.Active == null)
                {
                    xml.AppendLine("<Active></Active>");
                }
                else
                {
                    xml.AppendLine("<Active>" + reportingTemplate.Active.Value.ToString() + "</Active>");
                }
                // DefaultTitle is not null-checked here; what a null becomes depends on
                // Global.ReplaceSepciaCharacterXML.
                xml.AppendLine("<DefaultTitle>" + Global.ReplaceSepciaCharacterXML(reportingTemplate.DefaultTitle) + "</DefaultTitle>");
                if (reportingTemplate.TermConditionID == null)
                {
                    xml.AppendLine("<TermConditionID></TermConditionID>");
                }
                else
                {
                    xml.AppendLine("<TermConditionID>" + reportingTemplate.TermConditionID.Value.ToString() + "</TermConditionID>");
                }
                if (reportingTemplate.AccreditationID == null)
                {
                    xml.AppendLine("<AccreditationID></AccreditationID>");
                }
                else
                {
                    xml.AppendLine("<AccreditationID>" + reportingTemplate.AccreditationID.Value.ToString() + "</AccreditationID>");
                }
                if (reportingTemplate.EmailTemplateID == null)
                {
                    xml.AppendLine("<EmailTemplateID></EmailTemplateID>");
                }
                else
                {
                    xml.AppendLine("<EmailTemplateID>" + reportingTemplate.EmailTemplateID.Value.ToString() + "</EmailTemplateID>");
                }
                if (reportingTemplate.Flags == null)
                {
                    xml.AppendLine("<Flags></Flags>");
                }
                else
                {
                    xml.AppendLine("<Flags>" + reportingTemplate.Flags.Value.ToString() + "</Flags>");
                }
                if (reportingTemplate.CreatedOn == null)
                {
                    xml.AppendLine("<CreatedOn></CreatedOn>");
                }
                else
                {
                    // The format "hh ... tt" is a 12-hour clock with the invariant culture's AM/PM
                    // designator. For example, 13:05:09 becomes "01:05:09 PM" whatever the current
                    // culture.
                    xml.AppendLine("<CreatedOn>" + reportingTemplate.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                }
                xml.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(reportingTemplate.CreatedBy) + "</CreatedBy>");
                if (reportingTemplate.LastUpdatedOn == null)
                {
                    xml.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                }
                else
                {
                    // Uses the same invariant 12-hour pattern as CreatedOn, so both timestamps
                    // share one text format.
                    xml.AppendLine("<LastUpdatedOn>" + reportingTemplate.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }
                xml.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(reportingTemplate.LastUpdatedBy) + "</LastUpdatedBy>");
                // Unlike the other text fields, ActionRequired is tested first: null and empty
                // both give an empty element, and only non-empty text goes through
                // Global.ReplaceSepciaCharacterXML.
                if (String.IsNullOrEmpty(reportingTemplate.ActionRequired))
                {
                    xml.AppendLine("<ActionRequired></ActionRequired>");
                }
                else
                {
                    xml.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(reportingTemplate.ActionRequired) + "</ActionRequired>");
                }
                xml.AppendLine("</ReportingTemplate>");
            }
            xml.AppendLine("</ReportingTemplates>");
            return repository.ProcessManyReportingTemplateXML(xml.ToString());
        }

        /// <summary>
        /// Reads filters by fixed position. SearchObjects[0], SearchInts[0] to [16] and
        /// SearchStrings[0] to [3] must exist or the indexing throws; only SearchStrings[4] is
        /// optional.
        /// </summary>
        public List<ReportingTemplate> Search(WCFSearchParameter domainObject)
        {
            // Unboxing to bool? succeeds only for a boxed bool or null; any other boxed type
            // throws InvalidCastException.
            bool? active = (bool?)domainObject.SearchObjects[0];
            int? reportTemplateID = domainObject.SearchInts[0];
            int? divisionID = domainObject.SearchInts[1];
            int? locationID = domainObject.SearchInts[2];
            int? clientID = domainObject.SearchInts[3];
            int? productID = domainObject.SearchInts[4];
            int? gradeID = domainObject.SearchInts[5];
            int? layoutID = domainObject.SearchInts[6];
            int? languageID = domainObject.SearchInts[7];
            // Names do not follow index order: searchType6 comes from index 8 and searchType from
            // index 9. Callers must fill the slots by position, not by name.
            int? searchType6 = domainObject.SearchInts[8];
            int? searchType = domainObject.SearchInts[9];
            int? searchType1 = domainObject.SearchInts[10];
            int? searchType2 = domainObject.SearchInts[11];
            int? searchType4 = domainObject.SearchInts[12];
            int? searchType7 = domainObject.SearchInts[13];
            int? searchType8 = domainObject.SearchInts[14];
            int? searchType9 = domainObject.SearchInts[15];
            int? searchType10 = domainObject.SearchInts[16];


            string reportTemplateName = domainObject.SearchStrings[0];
            string reportTemplateDescription = domainObject.SearchStrings[1];
            string defaultTitle = domainObject.SearchStrings[2];
            string searchOption4 = domainObject.SearchStrings[3];
            string searchOption13 = null;
            // A four-element SearchStrings array leaves searchOption13 null instead of failing.
            if (domainObject.SearchStrings.Length > 4)
            {
                searchOption13 = domainObject.SearchStrings[4];
            }

            // Argument order matters. searchType4, searchType7 and searchType8 are combined with
            // the name, description and title through SearchHelper.StringOp, while the other
            // search types and searchOption4 are passed raw. divisionID is narrowed to short?, and
            // in an unchecked context a value outside the short range wraps, so 40000 becomes
            // -25536.
            return repository.GetReportingTemplateSearch(reportTemplateID, SearchHelper.StringOp(searchType4, reportTemplateName), SearchHelper.StringOp(searchType7, reportTemplateDescription), (short?)divisionID, locationID, clientID, productID, gradeID, layoutID, languageID, active, SearchHelper.StringOp(searchType8, defaultTitle), searchType6, searchType, searchType1, searchType2, searchType9, searchType10, searchOption4, searchOption13);
        }
    }
}
