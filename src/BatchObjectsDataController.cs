/*
 * Gives CRUD and search access to BatchObjects rows by passing each call to one repository that
 * all instances share. The static constructor builds that repository once, with the "labuser"
 * argument. Single-item methods pass straight through. The list methods loop, making one
 * repository call per element in input order, so an exception stops the loop after earlier
 * elements have already been handed to the repository. The two XML methods instead serialize the
 * whole list into one document rooted at JOB and send it in a single repository call, returning
 * the list the repository gives back.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Text;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class BatchObjectsDataController : IDALDataController<BatchObjects>
    {
        //Create new database repository
        private static BatchObjectsRepository repository;

        /// <summary>
        /// Runs once, before the type is first used, so every controller instance works through the
        /// same repository object.
        /// </summary>
        static BatchObjectsDataController()
        {
            repository = new BatchObjectsRepository("labuser");
        }

        /// <summary>
        /// Gets a single instance of an BatchObjects
        /// </summary>
        /// <param name="ID">The BatchObjectsID</param>
        public BatchObjects GetOne(int ID)
        {
            // Returns whatever the repository lookup yields; how an unknown ID is treated is
            // decided by the repository.
            return repository.GetBatchObjectsByBatchObjectsID(ID);
        }

        public List<BatchObjects> GetMany(List<int> ID)
        {
            // A null list is rejected here, while an empty list simply returns an empty result
            // without any repository call.
            if (ID == null)
            {
                throw new Exception("You must supply an id for BatchObjects.GetMany.");
            }

            List<BatchObjects> retBatchObjectssObjects = new List<BatchObjects>();

            // One lookup per ID in input order, so result positions match input positions and
            // duplicate IDs give duplicate entries; whatever the lookup returns for an absent ID
            // is added as-is.
            foreach (int i in ID)
            {
                BatchObjects batchObjectsObject = repository.GetBatchObjectsByBatchObjectsID(i);
                retBatchObjectssObjects.Add(batchObjectsObject);
            }

            return retBatchObjectssObjects;
        }

        /// <summary>
        /// Gets all instances of a batchObjects given a batchID
        /// </summary>
        /// <returns>List</returns>
        public List<BatchObjects> GetBatchObjectsByBatchID (long batchID)
        {
            // Keyed by the long BatchID, not by the int BatchObjectsID that GetOne uses.
            return repository.GetBatchObjectsByBatchID(batchID);
        }

        /// <summary>
        /// Get many batch objects by batch ID
        /// </summary>
        public List<BatchObjects> GetManyBatchObjectsByBatchID(List<long> batchIDs)
        {
            // The whole ID list goes to the repository in one call, unlike GetMany, which calls
            // once per ID; null or empty input is left to the repository.
            return repository.GetManyBatchObjectsByBatchID(batchIDs);
        }

        /// <summary>
        /// Gets all instances of an BatchObjects
        /// </summary>
        public List<BatchObjects> GetAll()
        {
            return repository.GetAllFromBatchObjects();
        }


        /// <summary>
        /// Inserts one instance of BatchObjects into the Database
        /// </summary>
        /// <param name="domainObject">BatchObjects to be instered</param>
        public BatchObjects InsertOne (BatchObjects domainObject)
        {
            // The caller gets back the same reference it passed in, so any fields Add sets on the
            // object are visible to the caller.
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Inserts many instances of a BatchObjects into the Database
        /// </summary>
        /// <param name="domainObject">List of BatchObjectss to be instered</param>
        public List<BatchObjects> InsertMany(List<BatchObjects> domainObject)
        {
            List<BatchObjects> ret = new List<BatchObjects>();

            // The returned list holds the same object references in input order; a null list
            // throws as soon as the loop starts.
            foreach (BatchObjects obj in domainObject)
            {
                repository.Add(obj);
                ret.Add(obj);
            }

            return ret;
        }

        /// <summary>
        /// Updates an instance of a BatchObjects into the Database
        /// </summary>
        public void UpdateOne(BatchObjects domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Updates a List of instances of a BatchObjects into the Database
        /// </summary>
        public void UpdateMany(List<BatchObjects> domainObject)
        {
            // One Save per element with no transaction opened here, so a failure part-way leaves
            // the earlier saves as the repository handled them.
            foreach (BatchObjects endorsement in domainObject)
            {
                repository.Save(endorsement);
            }
        }

        /// <summary>
        /// Delete an instance of a BatchObjects from the Database
        /// </summary>
        /// <param name="domainObject">BatchObjects to be deleted</param>
        public void DeleteOne(BatchObjects domainObject)
        {
            // Only the key is passed on, so the object's other fields play no part in the delete.
            repository.Remove(domainObject.BatchObjectsID);
        }

        /// <summary>
        /// Deletes a List of instances of a BatchObjects from the Database
        /// </summary>
        /// <param name="domainObject">List of BatchObjectss to be deleted</param>
        public void DeleteMany(List<BatchObjects> domainObject)
        {
            foreach (BatchObjects obj in domainObject)
            {
                repository.Remove(obj.BatchObjectsID);
            }
        }

        /// <summary>
        /// Insert many batchObjects to the DB using xml as an input
        /// </summary>
        public List<BatchObjects> InsertManyBatchObjectsXML(List<BatchObjects> BatchObjects)
        {
            // The builder starts with "<JOB>" and no line break, and AppendLine ends every later
            // element with one, so an empty list yields "<JOB></JOB>" followed by a newline.
            var XMLList = new StringBuilder("<JOB>");

            foreach (var set in BatchObjects)
            {
                XMLList.AppendLine("<BatchObject>");
                XMLList.AppendLine("<BatchID>" + set.BatchID.ToString() + "</BatchID>");
                // Null optional fields still write an empty element, so every BatchObject has the
                // same child tags, and the receiver sees empty text instead of a missing node.
                if (set.ObjectID != null)
                {
                    XMLList.AppendLine("<ObjectID>" + set.ObjectID.ToString() + "</ObjectID>");
                }
                else {
                    XMLList.AppendLine("<ObjectID></ObjectID>");
                }
                if (set.ObjectType != null)
                {
                    // ObjectType goes through SecurityElement.Escape, so for example "A&B" is
                    // written as "A&amp;B". The other fields here are written with plain ToString.
                    XMLList.AppendLine("<ObjectType>" + SecurityElement.Escape(set.ObjectType.ToString()) + "</ObjectType>");
                }
                else {
                    XMLList.AppendLine("<ObjectType></ObjectType>");
                }
                if (set.SampleID != null)
                {
                    XMLList.AppendLine("<SampleID>" + set.SampleID.ToString() + "</SampleID>");
                }
                else {
                    XMLList.AppendLine("<SampleID></SampleID>");
                }
                if (set.SequenceNo != null)
                {
                    XMLList.AppendLine("<SequenceNo>" + set.SequenceNo.ToString() + "</SequenceNo>");
                }
                else {
                    XMLList.AppendLine("<SequenceNo></SequenceNo>");
                }
                if (set.RunNumberSeq != null)
                {
                    XMLList.AppendLine("<RunNumberSeq>" + set.RunNumberSeq.ToString() + "</RunNumberSeq>");
                }
                else {
                    XMLList.AppendLine("<RunNumberSeq></RunNumberSeq>");
                }
                XMLList.AppendLine("</BatchObject>");
            }

            XMLList.AppendLine("</JOB>");

            // The whole document goes to the repository as one string, in a single call.
            return repository.InsertManyBatchObjectsXML(XMLList.ToString());
        }

        /// <summary>
        /// Insert or update many batchObjects to the DB using xml as an input
        /// </summary>
        public List<BatchObjects> ProcessManyBatchObjectsXML(List<BatchObjects> BatchObjects)
        {
            var XMLList = new StringBuilder("<JOB>");

            foreach (var set in BatchObjects)
            {
                XMLList.AppendLine("<BatchObject>");
                // Unlike the insert path, each element carries its BatchObjectsID, ActionRequired
                // and Flag, so the repository receives the existing key alongside the data.
                XMLList.AppendLine("<BatchObjectsID>" + set.BatchObjectsID.ToString() + "</BatchObjectsID>");
                XMLList.AppendLine("<BatchID>" + set.BatchID.ToString() + "</BatchID>");
                if (set.ObjectID != null)
                {
                    XMLList.AppendLine("<ObjectID>" + set.ObjectID.ToString() + "</ObjectID>");
                }
                else
                {
                    XMLList.AppendLine("<ObjectID></ObjectID>");
                }
                if (set.ObjectType != null)
                {
                    XMLList.AppendLine("<ObjectType>" + SecurityElement.Escape(set.ObjectType.ToString()) + "</ObjectType>");
                }
                else
                {
                    XMLList.AppendLine("<ObjectType></ObjectType>");
                }
                if (set.SampleID != null)
                {
                    XMLList.AppendLine("<SampleID>" + set.SampleID.ToString() + "</SampleID>");
                }
                else
                {
                    XMLList.AppendLine("<SampleID></SampleID>");
                }
                if (set.SequenceNo != null)
                {
                    XMLList.AppendLine("<SequenceNo>" + set.SequenceNo.ToString() + "</SequenceNo>");
                }
                else
                {
                    XMLList.AppendLine("<SequenceNo></SequenceNo>");
                }
                // Null and "" are treated alike and both give an empty element; a non-empty value
                // is escaped like ObjectType.
                if (string.IsNullOrEmpty(set.ActionRequired))
                {
                    XMLList.AppendLine("<ActionRequired></ActionRequired>");
                }
                else
                {
                    XMLList.AppendLine("<ActionRequired>" + SecurityElement.Escape(set.ActionRequired) + "</ActionRequired>");
                }
                if (set.Flag != null)
                {
                    XMLList.AppendLine("<Flag>" + set.Flag.ToString() + "</Flag>");
                }
                else
                {
                    // A null Flag is written as 0 instead of an empty element, so every
                    // BatchObject carries a Flag value.
                    XMLList.AppendLine("<Flag>0</Flag>");
                }
                if (set.RunNumberSeq != null)
                {
                    XMLList.AppendLine("<RunNumberSeq>" + set.RunNumberSeq.ToString() + "</RunNumberSeq>");
                }
                else
                {
                    XMLList.AppendLine("<RunNumberSeq></RunNumberSeq>");
                }
                XMLList.AppendLine("</BatchObject>");
            }

            XMLList.AppendLine("</JOB>");

            // As with the insert path, the repository parses the single document and returns the
            // resulting list.
            return repository.ProcessManyBatchObjectsXML(XMLList.ToString());
        }

        /// <summary>
        /// Finds instances of a BatchObjects from the Database
        /// </summary>
        /// <param name="domainObject">BatchObjects object containing the search parameters</param>
        public List<BatchObjects> Search(WCFSearchParameter domainObject)
        {
            // Each filter is tied to a fixed slot index, so callers must supply at least five
            // SearchInts, two SearchStrings and four SearchBigInts, or the indexing throws.
            int? batchObjectsIDFrom = domainObject.SearchInts[0];
            int? batchObjectsIDTo = domainObject.SearchInts[1];
            int? batchObjectsID = domainObject.SearchInts[2];
            int? objectIDFrom = domainObject.SearchInts[3];
            int? objectIDTo = domainObject.SearchInts[4];
            string objectTypeFrom = domainObject.SearchStrings[0];
            string objectTypeTo = domainObject.SearchStrings[1];
            long? batchIDFrom = domainObject.SearchBigInts[0];
            long? batchIDTo = domainObject.SearchBigInts[1];
            long? batchID = domainObject.SearchBigInts[2];
            // For sample IDs, only the upper bound is read, from slot 3 of SearchBigInts.
            long? sampleIDTo = domainObject.SearchBigInts[3];

            // Positional call; the argument order must match the repository signature.
            return repository.GetBatchObjectsSearch(batchIDFrom, batchIDTo, batchID, objectTypeFrom, sampleIDTo, objectIDFrom, objectIDTo, batchObjectsIDFrom, batchObjectsIDTo, batchObjectsID, objectTypeTo);
        }
    }
}
