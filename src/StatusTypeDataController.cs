/*
 * Forwards create, read, update, delete and search calls for status types to a repository, and
 * finds a status type by name. Search and the name lookup both use the same repository search
 * method. Search fills it from positional arrays, while the name lookup passes only the name and
 * an optional transaction and leaves every other filter null.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Controller for status types. It uses one static repository on the "Oblavan" connection.
    /// </summary>
    public class StatusTypeDataController : IDALDataController<StatusType>
    {
        #region Private Members

        private static StatusTypeRepository repository;

        #endregion

        #region Constructors

        static StatusTypeDataController()
        {
            repository = new StatusTypeRepository("Oblavan");
        }

        #endregion

        #region IDALDataController Members

        public StatusType GetOne(int iD)
        {
            return repository.GetStatusTypeByStatusTypeID(iD);
        }

        public List<StatusType> GetStatusTypeByLocationID(int iD)
        {
            return repository.GetStatusTypeByLocationID(iD);
        }

        /// <summary>
        /// Throws on a null list; otherwise it does one lookup per id, in input order, with
        /// duplicates included.
        /// </summary>
        public List<StatusType> GetMany(List<int> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for StatusType.GetMany.");
            }

            List<StatusType> retVal = new List<StatusType>();

            foreach (int id in iD)
            {
                retVal.Add(repository.GetStatusTypeByStatusTypeID(id));
            }

            return retVal;
        }

        public List<StatusType> GetAll()
        {
            return repository.GetAllFromStatusType();
        }

        public StatusType InsertOne(StatusType domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        public List<StatusType> InsertMany(List<StatusType> domainObject)
        {
            List<StatusType> retVal = new List<StatusType>();

            foreach (StatusType dO in domainObject)
            {
                repository.Add(dO);
                retVal.Add(dO);
            }

            return retVal;
        }

        public void UpdateOne(StatusType domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<StatusType> domainObject)
        {
            foreach (StatusType dO in domainObject)
            {
                repository.Save(dO);
            }
        }

        /// <summary>
        /// Only StatusTypeID is read from the object.
        /// </summary>
        public void DeleteOne(StatusType domainObject)
        {
            repository.Remove(domainObject.StatusTypeID);
        }

        public void DeleteMany(List<StatusType> domainObject)
        {
            foreach (StatusType dO in domainObject)
            {
                repository.Remove(dO.StatusTypeID);
            }
        }

        /// <summary>
        /// Entries are read by position without length checks, so SearchInts needs at least 7
        /// entries and SearchStrings at least 2, or the indexer throws. In SearchInts, index 0 is
        /// the id, 1 active, 2 table type, 3 final flag, 4 name operator, 5 sort field and 6 page
        /// number.
        /// </summary>
        public List<StatusType> Search(ServiceObjects.WCFSearchParameter domainObject)
        {
            // Initialize an object with the incoming parameters 
            int? statusTypeID = domainObject.SearchInts[0];
            int? active = domainObject.SearchInts[1];
            int? tableType = domainObject.SearchInts[2];
            int? isFinal = domainObject.SearchInts[3];
            int? statusTypeNameOperator = domainObject.SearchInts[4];
            int? orderByField = domainObject.SearchInts[5];
            int? pageNumber = domainObject.SearchInts[6];
            string statusTypeName = domainObject.SearchStrings[0];
            string abbreviation = domainObject.SearchStrings[1];

            // Only the name goes through SearchHelper.StringOp. The abbreviation is passed as is,
            // and no transaction is used.
            return repository.GetStatusTypeSearch(statusTypeID, active, tableType, isFinal, SearchHelper.StringOp(statusTypeNameOperator, statusTypeName), 
                                                                                              orderByField, pageNumber, abbreviation, null);
        }

        /// <summary>
        /// Passes the name as is, without StringOp, so no operator is added to it. Returns null
        /// when the repository returns null or an empty list. When several types match, the first
        /// in the repository's order is returned.
        /// </summary>
        public StatusType GetStatusTypeByName(string statusTypeName, DbTransaction dbTransaction = null) 
        {
            List<StatusType> statusTypeList = repository.GetStatusTypeSearch(null, null, null, null, statusTypeName, 
                                                                                             null, null, null, dbTransaction);
            if (statusTypeList == null) return null;

            return statusTypeList.FirstOrDefault();
        }

        #endregion
    }
}
