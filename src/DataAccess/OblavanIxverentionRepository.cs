/*
 * Reads, searches and bulk-processes OblavanIxverention records over the generic Repository base,
 * keyed by a long "OblavanIxverentionID"; every method returns the base result unchanged.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class OblavanIxverentionRepository : Repository<OblavanIxverention>
    {
        public OblavanIxverentionRepository(string databaseName) : base(databaseName, "OblavanIxverentionID")
        {
        }

        public List<OblavanIxverention> GetAllFromOblavanIxverention()
        {
            return GetAll();
        }

        public OblavanIxverention GetOblavanIxverentionByOblavanIxverentionID(long oblavanIxverentionID)
        {
            return GetOne(oblavanIxverentionID);
        }

        /// <summary>
        /// fromATimeStamp, reponseMessage, oblavanResponseMessage, toATimeStamp, reponseMessageOperator name no column of OblavanIxverention, so they filter nothing.
        /// </summary>
        public List<OblavanIxverention> GetOblavanIxverentionSearch(long? oblavanIxverentionID, DateTime? fromATimeStamp, string action, string type, bool? isIxverented, string belongsTo, string recordID, string reponseMessage, int? actionOp, string oblavanResponseMessage, DateTime? toATimeStamp, int? recordIDOp, int? reponseMessageOperator, string processedBy)
        {
            // Member names come from the parameters as written, so actionOp and recordIDOp reach
            // Search as separate entries beside action and recordID, and parameters left null are
            // still members of the object.
            return Search(new { oblavanIxverentionID, fromATimeStamp, action, type, isIxverented, belongsTo, recordID, reponseMessage, actionOp, oblavanResponseMessage, toATimeStamp, recordIDOp, reponseMessageOperator, processedBy });
        }

        public List<OblavanIxverention> ProcessManyOblavanIxverentionXML(string xml)
        {
            // This method takes no transaction parameter, so callers cannot enlist the call in one
            // they hold, unlike ProcessManyObjectXMLXML.
            return ProcessXML(xml);
        }
    }
}
