/*
 * Enumerates three ID keys, numbered 0 to 2, ending with ReportBatchEventID.
 */
namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public enum ReportEventItemGetMany
    {
        ReportEVentItemID = 0,
        ReportEventID = 1,
        ReportBatchEventID = 2,
    }
}
