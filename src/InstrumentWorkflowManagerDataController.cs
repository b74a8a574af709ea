/*
 * Serves InstrumentWorkflowManager records by passing IDALDataController calls to one static
 * InstrumentWorkflowManagerRepository, which the static constructor creates once for all
 * instances. Gets, inserts, updates and deletes either forward one object or id, or loop a list
 * and make one repository call per element in order. Search reads fixed positions from a
 * WCFSearchParameter, runs the two text filters through SearchHelper.StringOp with their
 * qualifiers, and passes everything to one repository search.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class InstrumentWorkflowManagerDataController : IDALDataController<InstrumentWorkflowManager>
    {
        /// <summary>
        /// Because this field is static, every instance and thread uses the same repository object.
        /// </summary>
        static InstrumentWorkflowManagerRepository repository;

        static InstrumentWorkflowManagerDataController()
        {
            repository = new InstrumentWorkflowManagerRepository("Oblavan");
        }

        public InstrumentWorkflowManager GetOne(Int32 iD)
        {
            return repository.GetInstrumentWorkflowManagerByInstrumentWorkflowManagerID(iD);
        }

        /// <summary>
        /// A null list throws a plain Exception, and an empty list returns an empty one without
        /// calling the repository. Each id gets its own lookup, and the results keep the input
        /// order, duplicates included.
        /// </summary>
        public List<InstrumentWorkflowManager> GetMany(List<Int32> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for InstrumentWorkflowManager.GetMany.");
            }

            List<InstrumentWorkflowManager> returnCollection = new List<InstrumentWorkflowManager>();

            foreach (var id in iD)
            {
                returnCollection.Add(repository.GetInstrumentWorkflowManagerByInstrumentWorkflowManagerID(id));
            }

            return returnCollection;
        }

        public List<InstrumentWorkflowManager> GetAll()
        {
            return repository.GetAllFromInstrumentWorkflowManager();
        }

        public InstrumentWorkflowManager InsertOne(InstrumentWorkflowManager domainObject)
        {
            repository.Add(domainObject);

            return domainObject;
        }

        /// <summary>
        /// Returns a new list with the same references, not copies. If Add throws partway, the
        /// items before the failing one stay added.
        /// </summary>
        public List<InstrumentWorkflowManager> InsertMany(List<InstrumentWorkflowManager> domainObject)
        {
            List<InstrumentWorkflowManager> returnObject = new List<InstrumentWorkflowManager>();

            foreach (InstrumentWorkflowManager instrumentWorkflowManager in domainObject)
            {
                repository.Add(instrumentWorkflowManager);
                returnObject.Add(instrumentWorkflowManager);
            }

            return returnObject;
        }

        public void UpdateOne(InstrumentWorkflowManager domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<InstrumentWorkflowManager> domainObject)
        {
            foreach (InstrumentWorkflowManager instrumentWorkflowManager in domainObject)
            {
                repository.Save(instrumentWorkflowManager);
            }
        }

        /// <summary>
        /// Only InstrumentWorkflowManagerID is used for the removal.
        /// </summary>
        public void DeleteOne(InstrumentWorkflowManager domainObject)
        {
            repository.Remove(domainObject.InstrumentWorkflowManagerID);
        }

        public void DeleteMany(List<InstrumentWorkflowManager> domainObject)
        {
            foreach (InstrumentWorkflowManager instrumentWorkflowManager in domainObject)
            {
                repository.Remove(instrumentWorkflowManager.InstrumentWorkflowManagerID);
            }
        }

        /// <summary>
        /// Needs at least 1 SearchObjects entry, which must be null or a boxed bool, plus 8
        /// SearchInts and 3 SearchStrings; a shorter array throws on indexing.
        /// </summary>
        public List<InstrumentWorkflowManager> Search(WCFSearchParameter domainObject)
        {
            bool? Active = (bool?)domainObject.SearchObjects[0];

            int? LocationID = domainObject.SearchInts[0];
            int? InstrumentWorkflowManagerID = domainObject.SearchInts[1];
            int? ProcessStepModeID = domainObject.SearchInts[2];
            int? FlashPointTypeID = domainObject.SearchInts[3];
            // Qualifiers at SearchInts 4 and 5 pair with the name at SearchStrings[0] and the
            // description at SearchStrings[1].
            int? InstrumentWorkflowManagerNameQual = domainObject.SearchInts[4];
            int? InstrumentWorkflowManagerDescQual = domainObject.SearchInts[5];
            int? InstrumentFlashPointScaleID = domainObject.SearchInts[6];
            int? SafetyRatingId = domainObject.SearchInts[7];

            string InstrumentWorkflowManagerName = domainObject.SearchStrings[0];
            string InstrumentWorkflowManagerDesc = domainObject.SearchStrings[1];
            // Offset is passed as raw text with no qualifier.
            string Offset = domainObject.SearchStrings[2];

            // The order here follows the repository signature: ProcessStepModeID comes first
            // although it is SearchInts[2], and LocationID from index 0 comes second. A same-typed
            // swap still compiles.
            return repository.GetInstrumentWorkflowManagerSearch(
                ProcessStepModeID,
                LocationID,
                InstrumentWorkflowManagerID,
                FlashPointTypeID,
                SearchHelper.StringOp(InstrumentWorkflowManagerNameQual, InstrumentWorkflowManagerName),
                SearchHelper.StringOp(InstrumentWorkflowManagerDescQual, InstrumentWorkflowManagerDesc),
                Active,
                InstrumentFlashPointScaleID,
                SafetyRatingId,
                Offset
            );
        }
    }
}
