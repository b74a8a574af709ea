/*
 * Job details keyed by a non-nullable long JobID: box and lot numbers, grade ordered,
 * presentation, coordinator and team, status, location, source-system job reference, flags,
 * activation fields and audit fields.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobMMT
    {
        public string ActionRequired { get; set; }
        public string BoxNo { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? Flags { get; set; }
        public string GradeOrdered { get; set; }
        /// <summary>
        /// Activation is spread over IsActivated, IsActivatedOn and IsAvtivatedBy, which are set
        /// independently.
        /// </summary>
        public bool? IsActivated { get; set; }
        public DateTime? IsActivatedOn { get; set; }
        public string IsAvtivatedBy { get; set; }
        public bool? IsMadeUpComposite { get; set; }
        public bool? IsNoMsds { get; set; }
        public string JobCoordinator { get; set; }
        public long JobID { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int? LocationID { get; set; }
        public string LotNo { get; set; }
        public string Presentation { get; set; }
        /// <summary>
        /// An int here, whereas JobOP.SourceSystemID is a long.
        /// </summary>
        public int? SourceSystemID { get; set; }
        public string SourceSystemJobName { get; set; }
        public int? StatusID { get; set; }
        public string Team { get; set; }
    }
}
