/*
 * Exposes only the courier key, an int that defaults to 0.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Courier
    {
        public int CourierID { get; set; }
    }
}
