/*
 * Data holder carrying only the integer key of a yard location.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class YardLocation
    {
        public int YardLocationID { get; set; }
    }
}
