/*
 * Reads and writes TrackingProcessTemplateMaster records through the generic Repository base. Its
 * key column is TrackingProcessTemplateID. Reads cover all rows, one row by key, and a field
 * search; writes go through ProcessXML without a caller transaction.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class TrackingProcessTemplateMasterRepository : Repository<TrackingProcessTemplateMaster>
    {
        /// <summary>
        /// The key column is TrackingProcessTemplateID, which the by-id lookup below relies on.
        /// </summary>
        public TrackingProcessTemplateMasterRepository(string databaseName) : base(databaseName, "TrackingProcessTemplateID")
        {
        }

        public List<TrackingProcessTemplateMaster> GetAllFromTrackingProcessTemplateMaster()
        {
            return GetAll();
        }

        public TrackingProcessTemplateMaster GetTrackingProcessTemplateMasterByTrackingProcessTemplateID(int trackingProcessTemplateID)
        {
            return GetOne(trackingProcessTemplateID);
        }

        /// <summary>
        /// gTrackingProcessTemplateName, gTrackingProcessTemplateID, gCreatedOn, gDescription, gCreatedBy, gLastUpdatedBy, gLastUpdatedOn name no column of TrackingProcessTemplateMaster, so they filter nothing.
        /// </summary>
        public List<TrackingProcessTemplateMaster> GetTrackingProcessTemplateMasterSearch(int? gTrackingProcessTemplateName, object gTrackingProcessTemplateID, object gCreatedOn, int? gDescription, bool? active, int? gCreatedBy, int? gLastUpdatedBy, string gLastUpdatedOn)
        {
            // Each member keeps its parameter's declared type, so gTrackingProcessTemplateID and
            // gCreatedOn go in as object, while gTrackingProcessTemplateName goes in as an int.
            return Search(new { gTrackingProcessTemplateName, gTrackingProcessTemplateID, gCreatedOn, gDescription, active, gCreatedBy, gLastUpdatedBy, gLastUpdatedOn });
        }

        public List<TrackingProcessTemplateMaster> ProcessManyTrackingProcessTemplateMasterXML(string xml)
        {
            // No transaction argument is passed, so the XML batch runs on its own.
            return ProcessXML(xml);
        }
    }
}
