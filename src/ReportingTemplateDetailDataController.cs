/*
 * Forwards ReportingTemplateDetail persistence calls to one repository that all instances of this
 * controller share, created once in the static constructor. Single-item methods pass straight
 * through, and list methods loop over their input with one repository call per item, in list
 * order. ProcessManyReportingTemplateDetailXML serializes a whole list into one XML string for a
 * single repository call. DeleteByRepoprtTemplateID removes details by their parent template ID
 * rather than by their own ID. Search maps positional WCFSearchParameter slots onto the
 * repository's search arguments.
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
    public class ReportingTemplateDetailDataController : IDALDataController<ReportingTemplateDetail>
    {
        /// <summary>
        /// Static field, so every controller instance and every thread works through this same
        /// repository object.
        /// </summary>
        static ReportingTemplateDetailRepository repository;

        static ReportingTemplateDetailDataController()
        {
            repository = new ReportingTemplateDetailRepository("Oblavan");
        }

        public ReportingTemplateDetail GetOne(int iD)
        {
            return repository.GetReportingTemplateDetailByReportingTemplateDetailID(iD);
        }

        public List<ReportingTemplateDetail> GetMany(List<int> iD)
        {
            // A null list throws; an empty list returns an empty list with no repository calls.
            if (iD == null)
            {
                throw new Exception("You must supply an id for ReportingTemplateDetail.GetMany.");
            }

            List<ReportingTemplateDetail> items = new List<ReportingTemplateDetail>();
            // One lookup per id, in input order, so result[i] corresponds to iD[i] and duplicate
            // ids repeat.
            foreach (int id in iD)
            {
                items.Add(repository.GetReportingTemplateDetailByReportingTemplateDetailID(id));
            }
            return items;
        }

        public List<ReportingTemplateDetail> GetAll()
        {
            return repository.GetAllFromReportingTemplateDetail();
        }

        public ReportingTemplateDetail InsertOne(ReportingTemplateDetail domainObject)
        {
            // The caller's own instance is returned after Add rather than being read back from the
            // repository.
            repository.Add(domainObject);
            return domainObject;
        }

        public List<ReportingTemplateDetail> InsertMany(List<ReportingTemplateDetail> domainObject)
        {
            List<ReportingTemplateDetail> classNames = new List<ReportingTemplateDetail>();
            // Each item is added in its own call; if Add throws, the loop stops and later items
            // are not passed.
            foreach (ReportingTemplateDetail rtd in domainObject)
            {
                repository.Add(rtd);
                classNames.Add(rtd);
            }
            return classNames;
        }

        public void UpdateOne(ReportingTemplateDetail domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<ReportingTemplateDetail> domainObject)
        {
            // One Save per item in list order; an exception ends the loop with the remaining items
            // unsaved by it.
            foreach (ReportingTemplateDetail rtd in domainObject)
            {
                repository.Save(rtd);
            }
        }

        public void DeleteOne(ReportingTemplateDetail domainObject)
        {
            // Only ReportingTemplateDetailID identifies the row to remove.
            repository.Remove(domainObject.ReportingTemplateDetailID);
        }

        public void DeleteMany(List<ReportingTemplateDetail> domainObject)
        {
            foreach (ReportingTemplateDetail rtd in domainObject)
            {
                repository.Remove(rtd.ReportingTemplateDetailID);
            }
        }

        public void DeleteByRepoprtTemplateID(int reportTemplateID)
        {
            // The argument is a parent ReportingTemplateID, not a ReportingTemplateDetailID, and
            // it is handed to a repository method keyed by the template.
            repository.DeleteByReportTemplateID(reportTemplateID);
        }

        /// <summary>
        /// Produces one root element with a ReportingTemplateDetail child per item and sends it in
        /// one call; the returned list is whatever the repository builds. An empty input still
        /// sends the root pair.
        /// </summary>
        public List<ReportingTemplateDetail> ProcessManyReportingTemplateDetailXML(List<ReportingTemplateDetail> items)
        {
            StringBuilder xml = new StringBuilder("<ReportingTemplateDetails>");
            foreach (ReportingTemplateDetail reportingTemplateDetail in items)
            {
                xml.AppendLine("<ReportingTemplateDetail>");
                xml.AppendLine("<ReportingTemplateDetailID>" + reportingTemplateDetail.ReportingTemplateDetailID.ToString() + "</ReportingTemplateDetailID>");
                // Both IDs are written without a null check. DetailType and the other text fields
                // go through Global.ReplaceSepciaCharacterXML before being embedded.
                xml.AppendLine("<ReportingTemplateID>" + reportingTemplateDetail.ReportingTemplateID.ToString() + "</ReportingTemplateID>");
                xml.AppendLine("<DetailType>" + Global.ReplaceSepciaCharacterXML(reportingTemplateDetail.DetailType) + "</DetailType>");
                // Nullable Sequence, Flags and the dates become empty elements when null; Sequence
                // 3 is written as <Sequence>3</Sequence>.
                if (reportingTemplateDetail.Sequence == null)
                {
                    xml.AppendLine("<Sequence></Sequence>");
                }
                else
                {
                    xml.AppendLine("<Sequence>" + reportingTemplateDetail.Sequence.Value.ToString() + "</Sequence>");
                }
                xml.AppendLine("<BelongsTo>" + Global.ReplaceSepciaCharacterXML(reportingTemplateDetail.BelongsTo) + "</BelongsTo>");
                xml.AppendLine("<RecordID>" + Global.ReplaceSepciaCharacterXML(reportingTemplateDetail.RecordID) + "</RecordID>");
                xml.AppendLine("<Value1>" + Global.ReplaceSepciaCharacterXML(reportingTemplateDetail.Value1) + "</Value1>");
                xml.AppendLine("<Value2>" + Global.ReplaceSepciaCharacterXML(reportingTemplateDetail.Value2) + "</Value2>");
                if (reportingTemplateDetail.Flags == null)
                {
                    xml.AppendLine("<Flags></Flags>");
                }
                else
                {
                    xml.AppendLine("<Flags>" + reportingTemplateDetail.Flags.Value.ToString() + "</Flags>");
                }
                if (reportingTemplateDetail.CreatedOn == null)
                {
                    xml.AppendLine("<CreatedOn></CreatedOn>");
                }
                else
                {
                    // Dates use the invariant yyyy-MM-dd hh:mm:ss tt pattern, a 12-hour clock with
                    // AM or PM, so the text does not vary with the server culture.
                    xml.AppendLine("<CreatedOn>" + reportingTemplateDetail.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                }
                xml.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(reportingTemplateDetail.CreatedBy) + "</CreatedBy>");
                if (reportingTemplateDetail.LastUpdatedOn == null)
                {
                    xml.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                }
                else
                {
                    xml.AppendLine("<LastUpdatedOn>" + reportingTemplateDetail.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }
                xml.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(reportingTemplateDetail.LastUpdatedBy) + "</LastUpdatedBy>");
                // Null and empty ActionRequired both give an empty element; only non-empty text is
                // passed through Global.ReplaceSepciaCharacterXML.
                if (String.IsNullOrEmpty(reportingTemplateDetail.ActionRequired))
                {
                    xml.AppendLine("<ActionRequired></ActionRequired>");
                }
                else
                {
                    xml.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(reportingTemplateDetail.ActionRequired) + "</ActionRequired>");
                }
                xml.AppendLine("</ReportingTemplateDetail>");
            }
            xml.AppendLine("</ReportingTemplateDetails>");
            return repository.ProcessManyReportingTemplateDetailXML(xml.ToString());
        }

        public List<ReportingTemplateDetail> Search(WCFSearchParameter domainObject)
        {
            // SearchInts[0] to [10] and SearchStrings[0] to [5] are all required; a shorter
            // collection makes the indexing throw.
            int? reportTemplateDetailID = domainObject.SearchInts[0];
            int? reportTemplateDetailReportTemplateID = domainObject.SearchInts[1];
            // searchType4 at index 2 is narrowed to short? later and goes in the fourth repository
            // argument instead of being paired with a string.
            int? searchType4 = domainObject.SearchInts[2];
            int? searchType = domainObject.SearchInts[3];
            int? searchType1 = domainObject.SearchInts[4];
            int? searchType2 = domainObject.SearchInts[5];
            int? searchType3 = domainObject.SearchInts[6];
            int? searchType5 = domainObject.SearchInts[7];
            int? searchType7 = domainObject.SearchInts[8];
            int? searchType8 = domainObject.SearchInts[9];
            int? searchType6 = domainObject.SearchInts[10];
            string searchOption4 = domainObject.SearchStrings[0];
            string searchOption5 = domainObject.SearchStrings[1];
            string searchOption6 = domainObject.SearchStrings[2];
            string searchOption7 = domainObject.SearchStrings[3];
            string searchOption8 = domainObject.SearchStrings[4];
            string searchOption9 = domainObject.SearchStrings[5];

            // Five strings are combined with codes through SearchHelper.StringOp: searchType1 with
            // searchOption4, searchType2 with searchOption5, searchType3 with searchOption6,
            // searchType5 with searchOption7 and searchType7 with searchOption8. searchType,
            // searchType8, searchType6 and searchOption9 go through unchanged. In an unchecked
            // context the short? cast wraps out-of-range values.
            return repository.GetReportingTemplateDetailSearch(reportTemplateDetailID, reportTemplateDetailReportTemplateID, SearchHelper.StringOp(searchType1, searchOption4), (short?)searchType4, SearchHelper.StringOp(searchType2, searchOption5), SearchHelper.StringOp(searchType3, searchOption6), SearchHelper.StringOp(searchType5, searchOption7), SearchHelper.StringOp(searchType7, searchOption8), searchType, searchType8, searchType6, searchOption9);
        }
    }
}
