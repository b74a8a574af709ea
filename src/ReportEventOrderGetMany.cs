/*
 * Enumerates four ID keys, numbered 0 to 3, starting with ReportEventOrderID.
 */
namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public enum ReportEventOrderGetMany
    {
        ReportEventOrderID = 0,
        ReportEVentItemID = 1,
        ReportEventID = 2,
        ReportBatchEventID = 3,
    }
}
