/*
 * All four properties are non-nullable ints, so every field reads zero rather than null when
 * unset.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class StandardSetDetail
    {
        public int StandardID { get; set; }
        public int StandardSequence { get; set; }
        public int StandardSetDetailID { get; set; }
        public int StandardSetID { get; set; }
    }
}
