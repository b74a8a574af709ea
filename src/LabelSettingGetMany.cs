/*
 * Enumerates two ID keys: LabelTypeID as 0 and LabelSettingID as 1.
 */
namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public enum LabelSettingGetMany
    {
        LabelTypeID = 0,
        LabelSettingID = 1,
    }
}
