/*
 * Carries one int identifier, spelled ProcessTypeId, that defaults to 0.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ProcessTypes
    {
        public int ProcessTypeId { get; set; }
    }
}
