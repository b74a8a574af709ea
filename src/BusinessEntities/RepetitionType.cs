using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    /// <summary>
    /// Holds a single int identifier that reads 0 on a new object.
    /// </summary>
    public class RepetitionType
    {
        public int RepetitionTypeID { get; set; }
    }
}
