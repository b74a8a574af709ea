/*
 * Pairs an optional hazard key with a country held as free text.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class HazardToCountry
    {
        public string ActionRequired { get; set; }
        public string Country { get; set; }
        public int? HazardID { get; set; }
        public int HazardToCountryID { get; set; }
    }
}
