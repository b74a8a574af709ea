using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class LabelSetting
    {
        public int LabelSettingID { get; set; }
    }
}
