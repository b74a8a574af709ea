/*
 * Plain record of settable properties; unlike every other entity here that has a LocationID, this
 * one is a non-nullable int, so an unassigned instance reports location zero instead of null.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Standard
    {
        public string ActionRequired { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? Flags { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
        public string ShortName { get; set; }
        public int StandardID { get; set; }
        public string StandardName { get; set; }
    }
}
