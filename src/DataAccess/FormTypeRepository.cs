using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class FormTypeRepository : Repository<FormType>
    {
        public FormTypeRepository(string databaseName) : base(databaseName, "FormTypeID")
        {
        }

        public List<FormType> GetAllFromFormType()
        {
            return GetAll();
        }

        public FormType GetFormTypeByFormTypeID(int formTypeID)
        {
            return GetOne(formTypeID);
        }

        /// <summary>
        /// arg0, arg1, arg2, arg3, arg4, arg5 name no column of FormType, so they filter nothing.
        /// </summary>
        public List<FormType> GetFormTypeSearch(int? arg0, string arg1, int? arg2, int? arg3, int? arg4, string arg5)
        {
            return Search(new { arg0, arg1, arg2, arg3, arg4, arg5 });
        }
    }
}
