/*
 * Exposes only the crusher key, an int that defaults to 0.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Crusher
    {
        public int CrusherID { get; set; }
    }
}
