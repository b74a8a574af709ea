/*
 * Holds one record's values in public auto-properties. SQCDataSourceID is the only non-nullable
 * member. WhereClause is stored as free text that nothing here checks or parses.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SQCDataSource
    {
        public string ActionRequired { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public short? DivisionID { get; set; }
        public int? Flags { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int? LocationID { get; set; }
        public string Name { get; set; }
        public int SQCDataSourceID { get; set; }
        public string WhereClause { get; set; }
    }
}
