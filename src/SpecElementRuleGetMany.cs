/*
 * Enumerates two ID keys: SpecID as 0 and SpecGroupRuleID as 1.
 */
namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public enum SpecElementRuleGetMany
    {
        SpecID = 0,
        SpecGroupRuleID = 1,
    }
}
