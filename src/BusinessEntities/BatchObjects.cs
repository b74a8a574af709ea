/*
 * Holds one batch entry. BatchID and SampleID are long?, so BatchID matches Batch's long key,
 * while this entry's own BatchObjectsID is a plain int.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class BatchObjects
    {
        public string ActionRequired { get; set; }
        public long? BatchID { get; set; }
        public int BatchObjectsID { get; set; }
        public int? Flag { get; set; }
        public int? ObjectID { get; set; }
        public string ObjectType { get; set; }
        public int? RunNumberSeq { get; set; }
        public long? SampleID { get; set; }
        public int? SequenceNo { get; set; }
    }
}
