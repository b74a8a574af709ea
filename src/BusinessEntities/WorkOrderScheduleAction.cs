/*
 * Data holder for one scheduled action of a work order, with its task and schedule IDs.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class WorkOrderScheduleAction
    {
        public string ActionRequired { get; set; }
        /// <summary>
        /// Not nullable, so an instance whose value was never set reads as DateTime.MinValue.
        /// </summary>
        public DateTime ExecutionDateTime { get; set; }
        public int? Flags { get; set; }
        public int? TaskID { get; set; }
        public int? WorkOrderID { get; set; }
        public int WorkOrderScheduleActionID { get; set; }
        public int? WorkOrderScheduleID { get; set; }
    }
}
