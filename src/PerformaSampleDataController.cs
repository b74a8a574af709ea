/*
 * Handles PerformaSample records through a PerformaSampleRepository shared by all instances. It
 * covers lookups by sample ID or performa ID, writes and deletes at one record per call, and a
 * positional search. GetPerformaSampleByMultiplePerformaID builds on the single-performa lookup.
 * It calls that lookup once per ID and concatenates the results.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System.Collections.Generic;
using System;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class PerformaSampleDataController : IDALDataController<PerformaSample>
    {
        /// <summary>
        /// Static, so all instances share it. The static constructor creates it once, before any
        /// member runs.
        /// </summary>
        private static PerformaSampleRepository repository;

        static PerformaSampleDataController()
        {
            repository = new PerformaSampleRepository("Oblavan");
        }
        public PerformaSample GetOne(int iD)
        {
            return  repository.GetPerformaSampleByPerformaSampleID(iD);
        }

        public List<PerformaSample> GetMany(List<int> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for PerformaSample.GetMany.");
            }
            List<PerformaSample> items = new List<PerformaSample>();
            foreach (var i in iD)
            {
            }
            return items;
        }

        public List<PerformaSample> GetAll()
        {
            return new List<PerformaSample>();
        }

       public PerformaSample InsertOne(PerformaSample domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Adds each sample in list order and returns a new list of the same references. A failure
        /// partway leaves earlier samples added.
        /// </summary>
        public List<PerformaSample> InsertMany(List<PerformaSample> domainObject)
        {
            List<PerformaSample> items = new List<PerformaSample>();
            foreach(var d in domainObject)
            {
                repository.Add(d);
                items.Add(d);
            }
            return items;
        }

        public void UpdateOne(PerformaSample domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<PerformaSample> domainObject)
        {
            foreach(var d in domainObject)
            {
                repository.Save(d);
            }
        }

        public void DeleteOne(PerformaSample domainObject)
        {
            // Only PerformaSampleID is used to choose the record to remove.
            repository.Remove(domainObject.PerformaSampleID);
        }

        public void DeleteMany(List<PerformaSample> domainObject)
        {
            foreach (var d in domainObject)
            {
                repository.Remove(d.PerformaSampleID);
            }
        }

        /// <summary>
        /// Reads SearchObjects 0 as the rejection flag, which must be null or a boxed bool or the
        /// cast throws. It then reads SearchInts 0 to 4 and SearchStrings 0 and 1.
        /// </summary>
        public List<PerformaSample> Search(WCFSearchParameter domainObject)
        {
            bool? isRejected = (bool?)domainObject.SearchObjects[0];
            int? schemeSampleID = domainObject.SearchInts[0];
            int? performaSampleStatusID = domainObject.SearchInts[1];
            int? clientSampleID = domainObject.SearchInts[2];
            int? performaID = domainObject.SearchInts[3];
            int? conditionOnArrivalID = domainObject.SearchInts[4];
            string comment = domainObject.SearchStrings[0];
            string fileDestgnation = domainObject.SearchStrings[1];
            // clientSampleID and comment are merged by SearchHelper.StringOp into the third
            // argument. performaSampleStatusID is read before them but passed after them.
            return repository.GetPerformaSampleSearch(isRejected, schemeSampleID, 
                SearchHelper.StringOp(clientSampleID, comment), performaSampleStatusID, performaID, conditionOnArrivalID, fileDestgnation);
        }

        public List<PerformaSample> GetPerformaSampleByPerformaID(int iD)
        {
            return repository.GetPerformaSampleByPerformaID(iD);
        }

        /// <summary>
        /// A null list throws before any query, and an empty list returns an empty list. Each ID
        /// costs one repository call, and results are appended in ID order. For example, IDs 5, 7,
        /// 5 give three calls and the samples of performa 5 twice.
        /// </summary>
        public List<PerformaSample> GetPerformaSampleByMultiplePerformaID(List<int> iDs)
        {
            var returnvalues = new List<PerformaSample>();
            if (iDs == null)
            {
                throw new Exception("You must supply an iDs for PerformaSample.GetPerformaSampleByPerformaID.");
            }
            foreach (var i in iDs)
            {
                returnvalues.AddRange(repository.GetPerformaSampleByPerformaID(i));
            }
            return returnvalues;
        }
    }
}
