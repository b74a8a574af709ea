/*
 * Enumerates two ID keys: SpecID as 0 and SpecTestItemCheckRuleID as 1.
 */
namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public enum SpecTestItemCheckRuleGetMany
    {
        SpecID = 0,
        SpecTestItemCheckRuleID = 1,
    }
}
