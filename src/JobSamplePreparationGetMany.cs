/*
 * Enumerates two ID keys: JobID as 0 and JobSamplePreparationID as 1.
 */
namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public enum JobSamplePreparationGetMany
    {
        JobID = 0,
        JobSamplePreparationID = 1,
    }
}
