/*
 * Exposes client contact types through the generic data-controller interface, forwarding every
 * call to one static ClientContactTypeRepository created by the static constructor. It offers
 * lookups by ClientContactTypeID and per-item insert, save and delete. Search maps the slots of a
 * WCFSearchParameter onto the repository's search parameters.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ClientContactTypeDataController : IDALDataController<ClientContactType>
    {
        /// <summary>
        /// Static and assigned once in the static constructor, so every instance shares it.
        /// </summary>
        private static ClientContactTypeRepository repository;

        static ClientContactTypeDataController()
        {
            repository = new ClientContactTypeRepository("Oblavan");
        }

        #region IDALDataController Members

        public ClientContactType GetOne(int iD)
        {
            return repository.GetClientContactTypeByClientContactTypeID(iD);
        }

        /// <summary>
        /// Makes one lookup per ID in order. A null list throws, an empty list returns an empty
        /// list, and duplicates appear twice.
        /// </summary>
        public List<ClientContactType> GetMany(List<int> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for ClientContactType.GetMany.");
            }

            List<ClientContactType> retList = new List<ClientContactType>();

            foreach (var thisID in iD)
            {
                retList.Add(repository.GetClientContactTypeByClientContactTypeID(thisID));
            }
            return retList;
        }

        public List<ClientContactType> GetAll()
        {
            return repository.GetAllFromClientContactType();
        }

        /// <summary>
        /// Returns the argument itself after Add rather than re-reading the row.
        /// </summary>
        public ClientContactType InsertOne(ClientContactType domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Adds types one by one in list order; if Add throws partway, earlier items have already
        /// been passed to it and no list is returned.
        /// </summary>
        public List<ClientContactType> InsertMany(List<ClientContactType> domainObject)
        {
            List<ClientContactType> retList = new List<ClientContactType>();

            foreach (ClientContactType thisObject in domainObject)
            {
                repository.Add(thisObject);
                retList.Add(thisObject);
            }
            return retList;
        }

        public void UpdateOne(ClientContactType domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<ClientContactType> domainObject)
        {
            foreach (ClientContactType thisObject in domainObject)
            {
                repository.Save(thisObject);
            }
        }

        /// <summary>
        /// Deletion is keyed on ClientContactTypeID alone.
        /// </summary>
        public void DeleteOne(ClientContactType domainObject)
        {
            repository.Remove(domainObject.ClientContactTypeID);
        }

        public void DeleteMany(List<ClientContactType> domainObject)
        {
            foreach (ClientContactType thisObject in domainObject)
            {
                repository.Remove(thisObject.ClientContactTypeID);
            }
        }

        /// <summary>
        /// Needs SearchObjects slot 0 as a bool or null, at least 6 SearchInts and at least 2
        /// SearchStrings; a shorter array throws at the first missing index.
        /// </summary>
        public List<ClientContactType> Search(WCFSearchParameter domainObject)
        {
            bool? isActive = (bool?)domainObject.SearchObjects[0];
            int? searchClientContactTypeID = domainObject.SearchInts[0];
            // The explicit cast narrows the int to short, so only values from -32768 to 32767
            // carry over unchanged, and null stays null.
            short? searchGroupFlags = (short?)domainObject.SearchInts[1];
            // The description operator is read from slot 2 and the synonym operator from slot 3,
            // so callers must fill the slots in that order.
            int? searchClientContactTypeDescriptionOperator = domainObject.SearchInts[2];
            int? searchClientContactTypeSynonymOperator = domainObject.SearchInts[3];
            int? searchEmailOperator = domainObject.SearchInts[4];
            int? searchAlertMessageOperator = domainObject.SearchInts[5];

            string searchClientContactTypeDescription = domainObject.SearchStrings[0];
            string searchClientContactTypeSynonym = domainObject.SearchStrings[1];

            // Only the description is combined with its operator by SearchHelper.StringOp. The
            // synonym operator and synonym text go to the repository as separate positional
            // arguments, with the text last, and the email and alert-message operators are passed
            // on as they are.
            List<ClientContactType> retList = repository.GetClientContactTypeSearch(searchClientContactTypeID, searchGroupFlags
                                                                    , SearchHelper.StringOp(searchClientContactTypeDescriptionOperator, searchClientContactTypeDescription), isActive
                                                                    , searchClientContactTypeSynonymOperator, searchEmailOperator, searchAlertMessageOperator, searchClientContactTypeSynonym);
            
            return retList;
        }

        #endregion
    }
}
