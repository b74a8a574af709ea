using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class FormRepository : Repository<Form>
    {
        public FormRepository(string databaseName) : base(databaseName, "FormID")
        {
        }

        public List<Form> GetAllFromForm()
        {
            return GetAll();
        }

        public Form GetFormByFormID(int formID)
        {
            return GetOne(formID);
        }

        /// <summary>
        /// arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11 name no column of Form, so they filter nothing.
        /// </summary>
        public List<Form> GetFormSearch(int? arg0, string arg1, string arg2, int? arg3, int? arg4, int? arg5, int? arg6, string arg7, int? arg8, int? arg9, int? arg10, string arg11)
        {
            return Search(new { arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11 });
        }
    }
}
