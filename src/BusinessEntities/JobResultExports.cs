/*
 * Holds its own integer key alone, with no other state.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobResultExports
    {
        public int JobResultExportsID { get; set; }
    }
}
