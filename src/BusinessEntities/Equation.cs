/*
 * Holds the equation key and an optional location number.
 */
namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Equation
    {
        public int EquationID { get; set; }
        public int? LocationID { get; set; }
    }
}
