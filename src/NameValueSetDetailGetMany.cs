/*
 * Enumerates two ID keys: NameValueSetID as 0 and NameValueSetDetailID as 1.
 */
namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public enum NameValueSetDetailGetMany
    {
        NameValueSetID = 0,
        NameValueSetDetailID = 1,
    }
}
