/*
 * Operational details keyed by a non-nullable long JobID: operation type, coordinator name and
 * email, overtime approval, approver and charge values, status, location, source-system references
 * and audit fields.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobOP
    {
        public string ActionRequired { get; set; }
        public string CoordinatorEmail { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? Flags { get; set; }
        public string JobCoordinator { get; set; }
        public long JobID { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int? LocationID { get; set; }
        public string OperationType { get; set; }
        /// <summary>
        /// OvertimeApprovalBy, OvertimeApproved and OvertimeCharged are independent nullable
        /// values.
        /// </summary>
        public string OvertimeApprovalBy { get; set; }
        public bool? OvertimeApproved { get; set; }
        public bool? OvertimeCharged { get; set; }
        public long? SourceSystemID { get; set; }
        public string SourceSystemJobName { get; set; }
        public int? StatusID { get; set; }
    }
}
