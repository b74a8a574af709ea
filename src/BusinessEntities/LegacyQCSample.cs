/*
 * Holds its int ID and a nullable ClientID, which is null until set.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class LegacyQCSample
    {
        public int? ClientID { get; set; }
        public int LegacyQCSampleID { get; set; }
    }
}
