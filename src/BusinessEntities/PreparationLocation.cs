/*
 * Carries only an int identifier, which reads 0 until assigned.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class PreparationLocation
    {
        public int PreparationLocationID { get; set; }
    }
}
