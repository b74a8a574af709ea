/*
 * Holds the element key and a DigestCode string, the same field name that Digest uses.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Element
    {
        public string DigestCode { get; set; }
        public int ElementID { get; set; }
    }
}
