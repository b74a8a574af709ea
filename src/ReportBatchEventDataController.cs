/*
 * Maps IDALDataController<ReportBatchEvent> onto one ReportBatchEventRepository held in a static
 * field and shared by every controller instance. Besides the per-record and looping batch
 * operations, it offers two bulk paths. UpdateReportBatchEventsXML passes a caller-built XML
 * string straight through, while ProcessManyReportBatchEventXML builds its own XML string from a
 * list of entities before calling the repository. Search reads fixed positions of a
 * WCFSearchParameter, including a long from SearchBigInts, and passes them to the repository's
 * search.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
namespace BraveNor.LIMS.DAL.BusinessLogic
{
	public  class ReportBatchEventDataController : IDALDataController<ReportBatchEvent>
	{
		private static ReportBatchEventRepository repository;

		static  ReportBatchEventDataController()
		{
			repository = new ReportBatchEventRepository("Oblavan");
		}

		public ReportBatchEvent GetOne(int iD)
		{
            return repository.GetReportBatchEventByReportBatchEventID(iD);
        }

		/// <summary>
		/// Throws when the id list is null. Otherwise each id costs one repository call, so n ids
		/// mean n lookups, and order and duplicates are kept.
		/// </summary>
		public List<ReportBatchEvent> GetMany(List<int> iD)
		{
		    if (iD == null)
		    {
		        throw new Exception("You must supply an id for ReportBatchEvent.GetMany.");
            }
			var results = new List<ReportBatchEvent>();
            foreach (var item in iD)
            {
                results.Add(repository.GetReportBatchEventByReportBatchEventID(item));
            }

            return results;
        }

		public List<ReportBatchEvent> GetAll()
		{
		    return repository.GetAllFromReportBatchEvent();

        }
		public ReportBatchEvent InsertOne(ReportBatchEvent domainObject)
		{
			repository.Add(domainObject);
			return domainObject;
		}

		public List<ReportBatchEvent> InsertMany(List<ReportBatchEvent> domainObject)
		{
			List<ReportBatchEvent> results = new List<ReportBatchEvent>();
			foreach (var item in domainObject)
			{
				repository.Add(item);
				results.Add(item);
			}
			return results;
		}

		public void UpdateOne(ReportBatchEvent domainObject)
		{
			repository.Save(domainObject);
		}

		public void UpdateMany(List<ReportBatchEvent> domainObject)
		{
			foreach (var item in domainObject)
			{
				repository.Save(item);
			}
		}

        /// <summary>
        /// The string is handed over unchanged, with no escaping, validation or wrapping here, so
        /// the caller supplies the whole document the repository reads.
        /// </summary>
        public List<ReportBatchEvent> UpdateReportBatchEventsXML(string strXML)
        {
            return repository.UpdateReportBatchEventsXML(strXML);
        }

		/// <summary>
		/// Only ReportBatchEventID is used to choose the record to remove.
		/// </summary>
		public void DeleteOne(ReportBatchEvent domainObject)
		{
			repository.Remove(domainObject.ReportBatchEventID);
		}

		public void DeleteMany(List<ReportBatchEvent> domainObject)
		{
			foreach (var item in domainObject)
			{
				repository.Remove(item.ReportBatchEventID);
			}
		}
        public List<ReportBatchEvent> ProcessManyReportBatchEventXML(List<ReportBatchEvent> items)
        {
            // The opening root tag goes in through the constructor without a line break. An empty
            // items list produces just the root opening and closing tags.
            StringBuilder sb = new StringBuilder("<ReportBatchEvents>");
            foreach (ReportBatchEvent item in items)
            {
                sb.AppendLine("<ReportBatchEvent>");
                sb.AppendLine("<ReportBatchEventID>" + item.ReportBatchEventID.ToString() + "</ReportBatchEventID>");
                sb.AppendLine("<Title>" + Global.ReplaceSepciaCharacterXML(item.Title) + "</Title>");
                sb.AppendLine("<Description>" + Global.ReplaceSepciaCharacterXML(item.Description) + "</Description>");
                sb.AppendLine("<ReportType>" + Global.ReplaceSepciaCharacterXML(item.ReportType) + "</ReportType>");
                if (item.ReportingTemplateID == null)
                {
                    sb.AppendLine("<ReportingTemplateID></ReportingTemplateID>");
                }
                else
                {
                    sb.AppendLine("<ReportingTemplateID>" + item.ReportingTemplateID.Value.ToString() + "</ReportingTemplateID>");
                }
                if (item.EmailTemplateID == null)
                {
                    sb.AppendLine("<EmailTemplateID></EmailTemplateID>");
                }
                else
                {
                    sb.AppendLine("<EmailTemplateID>" + item.EmailTemplateID.Value.ToString() + "</EmailTemplateID>");
                }
                // ShowDetail and Active are written without a null branch, as plain values through
                // ToString, which gives True or False for a bool.
                sb.AppendLine("<ShowDetail>" + item.ShowDetail.ToString() + "</ShowDetail>");
                if (item.LocationID == null)
                {
                    sb.AppendLine("<LocationID></LocationID>");
                }
                else
                {
                    sb.AppendLine("<LocationID>" + item.LocationID.Value.ToString() + "</LocationID>");
                }
                if (item.DivisionID == null)
                {
                    sb.AppendLine("<DivisionID></DivisionID>");
                }
                else
                {
                    sb.AppendLine("<DivisionID>" + item.DivisionID.Value.ToString() + "</DivisionID>");
                }
                sb.AppendLine("<Active>" + item.Active.ToString() + "</Active>");
                sb.AppendLine("<BelongsTo>" + Global.ReplaceSepciaCharacterXML(item.BelongsTo) + "</BelongsTo>");
                // RecordID, like the other nullable ids, becomes an empty element when it has no
                // value, so the element is present in every record.
                if (item.RecordID == null)
                {
                    sb.AppendLine("<RecordID></RecordID>");
                }
                else
                {
                    sb.AppendLine("<RecordID>" + item.RecordID.Value.ToString() + "</RecordID>");
                }
                if (item.Flags == null)
                {
                    sb.AppendLine("<Flags></Flags>");
                }
                else
                {
                    sb.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>");
                }
                sb.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                if (item.CreatedOn == null)
                {
                    sb.AppendLine("<CreatedOn></CreatedOn>");
                }
                else
                {
                    // Dates use a year-month-day layout with a 12-hour clock and AM/PM taken from
                    // the invariant culture, so the output does not change with the server's
                    // culture.
                    sb.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                }
                sb.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                if (item.LastUpdatedOn == null)
                {
                    sb.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                }
                else
                {
                    sb.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }
                // ActionRequired is passed through ReplaceSepciaCharacterXML, like the other
                // strings.
                if (string.IsNullOrEmpty(item.ActionRequired))
                {
                    sb.AppendLine("<ActionRequired></ActionRequired>");
                }
                else
                {
                    sb.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                }
                sb.AppendLine("</ReportBatchEvent>");
            }
            sb.AppendLine("</ReportBatchEvents>");
            // The caller receives the list the repository returns. The items argument is neither
            // returned nor changed here.
            return repository.ProcessManyReportBatchEventXML(sb.ToString());
        }

        public List<ReportBatchEvent> Search(WCFSearchParameter domainObject)
		{
    	    // Both SearchObjects slots must hold a boxed bool or null, since any other type makes
    	    // the cast throw. recordID is the only value taken from SearchBigInts, as a long?.
    	    bool? active = (bool?)domainObject.SearchObjects[0];
    	    bool? showDetail = (bool?)domainObject.SearchObjects[1];
    	    int? reportBatchEventID = domainObject.SearchInts[0];
    	    int? divisionID = domainObject.SearchInts[1];
    	    int? locationID = domainObject.SearchInts[2];
    	    int? reportingTemplateID = domainObject.SearchInts[3];
    	    int? emailTemplateID = domainObject.SearchInts[4];
    	    int? ownerID = domainObject.SearchInts[5];
    	    int? division = domainObject.SearchInts[6];
    	    int? reportType = domainObject.SearchInts[7];
    	    int? lastUpdatedBy = domainObject.SearchInts[8];
    	    int? createdBy = domainObject.SearchInts[9];
    	    int? belongsTo = domainObject.SearchInts[10];
    	    long? recordID = domainObject.SearchBigInts[0];
    	    string title = domainObject.SearchStrings[0];
    	    string description = domainObject.SearchStrings[1];
    	    string owner = domainObject.SearchStrings[2];
    	    string lastUpdatedOn = domainObject.SearchStrings[3];

		    // Arguments are positional. StringOp joins division with title, reportType with
		    // description, and lastUpdatedBy with owner. emailTemplateID is narrowed to short?:
		    // null stays null, and in an unchecked context 40000 wraps to -25536. lastUpdatedOn
		    // goes through as a plain string with no operator.
		    return repository.GetReportBatchEventSearch(reportBatchEventID, SearchHelper.StringOp(division, title), SearchHelper.StringOp(reportType, description), divisionID, locationID, active, reportingTemplateID, (short?)emailTemplateID, showDetail, SearchHelper.StringOp(lastUpdatedBy, owner), recordID, ownerID, createdBy, belongsTo, lastUpdatedOn);
        }

        
	}
}
