using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// We use custom implementation for LimitCodes as these are quite unique in case of their structure. 
    /// </summary>
    public class LimitCodeDataController : IDALDataController<LimitCode>
    {
        /// <summary>
        /// One repository is shared by every instance.
        /// </summary>
        private static LimitCodeRepository repository;

        static LimitCodeDataController()
        {
            // Built once per AppDomain with the connection name "Oblavan". If the constructor fails,
            // the type cannot be used.
            repository = new LimitCodeRepository("Oblavan");
        }

        /// <summary>
        /// Retrieval by record id is not supported for LimitCode entities
        /// </summary>
        /// <param name="iD"></param>
        /// <returns></returns>
        public LimitCode GetOne(int iD)
        {
            // This always throws, so callers through IDALDataController must not rely on lookup by
            // int id for this entity.
            throw new NotSupportedException("LimitCode.GetOne is not supported.");
        }
        /// <summary>
        /// Retrieval by record id(s) is not supported for LimitCode entities
        /// </summary>
        /// <param name="iD"></param>
        /// <returns></returns>
        public List<LimitCode> GetMany(List<int> iD)
        {
            // This always throws, whatever list is passed, including null or empty.
            throw new NotSupportedException("LimitCode.GetMany is not supported.");
        }
        /// <summary>
        /// Method GetAll is used to retrieve all the records from database for LimitCode entity
        /// </summary>
        /// <returns></returns>
        public List<LimitCode> GetAll()
        {
            return repository.GetAllFromLimitCode();
        }

        /// <summary>
        /// Method GetLimitCodeByLimitCode is used to list out of LimitCode objects against provided limitcode
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public List<LimitCode> GetLimitCodeByLimitCode(string code)
        {
            // Returns a list, so one code can match several rows.
            return repository.GetLimitCodeByLimitCode(code);
        }
        /// <summary>
        /// InsertOne is used to insert a record in the database
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public LimitCode InsertOne(LimitCode domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }
        /// <summary>
        /// InsertMany is used to insert a list of record in the database
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public List<LimitCode> InsertMany(List<LimitCode> domainObject)
        {
            // Rows are added one at a time without a transaction. A failure keeps the earlier
            // inserts.
            List<LimitCode> Items = new List<LimitCode>();
            foreach (LimitCode item in domainObject)
            {
                repository.Add(item);
                Items.Add(item);
            }
            return Items;
        }
        /// <summary>
        /// UpdateOne is used to update a record in the database
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public void UpdateOne(LimitCode domainObject)
        {
            repository.Save(domainObject);
        }
        /// <summary>
        /// UpdateMany is used to update a list of records in the database
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public void UpdateMany(List<LimitCode> domainObject)
        {
            // Each save is independent, so a partial failure leaves the earlier items saved.
            foreach (LimitCode item in domainObject)
            {
                repository.Save(item);
            }
        }
        /// <summary>
        /// DeleteOne is used to delete a record in the database
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public void DeleteOne(LimitCode domainObject)
        {
            // Only LimitCodeID is used to pick the row.
            repository.Remove(domainObject.LimitCodeID);
        }
        /// <summary>
        /// DeleteMany is used to delete a list of records in the database
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public void DeleteMany(List<LimitCode> domainObject)
        {
            // Removes are issued one by one. An exception stops the loop after the earlier
            // deletes.
            foreach (LimitCode item in domainObject)
            {
                repository.Remove(item.LimitCodeID);
            }
        }
    }
}
