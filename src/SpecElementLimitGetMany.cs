/*
 * Enumerates three ID keys: SpecID, SpecElementID and SpecElementLimitID, numbered 0 to 2.
 */
namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public enum SpecElementLimitGetMany
    {
        SpecID = 0,
        SpecElementID = 1,
        SpecElementLimitID = 2,
    }
}
