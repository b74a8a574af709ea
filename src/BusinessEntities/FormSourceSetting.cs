/*
 * Exposes only the source setting key, an int defaulting to 0.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class FormSourceSetting
    {
        public int FormSourceSettingID { get; set; }
    }
}
