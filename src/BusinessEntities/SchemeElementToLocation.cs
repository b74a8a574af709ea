/*
 * Holds only one int ID, which reads 0 until assigned.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SchemeElementToLocation
    {
        public int SchemeElementID { get; set; }
    }
}
