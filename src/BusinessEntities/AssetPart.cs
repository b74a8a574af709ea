using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class AssetPart
    {
        public int AssetPartID { get; set; }
    }
}
