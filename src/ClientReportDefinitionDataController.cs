/*
 * Serves ClientReportDefinition records through IDALDataController, backed by one static
 * repository that the static constructor creates once. The single-record methods call the
 * repository directly. The list variants loop over their input and make the same call for each
 * element. Search reads its filters from fixed positions in a WCFSearchParameter and passes them
 * all straight to the repository's search query.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ClientReportDefinitionDataController : IDALDataController<ClientReportDefinition>
    {
        /// <summary>
        /// Being static, this one repository serves every instance of the controller.
        /// </summary>
        static ClientReportDefinitionRepository repository;

        /// <summary>
        /// This runs once, before the class is first used. "Oblavan" is handed to the repository as
        /// it stands.
        /// </summary>
        static ClientReportDefinitionDataController()
        {
            repository = new ClientReportDefinitionRepository("Oblavan");
        }

        public ClientReportDefinition GetOne(int iD)
        {
            return repository.GetClientReportDefinitionByClientReportDefinitionID(iD);
        }

        public List<ClientReportDefinition> GetMany(List<int> iD)
        {
            // Only a null list is refused, with a plain Exception. An empty list comes back as an
            // empty list.
            if (iD == null)
            {
                throw new Exception("You must supply an id for ClientReportDefinition.GetMany.");
            }

            List<ClientReportDefinition> retVal = new List<ClientReportDefinition>();

            // Ids are looked up one by one in the order given, so duplicates produce repeated
            // entries in the result.
            foreach (int i in iD)
            {
                retVal.Add(repository.GetClientReportDefinitionByClientReportDefinitionID(i));
            }

            return retVal;
        }

        public List<ClientReportDefinition> GetAll()
        {
            return repository.GetAllFromClientReportDefinition();
        }

        public ClientReportDefinition InsertOne(ClientReportDefinition domainObject)
        {
            repository.Add(domainObject);
            // The object is returned as given rather than re-read from storage.
            return domainObject;
        }

        public List<ClientReportDefinition> InsertMany(List<ClientReportDefinition> domainObject)
        {
            List<ClientReportDefinition> retVal = new List<ClientReportDefinition>();

            // If the list is null, the foreach throws. If Add throws for an item, the items before
            // it have already been added and no list is returned.
            foreach (ClientReportDefinition cs in domainObject)
            {
                repository.Add(cs);
                retVal.Add(cs);
            }

            return retVal;
        }

        public void UpdateOne(ClientReportDefinition domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<ClientReportDefinition> domainObject)
        {
            foreach (ClientReportDefinition cs in domainObject)
            {
                repository.Save(cs);
            }
        }

        public void DeleteOne(ClientReportDefinition domainObject)
        {
            // The delete is keyed only on ClientReportDefinitionID.
            repository.Remove(domainObject.ClientReportDefinitionID);
        }

        public void DeleteMany(List<ClientReportDefinition> domainObject)
        {
            foreach (ClientReportDefinition cs in domainObject)
            {
                repository.Remove(cs.ClientReportDefinitionID);
            }
        }

        public List<ClientReportDefinition> Search(ServiceObjects.WCFSearchParameter domainObject)
        {
            // The positions are fixed: SearchObjects[0], SearchInts[0] to [5] and
            // SearchStrings[0]. The caller must supply at least that many entries, or indexing
            // throws.
            bool? active = (bool?)domainObject.SearchObjects[0];
            int? clientID = domainObject.SearchInts[0];
            int? clientReportDefinitionID = domainObject.SearchInts[1];
            int? reportDefinitionID = domainObject.SearchInts[2];
            int? reportFormatID = domainObject.SearchInts[3];
            int? reportOutputID = domainObject.SearchInts[4];
            int? reportPageSizeID = domainObject.SearchInts[5];
            string name = domainObject.SearchStrings[0];

            // Every filter is passed directly, with no SearchHelper step. Active sits fifth,
            // between reportFormatID and reportOutputID, and name comes last.
            return repository.GetClientReportDefinitionSearch(clientID, clientReportDefinitionID, reportDefinitionID, reportFormatID, active, reportOutputID, reportPageSizeID, name);
        }
    }
}
