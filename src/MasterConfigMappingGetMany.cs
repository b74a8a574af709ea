/*
 * Enumerates a single ID key, SourceChartConfigurationID, with the value 0.
 */
namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public enum MasterConfigMappingGetMany
    {
        SourceChartConfigurationID = 0,
    }
}
