using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class StorageItemTemplate
    {
        public int StorageTemplateID { get; set; }
    }
}
