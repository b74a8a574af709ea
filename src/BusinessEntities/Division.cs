/*
 * Holds the division key as a short, matching DivisionID fields elsewhere.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Division
    {
        public short DivisionID { get; set; }
    }
}
