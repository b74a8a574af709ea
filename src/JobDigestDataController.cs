/*
 * Handles JobDigest records through a single repository shared by the class; lookups by single
 * digest ID are not supported, so records are read all at once, by job ID or by search. Besides
 * the usual insert, update and delete, it deletes all digests of a job, updates a digest's stage,
 * and cross-searches digest codes and clients. The client search builds its own ClientRepository
 * on each call instead of using the shared field.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class JobDigestDataController : IDALDataController<JobDigest>
    {
        /// <summary>
        /// Static and created once for the class with a fixed name string.
        /// </summary>
        private static JobDigestRepository repository = new JobDigestRepository("Oblavan");

        public JobDigest GetOne(int iJobID)
        {
            // Always throws; GetJobDigestByJobID is the lookup this controller supports, returning
            // a list for a job.
            throw new System.NotSupportedException();
        }

        public List<JobDigest> GetMany(List<int> iD)
        {
            // Always throws NotSupportedException, like GetOne.
            throw new System.NotSupportedException();
        }

        public List<JobDigest> GetAll()
        {
            return repository.GetAllFromJobDigest();
        }

        public List<JobDigest> GetJobDigestByJobID(long iJobID)
        {
            return repository.GetJobDigestByJobID(iJobID);
        }

        public JobDigest InsertOne(JobDigest domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Items are added one by one with no rollback here; a failure partway leaves earlier items
        /// added.
        /// </summary>
        public List<JobDigest> InsertMany(List<JobDigest> domainObject)
        {
            List<JobDigest> retList = new List<JobDigest>();

            foreach (JobDigest jobDigest in domainObject)
            {
                repository.Add(jobDigest);
                retList.Add(jobDigest);
            }

            return retList;
        }

        public void UpdateOne(JobDigest domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<JobDigest> domainObject)
        {
            foreach (JobDigest jobDigest in domainObject)
            {
                repository.Save(jobDigest);
            }
        }

        /// <summary>
        /// Removes one digest by JobDigestID; DeleteJobDigestByJobID removes by job instead.
        /// </summary>
        public void DeleteOne(JobDigest domainObject)
        {
            repository.Remove(domainObject.JobDigestID);
        }

        public void DeleteMany(List<JobDigest> domainObject)
        {
            foreach (JobDigest jobDigest in domainObject)
            {
                repository.Remove(jobDigest.JobDigestID);

            }
        }

        public void DeleteJobDigestByJobID(long jobID)
        {
            repository.DeleteJobDigestByJobID(jobID);
        }

        public List<JobDigest> Search(WCFSearchParameter domainObject)
        {
            // The job ID comes from SearchBigInts as a long, while the other numeric filters come
            // from SearchInts; short arrays throw IndexOutOfRangeException.
            long? iJobID = domainObject.SearchBigInts[0];
            string sDigestCode = domainObject.SearchStrings[0];
            string sDigestDescAbbrv = domainObject.SearchStrings[1];
            int? iDigestStageID = domainObject.SearchInts[0];
            int? iDigestIMSSignalEquationNameID = domainObject.SearchInts[1];
            int? iDigestICPPackageID = domainObject.SearchInts[2];

            // Strings are passed without SearchHelper.StringOp, and sDigestDescAbbrv is placed
            // last although it is read second.
            return repository.GetJobDigestSearch(iJobID, sDigestCode, iDigestStageID, iDigestIMSSignalEquationNameID, iDigestICPPackageID, sDigestDescAbbrv);
        }

        public List<JobDigest> GetDigestCodeByClientSearch(WCFSearchParameter domainObject)
        {
            // Reads SearchInts[0] as the client and SearchStrings[0..1] as digest code and item
            // description.
            int? iClientID = domainObject.SearchInts[0];
            string sDigestCode = domainObject.SearchStrings[0];
            string itemDesc = domainObject.SearchStrings[1];

            return repository.GetJobDigestByClientSearch(iClientID, sDigestCode, itemDesc);
        }

        public List<Client> GetClientByDigestCodeSearch(WCFSearchParameter domainObject)
        {
            string sDigestCode = domainObject.SearchStrings[0];
            string dbInstance = domainObject.SearchStrings[1];
            string searchStart = domainObject.SearchStrings[2];

            // A new ClientRepository is built on every call with the same fixed name string as the
            // shared repository.
            ClientRepository clientRepository = new ClientRepository("Oblavan");
            return clientRepository.GetClientByDigestCodeSearch(sDigestCode, dbInstance, searchStart);
        }

        public void UpdateJobDigestStage(int jobDigestID, int? stage)
        {
            // A null stage is passed through to the repository unchanged.
            repository.UpdateJobDigestStage(jobDigestID, stage);
        }

    }
}
