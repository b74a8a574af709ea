/*
 * Holds its int ID and a nullable AddressID reference.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Location
    {
        public int? AddressID { get; set; }
        public int LocationID { get; set; }
    }
}
