/*
 * Enumerates two ID keys: SpecID as 0 and SpecLimitTypeID as 1.
 */
namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public enum SpecLimitTypeGetMany
    {
        SpecID = 0,
        SpecLimitTypeID = 1,
    }
}
