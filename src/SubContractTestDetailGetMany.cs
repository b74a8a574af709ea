/*
 * Enumerates three ID keys, numbered 0 to 2, starting with SubContractID.
 */
namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public enum SubContractTestDetailGetMany
    {
        SubContractID = 0,
        SubContractSampleDetailID = 1,
        SubContractTestDetailID = 2,
    }
}
