/*
 * Enumerates two ID keys: SpecID as 0 and SpecRuleID as 1.
 */
namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public enum SpecRuleGetMany
    {
        SpecID = 0,
        SpecRuleID = 1,
    }
}
