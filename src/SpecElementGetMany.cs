/*
 * Enumerates two ID keys: SpecID as 0 and SpecElementID as 1.
 */
namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public enum SpecElementGetMany
    {
        SpecID = 0,
        SpecElementID = 1,
    }
}
