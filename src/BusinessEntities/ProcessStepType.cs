/*
 * Carries one int key, reading 0 until set, and no other members.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ProcessStepType
    {
        public int ProcessStepTypeID { get; set; }
    }
}
