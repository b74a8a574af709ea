/*
 * Holds one element symbol entry under a display entry as plain properties.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SampleTemplateConfigurationDisplayElementSymbol
    {
        public bool? Active { get; set; }
        public string Caption { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string ElementSymbol { get; set; }
        public int? Flags { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int? LocationID { get; set; }
        /// <summary>
        /// An int key, narrower than the long SampleTemplateConfigurationDisplayID of its parent.
        /// </summary>
        public int SampleTemplateConfigurationDisplayElementSymbolID { get; set; }
        /// <summary>
        /// A long? that takes the parent display's long ID without conversion.
        /// </summary>
        public long? SampleTemplateConfigurationDisplayID { get; set; }
        /// <summary>
        /// A nullable int, so entries without it have no value to sort by.
        /// </summary>
        public int? Sequence { get; set; }
    }
}
