/*
 * Holds a lab section name with nullable department and location IDs, plus its own non-nullable
 * ID.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class LabSection
    {
        public int? DepartmentID { get; set; }
        public int LabSectionID { get; set; }
        public string LabSectionName { get; set; }
        public int? LocationID { get; set; }
    }
}
