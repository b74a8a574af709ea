/*
 * Provides the data layer for display element symbols by passing each call to one static
 * repository that is created once, the first time the class is used. Unlike the other two
 * controllers, it is keyed by int IDs. The list methods loop over the single-item repository calls
 * in list order, and Search maps a positional parameter object onto the repository's search
 * arguments.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using System;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Implements the int-keyed IDALDataController rather than the big-int variant, so GetOne and
    /// GetMany take int IDs.
    /// </summary>
    public class SampleTemplateConfigurationDisplayElementSymbolDataController : IDALDataController<SampleTemplateConfigurationDisplayElementSymbol>
	{
        /// <summary>
        /// Shared by every instance; a throw in the static constructor makes every later use of the
        /// class raise TypeInitializationException.
        /// </summary>
        private static SampleTemplateConfigurationDisplayElementSymbolRepository repository;

        static SampleTemplateConfigurationDisplayElementSymbolDataController()
        {
            repository = new SampleTemplateConfigurationDisplayElementSymbolRepository("Oblavan");
        }


        public SampleTemplateConfigurationDisplayElementSymbol GetOne(int iD)
        {
            return repository.GetSampleTemplateConfigurationDisplayElementSymbolBySampleTemplateConfigurationDisplayElementSymbolID(iD);
        }
        /// <summary>
        /// Makes one lookup per ID, keeping input order and duplicates, so IDs 4 and 4 give two
        /// entries. A null list throws a plain Exception, and an empty list returns an empty list.
        /// </summary>
        public List<SampleTemplateConfigurationDisplayElementSymbol> GetMany(List<int> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for SampleTemplateConfigurationDisplayElementSymbol.GetMany.");
            }
            List<SampleTemplateConfigurationDisplayElementSymbol> sampleTemplateConfigurationDisplayElementSymbolList = new List<SampleTemplateConfigurationDisplayElementSymbol>();
            foreach (int sampleTemplateConfigurationDisplayElementSymbolID in iD)
            {
                sampleTemplateConfigurationDisplayElementSymbolList.Add(repository.GetSampleTemplateConfigurationDisplayElementSymbolBySampleTemplateConfigurationDisplayElementSymbolID(sampleTemplateConfigurationDisplayElementSymbolID));
            }
            return sampleTemplateConfigurationDisplayElementSymbolList;
        }

        public List<SampleTemplateConfigurationDisplayElementSymbol> GetAll()
        {
            return repository.GetAllFromSampleTemplateConfigurationDisplayElementSymbol();
        }

        public SampleTemplateConfigurationDisplayElementSymbol InsertOne(SampleTemplateConfigurationDisplayElementSymbol domainObject)
        {
            repository.Add(domainObject);

            return domainObject;
        }

        /// <summary>
        /// Returns a new list of the same references after each Add, in order. Items added before a
        /// failing Add stay added as far as this method is concerned.
        /// </summary>
        public List<SampleTemplateConfigurationDisplayElementSymbol> InsertMany(List<SampleTemplateConfigurationDisplayElementSymbol> domainObject)
        {
            List<SampleTemplateConfigurationDisplayElementSymbol> sampleTemplateConfigurationDisplayElementSymbolList = new List<SampleTemplateConfigurationDisplayElementSymbol>();
            foreach (SampleTemplateConfigurationDisplayElementSymbol sampleTemplateConfigurationDisplayElementSymbol in domainObject)
            {
                repository.Add(sampleTemplateConfigurationDisplayElementSymbol);
                sampleTemplateConfigurationDisplayElementSymbolList.Add(sampleTemplateConfigurationDisplayElementSymbol);
            }

            return sampleTemplateConfigurationDisplayElementSymbolList;
        }

        public void UpdateOne(SampleTemplateConfigurationDisplayElementSymbol domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<SampleTemplateConfigurationDisplayElementSymbol> domainObject)
        {
            foreach (SampleTemplateConfigurationDisplayElementSymbol sampleTemplateConfigurationDisplayElementSymbol in domainObject)
            {
                repository.Save(sampleTemplateConfigurationDisplayElementSymbol);
            }
        }

        /// <summary>
        /// Only SampleTemplateConfigurationDisplayElementSymbolID is taken from the object for the
        /// delete.
        /// </summary>
        public void DeleteOne(SampleTemplateConfigurationDisplayElementSymbol domainObject)
        {
            repository.Remove(domainObject.SampleTemplateConfigurationDisplayElementSymbolID);
        }

        public void DeleteMany(List<SampleTemplateConfigurationDisplayElementSymbol> domainObject)
        {
            foreach (SampleTemplateConfigurationDisplayElementSymbol sampleTemplateConfigurationDisplayElementSymbol in domainObject)
            {
                repository.Remove(sampleTemplateConfigurationDisplayElementSymbol.SampleTemplateConfigurationDisplayElementSymbolID);
            }
        }

        /// <summary>
        /// Needs at least one SearchObjects entry, five SearchInts, two SearchStrings and one
        /// SearchBigInts entry, or the indexing throws. A first object that is neither null nor a
        /// bool makes the cast throw InvalidCastException.
        /// </summary>
        public List<SampleTemplateConfigurationDisplayElementSymbol> Search(BraveNor.LIMS.ServiceObjects.WCFSearchParameter domainObject)
        {

            bool? Active = (bool?)domainObject.SearchObjects[0];
            int? ID01 = domainObject.SearchInts[0];
            int? ID02 = domainObject.SearchInts[1];
            int? ID03 = domainObject.SearchInts[2];
            int? ID04 = domainObject.SearchInts[3];
            int? ID05 = domainObject.SearchInts[4];
            string Name01 = domainObject.SearchStrings[0];
            string Name02 = domainObject.SearchStrings[1];
            long? BigID01 = domainObject.SearchBigInts[0];


            // Here the first argument is the int SearchInts[0], followed by the long from
            // SearchBigInts[0]. Next comes SearchInts[2] combined with SearchStrings[0] by
            // SearchHelper.StringOp, then SearchInts[1], the active flag, SearchInts[3],
            // SearchInts[4] and SearchStrings[1].
            List<SampleTemplateConfigurationDisplayElementSymbol> sampleTemplateConfigurationDisplayElementSymbolList = repository.GetSampleTemplateConfigurationDisplayElementSymbolSearch(
                ID01,
                BigID01,
                SearchHelper.StringOp(ID03, Name01),
                ID02,
                Active,
                ID04,
                ID05,
                Name02);


            return sampleTemplateConfigurationDisplayElementSymbolList;
        }

    }
}
