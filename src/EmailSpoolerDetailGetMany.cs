/*
 * Enumerates two ID keys: EmailSpoolerID as 0 and EmailSpoolerDetailID as 1.
 */
namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public enum EmailSpoolerDetailGetMany
    {
        EmailSpoolerID = 0,
        EmailSpoolerDetailID = 1,
    }
}
