using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using System.Data.SqlClient;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Passes each QCRuleMethod call on to one shared repository.
    /// </summary>
    public class QCRuleMethodDataController : IDALDataController<QCRuleMethod>
    {
        private static QCRuleMethodRepository repository;

        /// <summary>
        /// Static, so the repository is built once and shared by all instances.
        /// </summary>
        static QCRuleMethodDataController()
        {
            // Create the repository instance
            repository = new QCRuleMethodRepository("Oblavan");
        }

        /// <summary>
        /// Gets the QCRuleMethod for the given QCRuleMethodID
        /// </summary>
        public QCRuleMethod GetOne(int ID)
        {
            return repository.GetQCRuleMethodByQCRuleMethodID(ID);
        }

        /// <summary>
        /// Gets the QCRuleMethod for the given QCRuleMethodIDs
        /// </summary>
        public List<QCRuleMethod> GetMany(List<int> ID)
        {
            // Only null is rejected; an empty list yields an empty result.
            if (ID == null)
                throw new Exception("You must supply an id for QCRuleMethod.GetMany.");
            List<QCRuleMethod> objs = new List<QCRuleMethod>();
            // One lookup per ID in input order; duplicates repeat in the result.
            foreach (int v in ID)
            {
                objs.Add(repository.GetQCRuleMethodByQCRuleMethodID(v));
            }
            return objs;
        }
        
        /// <summary>
        /// Gets all the QCRuleMethods.
        /// </summary>
        public List<QCRuleMethod> GetAll()
        {
            return repository.GetAllFromQCRuleMethod();
        }

        /// <summary>
        /// Inserts the QCRuleMethod into database - Returns the object with ID populated
        /// </summary>
        public QCRuleMethod InsertOne(QCRuleMethod domainObject)
        {
            // Returns the caller's own instance, so an ID set by the repository is seen directly.
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Inserts the QCRuleMethods into database - Returns the object with ID populated
        /// </summary>
        public List<QCRuleMethod> InsertMany(List<QCRuleMethod> domainObject)
        {
            List<QCRuleMethod> objs = new List<QCRuleMethod>();
            // Each Add is separate, so a failure partway leaves earlier items inserted.
            foreach (QCRuleMethod obj in domainObject)
            {
                repository.Add(obj);
                objs.Add(obj);
            }
            return objs;
        }

        /// <summary>
        /// Updates the QCRuleMethod.
        /// </summary>
        public void UpdateOne(QCRuleMethod domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Updates the QCRuleMethods.
        /// </summary>
        public void UpdateMany(List<QCRuleMethod> domainObject)
        {
            foreach (QCRuleMethod obj in domainObject)
            {
                repository.Save(obj);
            }
        }

        /// <summary>
        /// Deletes the QCRuleMethod.
        /// </summary>
        public void DeleteOne(QCRuleMethod domainObject)
        {
            // Deletion uses only QCRuleMethodID.
            repository.Remove(domainObject.QCRuleMethodID);
        }

        /// <summary>
        /// Deletes the QCRuleMethods.
        /// </summary>
        public void DeleteMany(List<QCRuleMethod> domainObject)
        {
            foreach (QCRuleMethod obj in domainObject)
            {
                repository.Remove(obj.QCRuleMethodID);
            }
        }

        /// <summary>
        /// Searches QCRuleMethods.
        /// </summary>
        public List<QCRuleMethod> Search(WCFSearchParameter domainObject)
        {
            // Always returns a new empty list; the search parameter is never read.
            return new List<QCRuleMethod>();
        }
    }
}
