/*
 * Carries only AssetDetailID, a non-nullable int that defaults to 0.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class AssetDetail
    {
        public int AssetDetailID { get; set; }
    }
}
