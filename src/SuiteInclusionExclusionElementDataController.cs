/*
 * Exposes SuiteInclusionExclusionElement records through the IDALDataController contract by
 * forwarding every call to one repository held in a static field. The static constructor builds
 * that repository once, before any member runs, and every controller instance then shares it.
 * Batch methods loop over the single-item repository calls, so a list of n items costs n calls and
 * stops at the first call that throws. Search unpacks a positional WCFSearchParameter into named
 * filters and hands them to the repository's search query.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SuiteInclusionExclusionElementDataController : IDALDataController<SuiteInclusionExclusionElement>
    {
        /// <summary>
        /// Static, so one repository serves every controller instance for the life of the process.
        /// </summary>
        private static BraveNor.LIMS.DAL.DataAccess.SuiteInclusionExclusionElementRepository repository;

        static SuiteInclusionExclusionElementDataController()
        {
            repository = new BraveNor.LIMS.DAL.DataAccess.SuiteInclusionExclusionElementRepository("Oblavan");
        }

        #region IDALDataController<SuiteInclusionExclusionElement> Members

        public SuiteInclusionExclusionElement GetOne(int iD)
        {
            return repository.GetSuiteInclusionExclusionElementBySuiteInclusionExclusionElementID(iD);
        }


        public System.Collections.Generic.List<SuiteInclusionExclusionElement> GetMany(List<int> iD)
        {
            // A null list is rejected, but an empty list is allowed and returns an empty result
            // without touching the repository.
            if (iD == null)
                throw new Exception("You must supply an id for SuiteInclusionExclusionElement.GetMany.");
            var dal_results = new List<SuiteInclusionExclusionElement>();
            // One repository call per id, in list order; a repeated id is fetched again and
            // appears twice in the result.
            foreach (var Id in iD)
            {
                dal_results.Add(repository.GetSuiteInclusionExclusionElementBySuiteInclusionExclusionElementID(Id));
            }

            return dal_results;
        }

        public System.Collections.Generic.List<SuiteInclusionExclusionElement> GetAll()
        {
            return repository.GetAllFromSuiteInclusionExclusionElement();
        }

        /// <summary>
        /// dbTransaction defaults to null and is passed unchanged to every per-job query, so when
        /// one is given all jobs are read inside that same transaction.
        /// </summary>
        public System.Collections.Generic.List<SuiteInclusionExclusionElement> GetSuiteInclusionExclusionElementByJobIDs(IEnumerable<long> iDs, DbTransaction dbTransaction = null)
        {
            if (iDs == null)
                throw new Exception("You must supply an id for SuiteInclusionExclusionElement.GetSuiteInclusionExclusionElementByJobIDs.");
            List<SuiteInclusionExclusionElement> dal_results = new List<SuiteInclusionExclusionElement>();
            foreach (long id in iDs)
            {
                // The long id is narrowed to int; in an unchecked context values beyond the int
                // range wrap, so 4294967297 becomes 1.
                var intId = (int)id;
                // AddRange appends each job's elements in the order the job ids arrive, so the
                // result is grouped by job.
                dal_results.AddRange(repository.GetSuiteInclusionExclusionElementFromJobID(intId, dbTransaction));
            }

            return dal_results;
        }

        public SuiteInclusionExclusionElement InsertOne(SuiteInclusionExclusionElement domainObject)
        {
            repository.Add(domainObject);
            // Returns the same instance that was passed to Add, so anything Add sets on it is
            // visible to the caller.
            return domainObject;
        }

        /// <summary>
        /// No null check here, so a null list throws when enumerated; this overload passes no
        /// transaction, so items added before a failing Add are not undone by this method.
        /// </summary>
        public System.Collections.Generic.List<SuiteInclusionExclusionElement> InsertMany(List<SuiteInclusionExclusionElement> domainObject)
        {
            List<SuiteInclusionExclusionElement> retOL = new List<SuiteInclusionExclusionElement>();

            foreach (SuiteInclusionExclusionElement o in domainObject)
            {
                repository.Add(o);
                retOL.Add(o);
            }

            return retOL;
        }

        /// <summary>
        /// Same loop as the overload above, but each Add joins the caller's transaction, so
        /// committing or rolling back the whole batch is left to the caller.
        /// </summary>
        public List<SuiteInclusionExclusionElement> InsertMany(List<SuiteInclusionExclusionElement> domainObject, DbTransaction dbTransaction)
        {
            List<SuiteInclusionExclusionElement> retOL = new List<SuiteInclusionExclusionElement>();

            foreach (SuiteInclusionExclusionElement o in domainObject)
            {
                repository.Add(o, dbTransaction);
                retOL.Add(o);
            }

            return retOL;
        }

        public void UpdateOne(SuiteInclusionExclusionElement domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(System.Collections.Generic.List<SuiteInclusionExclusionElement> domainObject)
        {
            foreach (var i in domainObject)
            {
                repository.Save(i);
            }
        }

        public void DeleteOne(SuiteInclusionExclusionElement domainObject)
        {
            // Only the id is used; the object's other fields play no part in the delete.
            repository.Remove(domainObject.SuiteInclusionExclusionElementID);
        }

        public void DeleteMany(System.Collections.Generic.List<SuiteInclusionExclusionElement> domainObject)
        {
            foreach (var i in domainObject)
            {
                repository.Remove(i.SuiteInclusionExclusionElementID);
            }
        }

        /// <summary>
        /// Filters are read from fixed positions: SearchInts slots 0 to 6, SearchStrings 0 to 3 and
        /// SearchBigInts 0 to 1, so each of these slots must exist or the read throws.
        /// </summary>
        public System.Collections.Generic.List<SuiteInclusionExclusionElement> Search(BraveNor.LIMS.ServiceObjects.WCFSearchParameter domainObject)
        {
            Nullable<int> GSuiteInclusionExclusionElementID = domainObject.SearchInts[0];
            Nullable<int> GJobID = domainObject.SearchInts[1];
            Nullable<int> GVarietyTypeIndicator = domainObject.SearchInts[2];
            Nullable<int> GElementID = domainObject.SearchInts[3];
            Nullable<int> GDuplicates = domainObject.SearchInts[4];
            Nullable<int> GStandards = domainObject.SearchInts[5];
            Nullable<int> GExclusionElement = domainObject.SearchInts[6];
            String GDesiredElementRangeCode = domainObject.SearchStrings[0];
            String GDesiredMethod = domainObject.SearchStrings[1];
            String GSuiteTemplateIdentifier = domainObject.SearchStrings[2];
            String GCustomAdditionalCharge = domainObject.SearchStrings[3];
            Nullable<long> GSuiteID = domainObject.SearchBigInts[0];
            Nullable<long> GSuiteExclusionTemplateID = domainObject.SearchBigInts[1];

            // The repository takes its arguments in a different order from the reads above:
            // GSuiteID goes third, three int and string pairs are merged by SearchHelper.StringOp,
            // then come GSuiteExclusionTemplateID, GStandards, GExclusionElement and
            // GCustomAdditionalCharge.
            return repository.GetSuiteInclusionExclusionElementSearch(GSuiteInclusionExclusionElementID, GJobID, GSuiteID, SearchHelper.StringOp(GVarietyTypeIndicator, GDesiredElementRangeCode), SearchHelper.StringOp(GElementID, GDesiredMethod), SearchHelper.StringOp(GDuplicates, GSuiteTemplateIdentifier), GSuiteExclusionTemplateID, GStandards, GExclusionElement, GCustomAdditionalCharge);
        }

        public List<SuiteInclusionExclusionElement> GetSuiteInclusionExclusionElementFromManyJobID(string iDs)
        {
            // Null or empty input is rejected; otherwise the string goes to the repository as it
            // is, with no parsing or checking of the ids inside it.
            if (string.IsNullOrEmpty(iDs))
                throw new Exception("You must supply an id for SuiteInclusionExclusionElement.GetSuiteInclusionExclusionElementByManyJobIDs.");

            return repository.GetSuiteInclusionExclusionElementFromManyJobID(iDs);
        }
        #endregion
    }



}
