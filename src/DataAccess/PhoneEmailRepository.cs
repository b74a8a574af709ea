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
        /// lastUpdatedOnDays, an int for the date LastUpdatedOn that no code turns into a date, and
        /// its operator lastUpdatedOnDaysOp filter nothing; nor does phoneEmailNameOP, the name's
        /// operator as text, which is no Opcodes value.
        /// </summary>
        public List<PhoneEmail> GetPhoneEmailSearch(bool? active, int? phoneEmailID, int? phoneEmailIDOp, string phoneEmailName, string phoneEmailNameOP, int? lastUpdatedOnDays, int? lastUpdatedOnDaysOp, string extension, int? locationID, int? locationIDOp)
        {
            return Search(new { active, phoneEmailID, phoneEmailIDOp, phoneEmailName, phoneEmailNameOP, lastUpdatedOnDays, lastUpdatedOnDaysOp, extension, locationID, locationIDOp });
        }

        public List<PhoneEmail> ProcessManyPhoneEmailXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
