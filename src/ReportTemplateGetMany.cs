/*
 * Enumerates a single ID key, ReportTemplateID, with the value 0.
 */
namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public enum ReportTemplateGetMany
    {
        ReportTemplateID = 0,
    }
}
