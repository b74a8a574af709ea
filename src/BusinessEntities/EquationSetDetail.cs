/*
 * Links one equation string to a set; EquationSetID is non-nullable and reads 0 when unassigned.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class EquationSetDetail
    {
        public string Equation { get; set; }
        public int EquationSetDetailID { get; set; }
        public int EquationSetID { get; set; }
    }
}
