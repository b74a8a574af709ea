/*
 * Defines just one integer key, which defaults to zero.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class StorageMaterialType
    {
        public int StorageMaterialTypeID { get; set; }
    }
}
