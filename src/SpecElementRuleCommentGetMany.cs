/*
 * Enumerates three ID keys: SpecID, SpecGroupRuleID and SpecSubGroupRuleID, numbered 0 to 2.
 */
namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public enum SpecElementRuleCommentGetMany
    {
        SpecID = 0,
        SpecGroupRuleID = 1,
        SpecSubGroupRuleID = 2,
    }
}
