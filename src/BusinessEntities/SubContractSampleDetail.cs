/*
 * Links a sample to a subcontract through plain nullable ids; SubContractID and SampleContainerID
 * are long?, while SourceSampleID and SubContractSampleID are int?, so values taken from long
 * sample ids elsewhere need an explicit cast.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SubContractSampleDetail
    {
        public string ActionRequired { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int? Flags { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public long? SampleContainerID { get; set; }
        public int? SourceSampleID { get; set; }
        public long? SubContractID { get; set; }
        public long SubContractSampleDetailID { get; set; }
        public int? SubContractSampleID { get; set; }
    }
}
