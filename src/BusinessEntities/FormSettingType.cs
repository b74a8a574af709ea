/*
 * Exposes only the setting type key, an int defaulting to 0.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class FormSettingType
    {
        public int FormSettingTypeID { get; set; }
    }
}
