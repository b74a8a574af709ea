/*
 * Exposes only the link key, an int that defaults to 0.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class FormFormSourceSetting
    {
        public int FormFormSourceSettingID { get; set; }
    }
}
