/*
 * Holds just AssetID, an int that is 0 on a new instance.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Asset
    {
        public int AssetID { get; set; }
    }
}
