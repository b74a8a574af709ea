/*
 * Holds Source, SourceType, Target, TargetNumber and CreatedBy strings and a nullable bool Link,
 * and has no ID property.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class LinkTable
    {
        public string CreatedBy { get; set; }
        public bool? Link { get; set; }
        public string Source { get; set; }
        public string SourceType { get; set; }
        public string Target { get; set; }
        public string TargetNumber { get; set; }
    }
}
