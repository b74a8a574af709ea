/*
 * Exposes only the digest type key, an int defaulting to 0.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class DigestType
    {
        public int DigestTypeID { get; set; }
    }
}
