using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class PhoneEmailTypeRepository : Repository<PhoneEmailType>
    {
        public PhoneEmailTypeRepository(string databaseName) : base(databaseName, "PhoneEmailTypeID")
        {
        }

        public PhoneEmailType GetPhoneEmailTypeByPhoneEmailTypeID(int phoneEmailTypeID)
        {
            return GetOne(phoneEmailTypeID);
        }

        public List<PhoneEmailType> GetAllFromPhoneEmailType()
        {
            return GetAll();
        }

        /// <summary>
        /// arg0, arg1, arg2, arg3, arg4, arg5 name no column of PhoneEmailType, so they filter nothing.
        /// PhoneEmailTypeDataController.Search passes its slots by position only, nothing in the
        /// code says which column each slot holds, and a PhoneEmailType record holds only its key.
        /// </summary>
        public List<PhoneEmailType> GetPhoneEmailTypeSearch(int? arg0, int? arg1, string arg2, int? arg3, int? arg4, string arg5)
        {
            return Search(new { arg0, arg1, arg2, arg3, arg4, arg5 });
        }
    }
}
