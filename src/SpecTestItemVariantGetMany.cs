/*
 * Enumerates three ID keys, numbered 0 to 2, starting with SpecID.
 */
namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public enum SpecTestItemVariantGetMany
    {
        SpecID = 0,
        SpecTestItemVariantID = 1,
        SpecTestItemCheckRuleID = 2,
    }
}
