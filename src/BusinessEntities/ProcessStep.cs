/*
 * Holds a single int identifier, 0 on a new object, and nothing else.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ProcessStep
    {
        public int ProcessStepID { get; set; }
    }
}
