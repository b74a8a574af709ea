/*
 * Holds a Code string and an int ID that reads 0 until set.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class LimitCode
    {
        public string Code { get; set; }
        public int LimitCodeID { get; set; }
    }
}
