/*
 * Serves ClientExportFormat records through the generic IDALDataController contract. Every method
 * forwards to one static ClientExportFormatRepository that the static constructor builds.
 * Single-record methods make one repository call. The list methods repeat that same call for each
 * element, in list order, with no batching. Search reads a positional search parameter into named
 * filters and passes them to the repository's search method.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ClientExportFormatDataController : IDALDataController<ClientExportFormat>
    {
        /// <summary>
        /// Because this field is static, every controller instance shares the one repository, and
        /// only the static constructor assigns it.
        /// </summary>
        static ClientExportFormatRepository repository;

        /// <summary>
        /// This runs once, before the class is first used. "Oblavan" is handed to the repository as
        /// it stands.
        /// </summary>
        static ClientExportFormatDataController()
        {
            repository = new ClientExportFormatRepository("Oblavan");
        }

        public ClientExportFormat GetOne(int iD)
        {
            return repository.GetClientExportFormatByClientExportFormatID(iD);
        }

        public List<ClientExportFormat> GetMany(List<int> iD)
        {
            // A null list is rejected with a plain Exception. An empty list passes this check and
            // returns an empty result.
            if (iD == null)
            {
                throw new Exception("You must supply an id for ClientExportFormat.GetMany.");
            }

            List<ClientExportFormat> retVal = new List<ClientExportFormat>();

            // There is one lookup per id, in input order, and duplicates are kept: ids [4, 4, 9]
            // make three lookups and a three-item list.
            foreach (int i in iD)
            {
                retVal.Add(repository.GetClientExportFormatByClientExportFormatID(i));
            }

            return retVal;
        }

        public List<ClientExportFormat> GetAll()
        {
            return repository.GetAllFromClientExportFormat();
        }

        public ClientExportFormat InsertOne(ClientExportFormat domainObject)
        {
            repository.Add(domainObject);
            // Hands back the same instance it was given, not a fresh read from the repository.
            return domainObject;
        }

        public List<ClientExportFormat> InsertMany(List<ClientExportFormat> domainObject)
        {
            List<ClientExportFormat> retVal = new List<ClientExportFormat>();

            // A null list throws as the loop starts. If Add fails partway, the earlier items have
            // already gone to Add and no list is returned.
            foreach (ClientExportFormat cs in domainObject)
            {
                repository.Add(cs);
                retVal.Add(cs);
            }

            return retVal;
        }

        public void UpdateOne(ClientExportFormat domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<ClientExportFormat> domainObject)
        {
            foreach (ClientExportFormat cs in domainObject)
            {
                repository.Save(cs);
            }
        }

        public void DeleteOne(ClientExportFormat domainObject)
        {
            // Only the ID reaches the repository, so the object's other fields play no part in the
            // delete.
            repository.Remove(domainObject.ClientExportFormatID);
        }

        public void DeleteMany(List<ClientExportFormat> domainObject)
        {
            foreach (ClientExportFormat cs in domainObject)
            {
                repository.Remove(cs.ClientExportFormatID);
            }
        }

        public List<ClientExportFormat> Search(ServiceObjects.WCFSearchParameter domainObject)
        {
            // Filters are read by fixed position, so callers must fill SearchObjects, SearchInts
            // and SearchStrings in exactly this order. A position that is not filled makes the
            // indexer throw.
            bool? active = (bool?)domainObject.SearchObjects[0];
            int? clientID = domainObject.SearchInts[0];
            int? clientExportFormatID = domainObject.SearchInts[1];
            int? fileAccessTypeID = domainObject.SearchInts[2];
            int? maximumRetryNumber = domainObject.SearchInts[3];
            int? retryIntervalMinutes = domainObject.SearchInts[4];
            int? sampleExportFormatID = domainObject.SearchInts[5];
            int? serviceIntervalSeconds = domainObject.SearchInts[6];
            string exportFormatName = domainObject.SearchStrings[0];
            string fileAccessTypeName = domainObject.SearchStrings[1];

            // retryIntervalMinutes and exportFormatName go through SearchHelper.StringOp, and its
            // single result fills the fifth argument. Active is sixth and fileAccessTypeName is
            // last.
            return repository.GetClientExportFormatSearch(clientID, clientExportFormatID, fileAccessTypeID, maximumRetryNumber, SearchHelper.StringOp(retryIntervalMinutes, exportFormatName), active, sampleExportFormatID, serviceIntervalSeconds, fileAccessTypeName);
        }
    }
}
