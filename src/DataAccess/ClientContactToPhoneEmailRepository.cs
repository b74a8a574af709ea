using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ClientContactToPhoneEmailRepository : Repository<ClientContactToPhoneEmail>
    {
        public ClientContactToPhoneEmailRepository(string databaseName) : base(databaseName, "ContactToPhoneEmailID")
        {
        }

        public List<ClientContactToPhoneEmail> GetAllFromClientContactToPhoneEmail()
        {
            return GetAll();
        }

        public ClientContactToPhoneEmail GetClientContactToPhoneEmailByContactToPhoneEmailID(int contactToPhoneEmailID)
        {
            return GetOne(contactToPhoneEmailID);
        }

        public List<ClientContactToPhoneEmail> ProcessManyClientContactToPhoneEmailXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
