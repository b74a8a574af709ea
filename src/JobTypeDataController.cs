/*
 * Exposes job types to callers through one static JobTypeRepository shared by all instances,
 * forwarding single and batch reads, inserts, updates and deletes to it. Search is the one method
 * with its own logic. It unpacks a WCFSearchParameter's positional int and string slots, turns the
 * text criteria into LIKE patterns with SearchHelper.StringOp, and hands everything to the
 * repository's search query.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using DALBusinessEntities = BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class JobTypeDataController : IDALDataController<DALBusinessEntities.JobType>
    {
        /// <summary>
        /// Created once by the static constructor and shared by every instance; instance methods
        /// never reassign it.
        /// </summary>
        static JobTypeRepository repository;

        static JobTypeDataController()
        {
            repository = new JobTypeRepository("Oblavan");
        }

        public DALBusinessEntities.JobType GetOne(int iD)
        {
            return repository.GetJobTypeByJobTypeID(iD);
        }

        /// <summary>
        /// Looks up by location ID rather than by job type ID, so the int here is a location key.
        /// </summary>
        public DALBusinessEntities.JobType GetOneByLocationID(int iD)
        {
            return repository.GetJobTypeByLocationID(iD);
        }

        public List<DALBusinessEntities.JobType> GetMany(List<int> iD)
        {
            // Null is refused; each id is fetched separately, so results keep input order and a
            // duplicate id gives a duplicate entry.
            if (iD == null) { throw new Exception("You must supply an id for Job.GetMany."); }

            List<DALBusinessEntities.JobType> entities = new List<DALBusinessEntities.JobType>();
            foreach (int id in iD)
            {
                entities.Add(repository.GetJobTypeByJobTypeID(id));
            }
            return entities;
        }

        public List<DALBusinessEntities.JobType> GetAll()
        {
            return repository.GetAllFromJobType();
        }

        public DALBusinessEntities.JobType InsertOne(DALBusinessEntities.JobType domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        public List<DALBusinessEntities.JobType> InsertMany(List<DALBusinessEntities.JobType> domainObject)
        {

            List<DALBusinessEntities.JobType> entities = new List<DALBusinessEntities.JobType>();
            foreach (DALBusinessEntities.JobType jobtype in domainObject)
            {
                // One Add per item; a failure partway leaves earlier items added and lets the
                // exception escape. A null list throws when the loop starts.
                repository.Add(jobtype);
                entities.Add(jobtype);
            }
            return entities;
        }

        public void UpdateOne(DALBusinessEntities.JobType domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<DALBusinessEntities.JobType> domainObject)
        {
            foreach (DALBusinessEntities.JobType jobtype in domainObject)
            {
                repository.Save(jobtype);
            }
        }

        public void DeleteOne(DALBusinessEntities.JobType domainObject)
        {
            // Deletion is keyed by JobTypeID alone; other fields of the object are ignored.
            repository.Remove(domainObject.JobTypeID);
        }

        public void DeleteMany(List<DALBusinessEntities.JobType> domainObject)
        {
            foreach (DALBusinessEntities.JobType jobtype in domainObject)
            {
                repository.Remove(jobtype.JobTypeID);
            }
        }


        public List<DALBusinessEntities.JobType> Search(ServiceObjects.WCFSearchParameter domainObject)
        {
            WCFSearchParameter searchObject = domainObject;
            // SearchInts must hold at least eight entries and SearchStrings four, or indexing
            // fails; a null parameter throws here. Slots are read by position: ints 0 and 1 are
            // the ID bounds, int 2 goes out as OperatorName, and ints 3 to 7 are opcodes. Strings
            // 0 to 3 are the matching values.
            Int32? IdMin = searchObject.SearchInts[0];
            Int32? IdMax = searchObject.SearchInts[1];
            Int32? NameOpCode = searchObject.SearchInts[3];
            Int32? StatusCodeOp = searchObject.SearchInts[5];
            Int32? Name2OpCode = searchObject.SearchInts[4];
            Int32? ManagedByOpCode = searchObject.SearchInts[6];
            Int32? ClientDateOpCode = searchObject.SearchInts[7];
            Int32? OperatorName = searchObject.SearchInts[2];
            string Name = searchObject.SearchStrings[0];
            string Name2 = searchObject.SearchStrings[1];
            string StatusCode = searchObject.SearchStrings[2];
            string ManagedBy = searchObject.SearchStrings[3];
            // Text values with an opcode go through StringOp; for example, NameOpCode Like with
            // Name "cu" becomes "%cu%". ID bounds, the remaining opcodes and ManagedBy pass
            // through unchanged. IdMax is the first argument, ahead of IdMin, so keep this order
            // matched to GetJobTypeSearch's parameters when editing.
            List<DALBusinessEntities.JobType> entities = repository.GetJobTypeSearch(

                                                        IdMax,
                                                        OperatorName,
                                                        SearchHelper.StringOp(NameOpCode, Name),
                                                        IdMin,
                                                        SearchHelper.StringOp(Name2OpCode, Name2),
                                                        SearchHelper.StringOp(StatusCodeOp, StatusCode),
                                                        ManagedByOpCode,
                                                        ClientDateOpCode,
                                                        ManagedBy
                                                                        );
            return entities;
        }
    }
}
