/*
 * Carries a single int identifier that reads 0 until assigned.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Pulverizer
    {
        public int PulverizerID { get; set; }
    }
}
