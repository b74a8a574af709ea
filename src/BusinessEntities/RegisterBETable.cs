using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    /// <summary>
    /// Carries only an int identifier, defaulting to 0 until set.
    /// </summary>
    public class RegisterBETable
    {
        public int RegisterBETableID { get; set; }
    }
}
