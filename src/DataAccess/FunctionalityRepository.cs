using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class FunctionalityRepository : Repository<Functionality>
    {
        public FunctionalityRepository(string databaseName) : base(databaseName, "FunctionalityID")
        {
        }

        public List<Functionality> GetAllFromFunctionality()
        {
            return GetAll();
        }

        public Functionality GetFunctionalityByFunctionalityID(int functionalityID)
        {
            return GetOne(functionalityID);
        }

        /// <summary>
        /// arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7 name no column of Functionality, so they filter nothing.
        /// FunctionalityDataController.Search passes its slots by position only, nothing in the
        /// code says which column each slot holds, and a Functionality record holds only its key.
        /// </summary>
        public List<Functionality> GetFunctionalitySearch(bool? arg0, int? arg1, int? arg2, string arg3, string arg4, int? arg5, int? arg6, string arg7)
        {
            return Search(new { arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7 });
        }
    }
}
