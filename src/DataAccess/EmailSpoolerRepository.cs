using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class EmailSpoolerRepository : Repository<EmailSpooler>
    {
        public EmailSpoolerRepository(string databaseName) : base(databaseName, "EmailSpoolerID")
        {
        }

        public List<EmailSpooler> GetAllFromEmailSpooler()
        {
            return GetAll();
        }

        public EmailSpooler GetEmailSpoolerByEmailSpoolerID(long emailSpoolerID)
        {
            return GetOne(emailSpoolerID);
        }

        /// <summary>
        /// mi1, mb1, mi2, mi3, ms1, ms2, ms3, ms4, ms5, ms6, ms7, ms8, ms9, ms10, ms11, ms12, mi12, mi13, ms13, ms14, ms15 name no column of EmailSpooler, so they filter nothing.
        /// </summary>
        public List<EmailSpooler> GetEmailSpoolerSearch(int? mi1, bool? mb1, int? mi2, int? mi3, string ms1, string ms2, string ms3, string ms4, string ms5, string ms6, string ms7, string ms8, string ms9, string ms10, string ms11, string ms12, int? mi12, int? mi13, string ms13, string ms14, string ms15)
        {
            return Search(new { mi1, mb1, mi2, mi3, ms1, ms2, ms3, ms4, ms5, ms6, ms7, ms8, ms9, ms10, ms11, ms12, mi12, mi13, ms13, ms14, ms15 });
        }

        /// <summary>
        /// The spoolers of the owner type whose RecordID is one of the values in xmlFields.
        /// </summary>
        public List<EmailSpooler> GetManyEmailSpoolerByBelongsToAndRecordIDs(string belongsTo, string xmlFields)
        {
            return GetManyByField(xmlFields, "RecordID").Where(s => s.BelongsTo == belongsTo).ToList();
        }

        /// <summary>
        /// Each record of the document updates the stored spooler with its EmailSpoolerID, in the
        /// columns that the record holds only; returns the updated spoolers as stored.
        /// </summary>
        public List<EmailSpooler> UpdateEmailSpoolersXML(string specsXML)
        {
            return InTransaction(transaction => ReadFields(specsXML).Select(fields =>
            {
                UpdateFields(fields, "EmailSpoolerID", transaction);
                return GetOne(ConvertText(fields.GetValueOrDefault("EmailSpoolerID"), typeof(long)), transaction);
            }).Where(stored => stored != null).ToList());
        }
    }
}
