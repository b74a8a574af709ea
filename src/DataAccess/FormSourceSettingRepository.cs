/*
 * Forwards FormSourceSetting reads to the generic repository: all rows, one row by its key, or a
 * search over six positional values.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class FormSourceSettingRepository : Repository<FormSourceSetting>
    {
        /// <summary>
        /// The key column name is a literal string, not checked against the entity by the compiler.
        /// </summary>
        public FormSourceSettingRepository(string databaseName) : base(databaseName, "FormSourceSettingID")
        {
        }

        public List<FormSourceSetting> GetAllFromFormSourceSetting()
        {
            return GetAll();
        }

        public FormSourceSetting GetFormSourceSettingByFormSourceSettingID(int formSourceSettingID)
        {
            return GetOne(formSourceSettingID);
        }

        /// <summary>
        /// arg0, arg1, arg2, arg3, arg4, arg5 name no column of FormSourceSetting, so they filter nothing.
        /// </summary>
        public List<FormSourceSetting> GetFormSourceSettingSearch(int? arg0, int? arg1, int? arg2, int? arg3, int? arg4, string arg5)
        {
            // The values reach Search as arg0 to arg5 in call order; only arg5 is text, and the
            // others are nullable ints.
            return Search(new { arg0, arg1, arg2, arg3, arg4, arg5 });
        }
    }
}
