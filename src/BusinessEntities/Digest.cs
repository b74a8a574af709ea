/*
 * Holds a DigestCode string and a non-nullable LocationID, which reads 0 unless set.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Digest
    {
        public string DigestCode { get; set; }
        public int LocationID { get; set; }
    }
}
