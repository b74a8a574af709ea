/*
 * Carries only CalibrationID, a non-nullable int that defaults to 0.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Calibration
    {
        public int CalibrationID { get; set; }
    }
}
