using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class StandardCRMRepository : Repository<StandardCRM>
    {
        public StandardCRMRepository(string databaseName) : base(databaseName, "StandardCRMID")
        {
        }

        public List<StandardCRM> GetAllFromStandardCRM()
        {
            return GetAll();
        }

        public StandardCRM GetStandardCRMByStandardCRMID(int standardCRMID)
        {
            return GetOne(standardCRMID);
        }

        /// <summary>
        /// arg0, arg1, arg2, arg3, arg4, arg5, arg6 name no column of StandardCRM, so they filter nothing.
        /// </summary>
        public List<StandardCRM> GetStandardCRMSearch(int? arg0, string arg1, string arg2, int? arg3, int? arg4, string arg5, int? arg6)
        {
            return Search(new { arg0, arg1, arg2, arg3, arg4, arg5, arg6 });
        }
    }
}
