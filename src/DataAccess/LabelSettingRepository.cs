using System.Xml.Linq;
using System.Linq;
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class LabelSettingRepository : Repository<LabelSetting>
    {
        public LabelSettingRepository(string databaseName) : base(databaseName, "LabelSettingID")
        {
        }

        public List<LabelSetting> GetAllFromLabelSetting()
        {
            return GetAll();
        }

        public LabelSetting GetLabelSettingByLabelSettingID(int labelSettingID)
        {
            return GetOne(labelSettingID);
        }

        /// <summary>
        /// lims_ContainerID2, preservativeTypeID, lims_ContainerTypeID, fromdate, samplingLocation, todate, sampleIDList, jobID, labelTitle name no column of LabelSetting, so they filter nothing.
        /// </summary>
        public List<LabelSetting> GetLabelSettingSearch(int? labelSettingID, int? locationID, int? workTypeID, int? labelTypeID, int? reportTemplateID, string lims_ContainerID2, int? preservativeTypeID, bool? isActive, int? lims_ContainerTypeID, DateTime? fromdate, string samplingLocation, DateTime? todate, string sampleIDList, int? jobID, int? flags, string labelTitle)
        {
            return Search(new { labelSettingID, locationID, workTypeID, labelTypeID, reportTemplateID, lims_ContainerID2, preservativeTypeID, isActive, lims_ContainerTypeID, fromdate, samplingLocation, todate, sampleIDList, jobID, flags, labelTitle });
        }
    

        /// <summary>
        /// The settings whose column fieldName holds one of the ids of the XML list; locationID,
        /// workTypeID, isActive and flags narrow the match when set.
        /// </summary>
        public List<LabelSetting> GetManyLabelSettingByCustomIDs(string xmlIDs, string fieldName, int? locationID, int? workTypeID, bool? isActive, int? flags)
        {
            return Query<LabelSetting>("SELECT * FROM LabelSetting WHERE " + Quote(fieldName) + " IN @ids"
                + " AND (@locationID IS NULL OR LocationID = @locationID) AND (@workTypeID IS NULL OR WorkTypeID = @workTypeID)"
                + " AND (@isActive IS NULL OR IsActive = @isActive) AND (@flags IS NULL OR Flags = @flags)",
                new { ids = XDocument.Parse(xmlIDs).Root.Elements().Select(e => e.Value).ToArray(), locationID, workTypeID, isActive, flags });
        }
}
}
