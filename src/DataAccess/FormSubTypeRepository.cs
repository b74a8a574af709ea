using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class FormSubTypeRepository : Repository<FormSubType>
    {
        public FormSubTypeRepository(string databaseName) : base(databaseName, "FormSubTypeID")
        {
        }

        public List<FormSubType> GetAllFromFormSubType()
        {
            return GetAll();
        }

        public FormSubType GetFormSubTypeByFormSubTypeID(int formSubTypeID)
        {
            return GetOne(formSubTypeID);
        }

        /// <summary>
        /// arg0, arg1, arg2, arg3, arg4, arg5 name no column of FormSubType, so they filter nothing.
        /// </summary>
        public List<FormSubType> GetFormSubTypeSearch(int? arg0, string arg1, int? arg2, int? arg3, int? arg4, string arg5)
        {
            return Search(new { arg0, arg1, arg2, arg3, arg4, arg5 });
        }
    }
}
