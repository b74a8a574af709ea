/*
 * Gives ProcessStep entities the same per-item repository pass-through as the other controllers,
 * using a static ProcessStepRepository. It adds a second bulk read that sends a whole XML list of
 * ids in one repository call instead of one call per id. Search unpacks ten positional values and
 * folds one number and the operator text through SearchHelper.StringOp.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using System;
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ProcessStepDataController : IDALDataController<ProcessStep>
    {
        private static ProcessStepRepository repository = new ProcessStepRepository("Oblavan");

        public ProcessStep GetOne(Int32 iD)
        {
            // No guard on the id; 0 and negative values reach GetProcessStepByProcessStepID.
            return repository.GetProcessStepByProcessStepID(iD);
        }

        /// <summary>
        /// Makes one repository call per id, keeping input order and repeats.
        /// </summary>
        public List<ProcessStep> GetMany(List<Int32> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for ProcessStep.GetMany.");
            }

            List<ProcessStep> returnData = new List<ProcessStep>();

            foreach (var item in iD)
            {
                returnData.Add(repository.GetProcessStepByProcessStepID(item));
            }

            return returnData;
        }

        /// <summary>
        /// Unlike GetMany, this passes the whole XML string to the repository in a single call,
        /// together with the name "ProcessStepID"; the expected XML layout is decided by
        /// GetManyProcessStepByIDS.
        /// </summary>
        public List<ProcessStep> GetManyByXMLString(string xmlIDs)
        {
            // Both null and "" are rejected before any repository call is made.
            if (string.IsNullOrEmpty(xmlIDs))
            {
                throw new Exception("You must supply an XML containing ids for ProcessStep");
            }

            return repository.GetManyProcessStepByIDS(xmlIDs, "ProcessStepID");
        }

        public List<ProcessStep> GetAll()
        {
            return repository.GetAllFromProcessStep();
        }

        public ProcessStep InsertOne(ProcessStep domainObject)
        {
            repository.Add(domainObject);

            return domainObject;
        }

        /// <summary>
        /// The returned list holds the caller's own instances, each added before the next one is
        /// tried.
        /// </summary>
        public List<ProcessStep> InsertMany(List<ProcessStep> domainObject)
        {
            List<ProcessStep> returnData = new List<ProcessStep>();

            foreach (var item in domainObject)
            {
                repository.Add(item);
                returnData.Add(item);
            }

            return returnData;
        }

        public void UpdateOne(ProcessStep domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<ProcessStep> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Save(item);
            }
        }

        public void DeleteOne(ProcessStep domainObject)
        {
            repository.Remove(domainObject.ProcessStepID);
        }

        public void DeleteMany(List<ProcessStep> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Remove(item.ProcessStepID);
            }
        }

        /// <summary>
        /// Needs one SearchObjects entry, seven SearchInts and two SearchStrings; a bool? unboxing
        /// cast throws if SearchObjects[0] holds a non-bool value.
        /// </summary>
        public List<ProcessStep> Search(WCFSearchParameter domainObject)
        {
            bool? searchBool = (bool?)domainObject.SearchObjects[0];
            int? searchInt = domainObject.SearchInts[0];
            int? searchInt2 = domainObject.SearchInts[1];
            int? searchInt3 = domainObject.SearchInts[2];
            int? searchInt4 = domainObject.SearchInts[3];
            int? searchInt5 = domainObject.SearchInts[4];
            int? searchInt6 = domainObject.SearchInts[5];
            int? searchInt7 = domainObject.SearchInts[6];
            string searchString = domainObject.SearchStrings[0];
            string searchStringOp = domainObject.SearchStrings[1];

            // SearchInts[4] and the second string go through StringOp into the sixth argument;
            // every other value keeps the order in which it was read.
            return repository.GetProcessStepSearch(searchBool, searchInt, searchInt2,
                searchInt3, searchInt4, SearchHelper.StringOp(searchInt5, searchStringOp), searchInt6, searchInt7,
                searchString);
        }
    }
}
