/*
 * Gives access to SQCAction rows through the generic Repository base, keyed on SQCActionID: the
 * whole table, one row by key, a search, and a batch change from an XML document. Each method
 * forwards its arguments unchanged, leaving all querying to the base class.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SQCActionRepository : Repository<SQCAction>
    {
        public SQCActionRepository(string databaseName) : base(databaseName, "SQCActionID")
        {
        }

        public List<SQCAction> GetAllFromSQCAction()
        {
            return GetAll();
        }

        public SQCAction GetSQCActionBySQCActionID(int sQCActionID)
        {
            return GetOne(sQCActionID);
        }

        /// <summary>
        /// parameter1, localParameter1, parameter2, parameter3, parameter4, parameter6, parameter7, localParameter2 name no column of SQCAction, so they filter nothing.
        /// </summary>
        public List<SQCAction> GetSQCActionSearch(int? parameter1, string localParameter1, int? parameter2, short? parameter3, int? parameter4, int? parameter6, int? parameter7, string localParameter2)
        {
            return Search(new { parameter1, localParameter1, parameter2, parameter3, parameter4, parameter6, parameter7, localParameter2 });
        }

        public List<SQCAction> ProcessManySQCActionXML(string xml)
        {
            // With no transaction parameter, the batch runs outside any transaction the caller may
            // hold.
            return ProcessXML(xml);
        }
    }
}
