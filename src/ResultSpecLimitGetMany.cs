/*
 * Enumerates five ID keys, numbered 0 to 4, from SpecID to ResultID.
 */
namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public enum ResultSpecLimitGetMany
    {
        SpecID = 0,
        SpecElementLimitID = 1,
        ResultSpecLimitID = 2,
        SampleID = 3,
        ResultID = 4,
    }
}
