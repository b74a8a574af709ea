using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class TrackingProcessTemplateRepository : Repository<TrackingProcessTemplate>
    {
        public TrackingProcessTemplateRepository(string databaseName) : base(databaseName, "TrackingProcessTemplateAutoID")
        {
        }

        public List<TrackingProcessTemplate> GetAllFromTrackingProcessTemplate()
        {
            return GetAll();
        }

        public TrackingProcessTemplate GetTrackingProcessTemplateByTrackingProcessTemplateAutoID(int trackingProcessTemplateAutoID)
        {
            return GetOne(trackingProcessTemplateAutoID);
        }

        /// <summary>
        /// arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8 name no column of TrackingProcessTemplate, so they filter nothing.
        /// TrackingProcessTemplateDataController.Search passes its slots by position only, and
        /// nothing in the code says which column each slot holds.
        /// </summary>
        public List<TrackingProcessTemplate> GetTrackingProcessTemplateSearch(int? arg0, int? arg1, int? arg2, int? arg3, string arg4, int? arg5, int? arg6, int? arg7, string arg8)
        {
            return Search(new { arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8 });
        }

        public List<TrackingProcessTemplate> ProcessManyTrackingProcessTemplateXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
