/*
 * Enumerates a single ID key, JobID, with the value 0.
 */
namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public enum ProductionListGetMany
    {
        JobID = 0,
    }
}
