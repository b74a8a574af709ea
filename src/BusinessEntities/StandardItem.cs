/*
 * Four properties only: an integer key, a nullable StandardID, and two strings with no format
 * rules.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class StandardItem
    {
        public string DigestCode { get; set; }
        public string Element { get; set; }
        public int? StandardID { get; set; }
        public int StandardItemID { get; set; }
    }
}
