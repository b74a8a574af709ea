/*
 * Enumerates three ID keys, numbered 0 to 2, starting with SpecID.
 */
namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public enum SpecTestItemCheckRuleDetailGetMany
    {
        SpecID = 0,
        SpecTestItemCheckRuleDetailID = 1,
        SpecTestItemCheckRuleID = 2,
    }
}
