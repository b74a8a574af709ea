/*
 * Holds a sample template configuration with three child lists of display, filter and QC rule
 * entries; it has no constructor, so each list is null on a new instance until assigned.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SampleTemplateConfiguration
    {
        public bool? Active { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? Flags { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int? LocationID { get; set; }
        public string SampleTemplateConfigurationDescription { get; set; }
        /// <summary>
        /// Not initialized here, so calling Add before assigning a List throws a
        /// NullReferenceException; the same holds for the filter and QC rule lists.
        /// </summary>
        public List<SampleTemplateConfigurationDisplay> SampleTemplateConfigurationDisplayList { get; set; }
        public List<SampleTemplateConfigurationFilter> SampleTemplateConfigurationFilterList { get; set; }
        /// <summary>
        /// Non-nullable long; the three child types point back to it with a long?
        /// SampleTemplateConfigurationID.
        /// </summary>
        public long SampleTemplateConfigurationID { get; set; }
        public string SampleTemplateConfigurationName { get; set; }
        public List<SampleTemplateConfigurationQCRule> SampleTemplateConfigurationQCRuleList { get; set; }
    }
}
