/*
 * Holds a non-nullable template key and an optional LocationID.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class StorageItemTemplate
    {
        public int? LocationID { get; set; }
        public int StorageTemplateID { get; set; }
    }
}
