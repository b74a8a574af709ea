/*
 * Reads and searches OblavanFlexIxverention records through the generic Repository base, keyed by
 * "OblavanFlexIxverentionID" with a long id. Each method is a single pass-through: the search
 * packs its parameters into an anonymous object, and the XML method hands the raw string to the
 * base with no transaction.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class OblavanFlexIxverentionRepository : Repository<OblavanFlexIxverention>
    {
        public OblavanFlexIxverentionRepository(string databaseName) : base(databaseName, "OblavanFlexIxverentionID")
        {
        }

        public List<OblavanFlexIxverention> GetAllFromOblavanFlexIxverention()
        {
            return GetAll();
        }

        public OblavanFlexIxverention GetOblavanFlexIxverentionByOblavanFlexIxverentionID(long oblavanFlexIxverentionID)
        {
            return GetOne(oblavanFlexIxverentionID);
        }

        /// <summary>
        /// object_TypeWildcard, object_ActionWildcard, object_KeyWildcard, destinationSystemWildcard, messageTypeWildcard, objectXMLWildcard, retryCounterSearchType, responseMessageWildcard name no column of OblavanFlexIxverention, so they filter nothing.
        /// </summary>
        public List<OblavanFlexIxverention> GetOblavanFlexIxverentionSearch(long? oblavanFlexIxverentionID, int? locationID, string object_TypeWildcard, string object_ActionWildcard, long? sourceSystemID, string object_KeyWildcard, string destinationSystemWildcard, string messageTypeWildcard, bool? isIxverented, long? recordID, int? flags, DateTime? processedOn, string objectXMLWildcard, int? retryCounter, int? retryCounterSearchType, string responseMessageWildcard)
        {
            // An anonymous object takes each member name from its variable, so the parameter names
            // are exactly the names Search receives. Renaming a parameter therefore changes the
            // entry it feeds, and a null parameter is still present as a member.
            return Search(new { oblavanFlexIxverentionID, locationID, object_TypeWildcard, object_ActionWildcard, sourceSystemID, object_KeyWildcard, destinationSystemWildcard, messageTypeWildcard, isIxverented, recordID, flags, processedOn, objectXMLWildcard, retryCounter, retryCounterSearchType, responseMessageWildcard });
        }

        public List<OblavanFlexIxverention> ProcessManyOblavanFlexIxverentionXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
