/*
 * Plain record keyed by a long id; JobID and SampleID are long? while both storage item ids and
 * MaterialTypeID are int?, so mixing them needs casts.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class StorageSecondaryItem
    {
        public string ActionRequired { get; set; }
        public int? CurrentStorageItemID { get; set; }
        public int? Flags { get; set; }
        public long? JobID { get; set; }
        public int? MaterialTypeID { get; set; }
        public int? OrginalStorageItemID { get; set; }
        public long? SampleID { get; set; }
        public int? StorageItemSeqNo { get; set; }
        public long StorageSecondaryItemID { get; set; }
        public string StorageSecondaryItemName { get; set; }
    }
}
