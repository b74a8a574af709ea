using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class PhoneEmailRepository : Repository<PhoneEmail>
    {
        public PhoneEmailRepository(string databaseName) : base(databaseName, "PhoneEmailID")
        {
        }

        public List<PhoneEmail> GetAllFromPhoneEmail()
        {
            return GetAll();
        }

        public PhoneEmail GetPhoneEmailByPhoneEmailID(int phoneEmailID)
        {
            return GetOne(phoneEmailID);
        }

        /// <summary>
        /// pgIsActive, pgPhoneEmailID, pgPhoneEmailIDOP, pgPhoneEmailName, pgPhoneEmailNameOP, pgLastUpdatedOn, pgLastUpdatedOnOP, pgExtension, pgLocationID, pgLocationIDOP name no column of PhoneEmail, so they filter nothing.
        /// </summary>
        public List<PhoneEmail> GetPhoneEmailSearch(bool? pgIsActive, int? pgPhoneEmailID, int? pgPhoneEmailIDOP, string pgPhoneEmailName, string pgPhoneEmailNameOP, int? pgLastUpdatedOn, int? pgLastUpdatedOnOP, string pgExtension, int? pgLocationID, int? pgLocationIDOP)
        {
            return Search(new { pgIsActive, pgPhoneEmailID, pgPhoneEmailIDOP, pgPhoneEmailName, pgPhoneEmailNameOP, pgLastUpdatedOn, pgLastUpdatedOnOP, pgExtension, pgLocationID, pgLocationIDOP });
        }

        public List<PhoneEmail> ProcessManyPhoneEmailXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
