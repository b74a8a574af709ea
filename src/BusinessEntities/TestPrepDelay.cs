/*
 * Only a non-nullable integer key is declared, defaulting to zero.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class TestPrepDelay
    {
        public int TestPrepDelayID { get; set; }
    }
}
