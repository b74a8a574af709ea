/*
 * Enumerates four ID keys, numbered 0 to 3, starting with SubContractID.
 */
namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public enum SubContractSampleDetailGetMany
    {
        SubContractID = 0,
        SubContractSampleDetailID = 1,
        SourceSampleID = 2,
        SubContractSampleID = 3,
    }
}
