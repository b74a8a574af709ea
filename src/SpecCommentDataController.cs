/*
 * Maps spec comment records, keyed by int IDs, between callers and one static repository. Single
 * and batch operations forward to it, with one repository call per element in the batch methods.
 * Search turns fixed positions of a parameter object into filter arguments.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Configuration; // Must Add Manually!
using System.Data.SqlClient; // REQUIRED

namespace BraveNor.LIMS.DAL.BusinessLogic
{
     public class SpecCommentDataController : IDALDataController<SpecComment>
    {
        static SpecCommentRepository repository;

        /// <summary>
        /// Builds the shared repository once, before first use, and every instance goes through it.
        /// </summary>
        static SpecCommentDataController()
        {
            repository = new SpecCommentRepository("Oblavan");
        }

        public SpecComment GetOne(int iD)
        {
            return repository.GetSpecCommentBySpecCommentID(iD);
        }

        public List<SpecComment> GetMany(List<int> iD)
        {
            // A null list throws a plain Exception, and an empty list returns an empty result.
            // Each ID, repeats included, gets its own lookup in input order.
            if (iD == null)
            {
                throw new Exception("You must supply an id for SpecComment.GetMany.");
            }
            List<SpecComment> foundIemSpecComments = new List<SpecComment>();
            foreach (var id in iD)
            {
                foundIemSpecComments.Add(repository.GetSpecCommentBySpecCommentID(id));
            }
            return foundIemSpecComments;
        }

        public List<SpecComment> GetAll()
        {
            return repository.GetAllFromSpecComment();
        }

        public SpecComment InsertOne(SpecComment domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        public List<SpecComment> InsertMany(List<SpecComment> domainObject)
        {
            List<SpecComment> lstInsertSpecComment = new List<SpecComment>();
            // Earlier Adds are kept if a later one throws. The returned list holds the same
            // references.
            foreach (SpecComment item in domainObject)
            {
                repository.Add(item);
                lstInsertSpecComment.Add(item);
            }

            return lstInsertSpecComment;
        }

        public void UpdateOne(SpecComment domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<SpecComment> domainObject)
        {
            foreach (SpecComment item in domainObject)
            {
                repository.Save(item);
            }
        }

        public void DeleteOne(SpecComment domainObject)
        {
            repository.Remove(domainObject.SpecCommentID);
        }

        public void DeleteMany(List<SpecComment> domainObject)
        {
            // Each removal uses only SpecCommentID. A failure part-way leaves the earlier
            // deletions in place.
            foreach (SpecComment item in domainObject)
            {
                repository.Remove(item.SpecCommentID);
            }
        }




        public List<SpecComment> Search(ServiceObjects.WCFSearchParameter domainObject)
        {
            // Needs SearchInts positions 0 to 4 and SearchStrings positions 0 to 2. jobID and
            // sampleID are wrapped with SearchHelper.StringOp, while specID and the other operator
            // codes go to the repository unchanged.
            int? jobIDOp = domainObject.SearchInts[0];
            int? jobIDOperator = domainObject.SearchInts[1];
            int? sampleIDOp = domainObject.SearchInts[2];
            int? sampleIDOperator = domainObject.SearchInts[3];
            int? specIdOperator = domainObject.SearchInts[4];
            string jobID = domainObject.SearchStrings[0];
            string sampleID = domainObject.SearchStrings[1];
            string specID = domainObject.SearchStrings[2];

            return repository.GetSpecCommentSearch(jobIDOp, SearchHelper.StringOp(jobIDOperator, jobID), SearchHelper.StringOp(sampleIDOp, sampleID), sampleIDOperator, specIdOperator, specID);
        }
    }
}
