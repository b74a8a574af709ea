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
        /// locationID, workTypeID, labelTypeID, reportTemplateID, lims_ContainerID2, preservativeTypeID, isActive, lims_ContainerTypeID, fromdate, samplingLocation, todate, sampleIDList, jobID, flags, labelTitle name no column of LabelSetting, so they filter nothing.
        /// </summary>
        public List<LabelSetting> GetLabelSettingSearch(int? labelSettingID, int? locationID, int? workTypeID, int? labelTypeID, int? reportTemplateID, string lims_ContainerID2, int? preservativeTypeID, bool? isActive, int? lims_ContainerTypeID, DateTime? fromdate, string samplingLocation, DateTime? todate, string sampleIDList, int? jobID, int? flags, string labelTitle)
        {
            return Search(new { labelSettingID, locationID, workTypeID, labelTypeID, reportTemplateID, lims_ContainerID2, preservativeTypeID, isActive, lims_ContainerTypeID, fromdate, samplingLocation, todate, sampleIDList, jobID, flags, labelTitle });
        }
    }
}
