/*
 * Holds a named asset subtype with audit fields. Its AssetTypeID is int?, the same type as
 * AssetType's int key, and may stay null.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class AssetSubType
    {
        public string ActionRequired { get; set; }
        public bool? Active { get; set; }
        public int AssetSubTypeID { get; set; }
        public string AssetSubTypeName { get; set; }
        public int? AssetTypeID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? Flags { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
    }
}
