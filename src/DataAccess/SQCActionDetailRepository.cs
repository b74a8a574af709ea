/*
 * Gives access to SQCActionDetail rows through the generic Repository base, keyed on
 * SQCActionDetailID: the whole table, one row by key, a search, and a batch change from an XML
 * document. Every method only forwards its arguments, so the SQL and the XML handling live in the
 * base class.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SQCActionDetailRepository : Repository<SQCActionDetail>
    {
        public SQCActionDetailRepository(string databaseName) : base(databaseName, "SQCActionDetailID")
        {
        }

        public List<SQCActionDetail> GetAllFromSQCActionDetail()
        {
            return GetAll();
        }

        public SQCActionDetail GetSQCActionDetailBySQCActionDetailID(int sQCActionDetailID)
        {
            return GetOne(sQCActionDetailID);
        }

        /// <summary>
        /// parameter1, parameter2, localParameter1, localParameter2, parameter3, parameter6, parameter7, localParameter3 name no column of SQCActionDetail, so they filter nothing.
        /// </summary>
        public List<SQCActionDetail> GetSQCActionDetailSearch(int? parameter1, int? parameter2, string localParameter1, string localParameter2, int? parameter3, int? parameter6, int? parameter7, string localParameter3)
        {
            return Search(new { parameter1, parameter2, localParameter1, localParameter2, parameter3, parameter6, parameter7, localParameter3 });
        }

        /// <summary>
        /// No transaction can be passed in here, so ProcessXML runs without a caller's
        /// DbTransaction, unlike the ResultSpec version.
        /// </summary>
        public List<SQCActionDetail> ProcessManySQCActionDetailXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
