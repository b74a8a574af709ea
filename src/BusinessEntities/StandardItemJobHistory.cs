/*
 * Carries a lone integer key, defaulting to zero when unassigned.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class StandardItemJobHistory
    {
        public int StandardItemJobHistoryId { get; set; }
    }
}
