/*
 * Holds its int ID and a nullable ClientID, which is null until set.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class LegacyQCSampleResult
    {
        public int? ClientID { get; set; }
        public int LegacyQCSampleResultID { get; set; }
    }
}
