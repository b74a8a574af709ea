/*
 * Holds a named batch with a 64-bit BatchID and an optional SchemeID.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Batch
    {
        public long BatchID { get; set; }
        public string Name { get; set; }
        public int? SchemeID { get; set; }
    }
}
