/*
 * Forwards create, read, update and delete calls for the rows that link standards to standard sets
 * to a repository, with extra lookups by set id and by an XML list of ids. The repository field is
 * static but is assigned in the instance constructor, so every new controller replaces the one
 * that all instances share. The set-id lookup turns failures into an empty list, while the other
 * methods let repository exceptions through.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class StandardSetDetailDataController : IDALDataController<StandardSetDetail>
    {
        #region Private Members

        /// <summary>
        /// Replaced on each construction, so an older controller uses whichever repository was
        /// created last.
        /// </summary>
        private static StandardSetDetailRepository repository;

        #endregion

        #region Constructors

        public StandardSetDetailDataController()
        {
            repository = new StandardSetDetailRepository("Oblavan");

        }

        #endregion

        #region IDALDataController Members

        public StandardSetDetail GetOne(int iD)
        {
            return repository.GetStandardSetDetailByStandardSetDetailID(iD);
            
        }

        /// <summary>
        /// Throws on a null list; otherwise it does one lookup per id, in input order, with
        /// duplicates included.
        /// </summary>
        public List<StandardSetDetail> GetMany(List<int> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for StandardSetDetail.GetMany.");
            }

            List<StandardSetDetail> retVal = new List<StandardSetDetail>();

            foreach (int id in iD)
            {
                retVal.Add(repository.GetStandardSetDetailByStandardSetDetailID(id));
            }

            return retVal;
        }

        public List<StandardSetDetail> GetAll()
        {
            return repository.GetAllFromStandardSetDetail();
        }

        /// <summary>
        /// Starts from an empty list and keeps it if the repository call throws, so a failed lookup
        /// and a set with no rows both return an empty list. A null from the repository is returned
        /// as is.
        /// </summary>
        public List<StandardSetDetail> GetStandardDetailByStandardSetID(int standardSetID)
        { 
            List<StandardSetDetail> retVal = new List<StandardSetDetail>();

            try
            {
                retVal = repository.GetStandardSetDetailByStandardSetID(standardSetID);
            }
            catch (Exception)
            {

            }

            return retVal;
        }

        public StandardSetDetail InsertOne(StandardSetDetail domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        public List<StandardSetDetail> InsertMany(List<StandardSetDetail> domainObject)
        {
            List<StandardSetDetail> retVal = new List<StandardSetDetail>();

            foreach (StandardSetDetail dO in domainObject)
            {
                repository.Add(dO);
                retVal.Add(dO);
            }

            return retVal;
        }

        public void UpdateOne(StandardSetDetail domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<StandardSetDetail> domainObject)
        {
            foreach (StandardSetDetail dO in domainObject)
            {
                repository.Save(dO);
            }
        }

        public void DeleteOne(StandardSetDetail domainObject)
        {
            repository.Remove(domainObject.StandardSetDetailID);
        }

        public void DeleteMany(List<StandardSetDetail> domainObject)
        {
            foreach (StandardSetDetail dO in domainObject)
            {
                repository.Remove(dO.StandardSetDetailID);
            }
        }

        /// <summary>
        /// Rejects a null or empty XML string before any repository call, while fieldName is passed
        /// through without a check.
        /// </summary>
        public List<StandardSetDetail> GetManyByIDs(string strXMLIDs, string fieldName)
        {
            if (string.IsNullOrEmpty(strXMLIDs))
            {
                throw new Exception("You must supply an XML containing job ids for JobToProduct.GetManyByIDS.");
            }

            return repository.GetManyStandardSetDetailByIDs(strXMLIDs, fieldName);
        }

        #endregion
    }
}
