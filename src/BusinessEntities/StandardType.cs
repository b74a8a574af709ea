/*
 * A single integer key property and nothing else; it defaults to zero.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class StandardType
    {
        public int StandardTypeID { get; set; }
    }
}
