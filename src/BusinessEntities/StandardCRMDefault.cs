/*
 * Minimal record: an integer key, a nullable StandardID and an Element string.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class StandardCRMDefault
    {
        public string Element { get; set; }
        public int StandardCRMDefaultID { get; set; }
        public int? StandardID { get; set; }
    }
}
