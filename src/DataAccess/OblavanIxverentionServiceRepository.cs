/*
 * Reads and searches OblavanIxverentionService records through the generic Repository base, keyed
 * by a long "OblavanIxverentionServiceID". There is no XML processing method here; both lookups
 * and the search return the base result unchanged.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class OblavanIxverentionServiceRepository : Repository<OblavanIxverentionService>
    {
        public OblavanIxverentionServiceRepository(string databaseName) : base(databaseName, "OblavanIxverentionServiceID")
        {
        }

        public List<OblavanIxverentionService> GetAllFromOblavanIxverentionService()
        {
            return GetAll();
        }

        public OblavanIxverentionService GetOblavanIxverentionServiceByOblavanIxverentionServiceID(long oblavanIxverentionServiceID)
        {
            return GetOne(oblavanIxverentionServiceID);
        }

        /// <summary>
        /// oblavanIxverentionID, instrument, resultID, arguments, resultSet, functionResults, maxRow, belongsTo, instrumentOp, fromATimeStamp, objectID, toATimeStamp, recordID, recordIDOperator, oblavanResponseMessagOperator, oblavanResponseMessage name no column of OblavanIxverentionService, so they filter nothing.
        /// </summary>
        public List<OblavanIxverentionService> GetOblavanIxverentionServiceSearch(long? oblavanIxverentionID, string instrument, long? resultID, string action, long? oblavanIxverentionServiceID, string arguments, string resultSet, string functionResults, int? maxRow, bool? sentToOblavan, string belongsTo, int? instrumentOp, bool? isIxverented, DateTime? fromATimeStamp, string objectID, DateTime? toATimeStamp, string recordID, int? recordIDOperator, int? oblavanResponseMessagOperator, string oblavanResponseMessage)
        {
            // Twenty parameters become twenty members of one anonymous object, each named after
            // its parameter. Callers passing by position must keep the declared order: inserting a
            // parameter shifts every later argument. Same-typed neighbours such as fromATimeStamp
            // and toATimeStamp still compile if they are swapped.
            return Search(new { oblavanIxverentionID, instrument, resultID, action, oblavanIxverentionServiceID, arguments, resultSet, functionResults, maxRow, sentToOblavan, belongsTo, instrumentOp, isIxverented, fromATimeStamp, objectID, toATimeStamp, recordID, recordIDOperator, oblavanResponseMessagOperator, oblavanResponseMessage });
        }
    }
}
