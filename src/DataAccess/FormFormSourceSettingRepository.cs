/*
 * Forwards FormFormSourceSetting reads to the generic repository: all rows, one row by its key, or
 * a search over seven positional values.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class FormFormSourceSettingRepository : Repository<FormFormSourceSetting>
    {
        /// <summary>
        /// The key column is given as a literal string, kept in step with the entity by hand.
        /// </summary>
        public FormFormSourceSettingRepository(string databaseName) : base(databaseName, "FormFormSourceSettingID")
        {
        }

        public List<FormFormSourceSetting> GetAllFromFormFormSourceSetting()
        {
            return GetAll();
        }

        public FormFormSourceSetting GetFormFormSourceSettingByFormFormSourceSettingID(int formFormSourceSettingID)
        {
            return GetOne(formFormSourceSettingID);
        }

        /// <summary>
        /// arg0, arg1, arg2, arg3, arg4, arg5, arg6 name no column of FormFormSourceSetting, so they filter nothing.
        /// </summary>
        public List<FormFormSourceSetting> GetFormFormSourceSettingSearch(int? arg0, int? arg1, int? arg2, int? arg3, int? arg4, int? arg5, string arg6)
        {
            // The values reach Search as properties arg0 to arg6, so only their position in the
            // call tells which is which.
            return Search(new { arg0, arg1, arg2, arg3, arg4, arg5, arg6 });
        }
    }
}
