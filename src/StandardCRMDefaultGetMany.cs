/*
 * Enumerates two ID keys: StandardID as 0 and StandardCRMDefaultID as 1.
 */
namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public enum StandardCRMDefaultGetMany
    {
        StandardID = 0,
        StandardCRMDefaultID = 1,
    }
}
