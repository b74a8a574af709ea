/*
 * Pairs a required AssetPartID with an AssetID that may be null.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class AssetPart
    {
        public int? AssetID { get; set; }
        public int AssetPartID { get; set; }
    }
}
