/*
 * Enumerates two ID keys: SpecID as 0 and SpecSampleCheckRuleID as 1.
 */
namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public enum SpecSampleCheckRuleGetMany
    {
        SpecID = 0,
        SpecSampleCheckRuleID = 1,
    }
}
