/*
 * Enumerates two ID keys: StandardID as 0 and StandardCertID as 1.
 */
namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public enum StandardCertGetMany
    {
        StandardID = 0,
        StandardCertID = 1
    }
}
