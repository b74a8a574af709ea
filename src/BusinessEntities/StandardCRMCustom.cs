/*
 * Same five properties, names and types as StandardCRM, with no conversion or logic between them.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class StandardCRMCustom
    {
        public string DigestCode { get; set; }
        public string Element { get; set; }
        public int? LocationID { get; set; }
        public int StandardCRMID { get; set; }
        public int? StandardID { get; set; }
    }
}
