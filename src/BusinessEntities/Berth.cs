/*
 * Carries only BerthID, a non-nullable int that defaults to 0.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Berth
    {
        public int BerthID { get; set; }
    }
}
