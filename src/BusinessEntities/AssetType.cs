/*
 * Holds a single non-nullable AssetTypeID, which is 0 until it is assigned.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class AssetType
    {
        public int AssetTypeID { get; set; }
    }
}
