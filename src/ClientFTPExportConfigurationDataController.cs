/*
 * Serves ClientFTPExportConfiguration records through IDALDataController, with every method
 * delegating to a single static repository that the static constructor creates. Methods that take
 * lists run the matching single-record repository call once per element, in order. Search turns a
 * positional WCFSearchParameter into named filters for the repository's search query.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ClientFTPExportConfigurationDataController : IDALDataController<ClientFTPExportConfiguration>
    {
        /// <summary>
        /// This field is static and set once, so all instances and all threads that use the
        /// controller share it.
        /// </summary>
        static ClientFTPExportConfigurationRepository repository;

        /// <summary>
        /// This runs once, before the class is first used. "Oblavan" is handed to the repository as
        /// it stands.
        /// </summary>
        static ClientFTPExportConfigurationDataController()
        {
            repository = new ClientFTPExportConfigurationRepository("Oblavan");
        }

        public ClientFTPExportConfiguration GetOne(int iD)
        {
            return repository.GetClientFTPExportConfigurationByClientFTPExportConfigurationID(iD);
        }

        public List<ClientFTPExportConfiguration> GetMany(List<int> iD)
        {
            // The only guard is against a null list. The elements are int, so the list cannot hold
            // null entries.
            if (iD == null)
            {
                throw new Exception("You must supply an id for ClientFTPExportConfiguration.GetMany.");
            }

            List<ClientFTPExportConfiguration> retVal = new List<ClientFTPExportConfiguration>();

            // Results keep the order of the ids given. Each id costs one repository call, so n ids
            // mean n calls.
            foreach (int i in iD)
            {
                retVal.Add(repository.GetClientFTPExportConfigurationByClientFTPExportConfigurationID(i));
            }

            return retVal;
        }

        public List<ClientFTPExportConfiguration> GetAll()
        {
            return repository.GetAllFromClientFTPExportConfiguration();
        }

        public ClientFTPExportConfiguration InsertOne(ClientFTPExportConfiguration domainObject)
        {
            repository.Add(domainObject);
            // Returns the caller's own object, not a copy and not a reloaded record.
            return domainObject;
        }

        public List<ClientFTPExportConfiguration> InsertMany(List<ClientFTPExportConfiguration> domainObject)
        {
            List<ClientFTPExportConfiguration> retVal = new List<ClientFTPExportConfiguration>();

            // On success the returned list holds the same objects as the input, in the same order.
            // A failing Add ends the loop after the earlier items have already been added.
            foreach (ClientFTPExportConfiguration cs in domainObject)
            {
                repository.Add(cs);
                retVal.Add(cs);
            }

            return retVal;
        }

        public void UpdateOne(ClientFTPExportConfiguration domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<ClientFTPExportConfiguration> domainObject)
        {
            foreach (ClientFTPExportConfiguration cs in domainObject)
            {
                // Items are saved one at a time. A failure stops the loop after earlier items have
                // gone to Save, and later items are never reached.
                repository.Save(cs);
            }
        }

        public void DeleteOne(ClientFTPExportConfiguration domainObject)
        {
            repository.Remove(domainObject.ClientFTPExportConfigurationID);
        }

        public void DeleteMany(List<ClientFTPExportConfiguration> domainObject)
        {
            foreach (ClientFTPExportConfiguration cs in domainObject)
            {
                // Each item is removed by its ID alone, with one repository call per item.
                repository.Remove(cs.ClientFTPExportConfigurationID);
            }
        }

        public List<ClientFTPExportConfiguration> Search(ServiceObjects.WCFSearchParameter domainObject)
        {
            // Positions matter here: SearchObjects[0] is the active flag, and SearchInts[0..5] and
            // SearchStrings[0..1] map to the names below. Arrays that are too short cause an
            // out-of-range exception.
            bool? active = (bool?)domainObject.SearchObjects[0];
            int? clientExportFormatID = domainObject.SearchInts[0];
            int? clientFTPExportConfigurationID = domainObject.SearchInts[1];
            int? ftpExportSettingConfigurationID = domainObject.SearchInts[2];
            int? logonAccountID = domainObject.SearchInts[3];
            int? remotePathID = domainObject.SearchInts[4];
            int? sshFingerPrintID = domainObject.SearchInts[5];
            string ftpExportSettingConfigurationName = domainObject.SearchStrings[0];
            string logonAccountCode = domainObject.SearchStrings[1];

            // SearchHelper.StringOp merges logonAccountID and ftpExportSettingConfigurationName
            // into the fourth argument. Active is placed fifth, before remotePathID, and
            // logonAccountCode comes last.
            return repository.GetClientFTPExportConfigurationSearch(clientExportFormatID, clientFTPExportConfigurationID, ftpExportSettingConfigurationID, SearchHelper.StringOp(logonAccountID, ftpExportSettingConfigurationName), active, remotePathID, sshFingerPrintID, logonAccountCode);
        }
    }
}
