using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class EmailSpoolerDetailRepository : Repository<EmailSpoolerDetail>
    {
        public EmailSpoolerDetailRepository(string databaseName) : base(databaseName, "EmailSpoolerDetailID")
        {
        }

        public List<EmailSpoolerDetail> GetAllFromEmailSpoolerDetail()
        {
            return GetAll();
        }

        public EmailSpoolerDetail GetEmailSpoolerDetailByEmailSpoolerDetailID(long emailSpoolerDetailID)
        {
            return GetOne(emailSpoolerDetailID);
        }

        /// <summary>
        /// b, g, h, a, e, f, i name no column of EmailSpoolerDetail, so they filter nothing.
        /// </summary>
        public List<EmailSpoolerDetail> GetEmailSpoolerDetailSearch(long? j, long? k, int? b, string g, string h, bool? a, int? e, int? f, string i)
        {
            return Search(new { EmailSpoolerDetailID = j, EmailSpoolerID = k, b, g, h, a, e, f, i });
        }

        public List<EmailSpoolerDetail> GetManyEmailSpoolerDetailByIDs(string xmlFields, string searchField)
        {
            return GetManyByField(xmlFields, searchField);
        }

        public List<EmailSpoolerDetail> ProcessManyEmailSpoolerDetailXML(string xml)
        {
            return ProcessXML(xml);
        }

        /// <summary>
        /// The details of the owner type whose RecordID is one of the values in xmlFields.
        /// </summary>
        public List<EmailSpoolerDetail> GetManyEmailSpoolerDetailByBelongsToAndRecordIDs(string belongsTo, string xmlFields)
        {
            return GetManyByField(xmlFields, "RecordID").Where(d => d.BelongsTo == belongsTo).ToList();
        }
    }
}
