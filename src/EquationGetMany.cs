/*
 * Enumerates a single ID key, EquationID, with the value 0.
 */
namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public enum EquationGetMany
    {
        EquationID = 0,
    }
}
