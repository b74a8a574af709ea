/*
 * Declares one integer key property and nothing else.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class WeighingAlert
    {
        public int WeighingAlertID { get; set; }
    }
}
