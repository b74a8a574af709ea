/*
 * Forwards FormSettingType reads to the generic repository: all rows, one row by its key, or a
 * search over six positional values.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class FormSettingTypeRepository : Repository<FormSettingType>
    {
        /// <summary>
        /// The key column name is a literal string, not checked against the entity by the compiler.
        /// </summary>
        public FormSettingTypeRepository(string databaseName) : base(databaseName, "FormSettingTypeID")
        {
        }

        public List<FormSettingType> GetAllFromFormSettingType()
        {
            return GetAll();
        }

        public FormSettingType GetFormSettingTypeByFormSettingTypeID(int formSettingTypeID)
        {
            return GetOne(formSettingTypeID);
        }

        /// <summary>
        /// arg0, arg1, arg2, arg3, arg4, arg5 name no column of FormSettingType, so they filter nothing.
        /// </summary>
        public List<FormSettingType> GetFormSettingTypeSearch(int? arg0, string arg1, int? arg2, int? arg3, int? arg4, string arg5)
        {
            // The values reach Search as arg0 to arg5 in call order, so a caller must keep to that
            // order.
            return Search(new { arg0, arg1, arg2, arg3, arg4, arg5 });
        }
    }
}
