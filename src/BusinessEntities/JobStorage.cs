/*
 * Carries only its own integer key, with no other state.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobStorage
    {
        public int JobStorageID { get; set; }
    }
}
