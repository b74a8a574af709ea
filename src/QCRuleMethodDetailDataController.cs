using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using System.Data.SqlClient;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Passes each QCRuleMethodDetail call on to one shared repository.
    /// </summary>
    public class QCRuleMethodDetailDataController : IDALDataController<QCRuleMethodDetail>
    {
        private static QCRuleMethodDetailRepository repository;

        /// <summary>
        /// Static constructor, so one repository serves every instance.
        /// </summary>
        static QCRuleMethodDetailDataController()
        {
            // Create the repository instance
            repository = new QCRuleMethodDetailRepository("Oblavan");
        }

        /// <summary>
        /// Gets the QCRuleMethodDetail for the given QCRuleMethodDetailID
        /// </summary>
        public QCRuleMethodDetail GetOne(int ID)
        {
            return repository.GetQCRuleMethodDetailByQCRuleMethodDetailID(ID);
        }

        /// <summary>
        /// Gets the QCRuleMethodDetail for the given QCRuleMethodDetailIDs
        /// </summary>
        public List<QCRuleMethodDetail> GetMany(List<int> ID)
        {
            // An empty list is allowed and returns an empty result; only null throws.
            if (ID == null)
                throw new Exception("You must supply an id for QCRuleMethodDetail.GetMany.");
            List<QCRuleMethodDetail> objs = new List<QCRuleMethodDetail>();
            // Results follow input order, one per ID, duplicates included.
            foreach (int v in ID)
            {
                objs.Add(repository.GetQCRuleMethodDetailByQCRuleMethodDetailID(v));
            }
            return objs;
        }
        
        /// <summary>
        /// Gets all the QCRuleMethodDetails.
        /// </summary>
        public List<QCRuleMethodDetail> GetAll()
        {
            return repository.GetAllFromQCRuleMethodDetail();
        }

        /// <summary>
        /// Inserts the QCRuleMethodDetail into database - Returns the object with ID populated
        /// </summary>
        public QCRuleMethodDetail InsertOne(QCRuleMethodDetail domainObject)
        {
            // Returned object is the one passed in, carrying any ID the repository assigned.
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Inserts the QCRuleMethodDetails into database - Returns the object with ID populated
        /// </summary>
        public List<QCRuleMethodDetail> InsertMany(List<QCRuleMethodDetail> domainObject)
        {
            List<QCRuleMethodDetail> objs = new List<QCRuleMethodDetail>();
            // No transaction here; items already added stay if a later Add throws.
            foreach (QCRuleMethodDetail obj in domainObject)
            {
                repository.Add(obj);
                objs.Add(obj);
            }
            return objs;
        }

        /// <summary>
        /// Updates the QCRuleMethodDetail.
        /// </summary>
        public void UpdateOne(QCRuleMethodDetail domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Updates the QCRuleMethodDetails.
        /// </summary>
        public void UpdateMany(List<QCRuleMethodDetail> domainObject)
        {
            foreach (QCRuleMethodDetail obj in domainObject)
            {
                repository.Save(obj);
            }
        }

        /// <summary>
        /// Deletes the QCRuleMethodDetail.
        /// </summary>
        public void DeleteOne(QCRuleMethodDetail domainObject)
        {
            // Only QCRuleMethodDetailID is used to delete.
            repository.Remove(domainObject.QCRuleMethodDetailID);
        }

        /// <summary>
        /// Deletes the QCRuleMethodDetails.
        /// </summary>
        public void DeleteMany(List<QCRuleMethodDetail> domainObject)
        {
            foreach (QCRuleMethodDetail obj in domainObject)
            {
                repository.Remove(obj.QCRuleMethodDetailID);
            }
        }

        /// <summary>
        /// Searches QCRuleMethodDetails.
        /// </summary>
        public List<QCRuleMethodDetail> Search(WCFSearchParameter domainObject)
        {
            // Always returns a new empty list regardless of the search parameter.
            return new List<QCRuleMethodDetail>();
        }
    }
}
