/*
 * Exposes only the functionality key, an int that defaults to 0.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Functionality
    {
        public int FunctionalityID { get; set; }
    }
}
