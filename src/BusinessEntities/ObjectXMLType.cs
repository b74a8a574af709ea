using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    /// <summary>
    /// Carries a single int, ObjectXMLTypeID, which reads 0 until assigned.
    /// </summary>
    public class ObjectXMLType
    {
        public int ObjectXMLTypeID { get; set; }
    }
}
