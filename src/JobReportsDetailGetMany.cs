/*
 * Enumerates a single ID key, JobReportsID, with the value 0.
 */
namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public enum JobReportsDetailGetMany
    {
        JobReportsID = 0,
    }
}
