/*
 * Holds only one int ID, which reads 0 until assigned.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SchemeToLocation
    {
        public int SchemeToLocationID { get; set; }
    }
}
