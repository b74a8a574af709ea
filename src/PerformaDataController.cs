/*
 * Connects Performa records to a PerformaRepository shared by all instances. Lookups by ID, by
 * location, and by location plus scheme go to the repository directly, and writes go through it
 * one record per call. Search maps positional WCFSearchParameter slots onto the repository's typed
 * search. The location-and-scheme lookup checks its scheme ID before any repository call.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System.Collections.Generic;
using System;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class PerformaDataController : IDALDataController<Performa>
    {
        /// <summary>
        /// Static, so every instance uses the same repository. It is created once by the static
        /// constructor, and if that throws the type cannot be used afterwards.
        /// </summary>
        private static PerformaRepository repository;
        static PerformaDataController()
        {
            repository = new PerformaRepository("Oblavan");
        }
        public Performa GetOne(int iD)
        {
            return repository.GetPerformaByPerformaID(iD);
        }

        public List<Performa> GetMany(List<int> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for Performa.GetMany.");
            }
            List<Performa> items = new List<Performa>();
            foreach (var i in iD)
            {
            }
            return items;
        }

        public List<Performa> GetAll()
        {
            return new List<Performa>();
        }

        public Performa InsertOne(Performa domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        public List<Performa> InsertMany(List<Performa> domainObject)
        {
            List<Performa> items = new List<Performa>();
            foreach(var d in domainObject)
            {
                // Records are added one call each in list order. A failure stops the loop and
                // leaves earlier records added.
                repository.Add(d);
                items.Add(d);
            }
            return items;
        }

        public void UpdateOne(Performa domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<Performa> domainObject)
        {
            // Each record is saved in its own call. A failure stops the loop and leaves earlier
            // records saved.
            foreach(var d in domainObject)
            {
                repository.Save(d);
            }
        }

        public void DeleteOne(Performa domainObject)
        {
            // Deletion uses only PerformaID from the passed object.
            repository.Remove(domainObject.PerformaID);
        }

        public void DeleteMany(List<Performa> domainObject)
        {
            foreach (var d in domainObject)
            {
                repository.Remove(d.PerformaID);
            }
        }

        /// <summary>
        /// Slot order is fixed. SearchObjects 0 is the contamination flag, which must be null or a
        /// boxed bool or the cast throws. SearchInts 0 to 4 and SearchStrings 0 and 1 follow in the
        /// order read here.
        /// </summary>
        public List<Performa> Search(WCFSearchParameter domainObject)
        {
            bool? possiblyContaminated = (bool?)domainObject.SearchObjects[0];
            int? promisedTAT = domainObject.SearchInts[0];
            int? nominatedPrepLogID = domainObject.SearchInts[1];
            int? performaStatusID = domainObject.SearchInts[2];
            int? clientID = domainObject.SearchInts[3];
            int? clientContactID = domainObject.SearchInts[4];
            string comment = domainObject.SearchStrings[0];
            string performaClass = domainObject.SearchStrings[1];
            // performaStatusID and comment reach the repository as one argument built by
            // SearchHelper.StringOp.
            return repository.GetPerformaSearch(possiblyContaminated, promisedTAT, nominatedPrepLogID, SearchHelper.StringOp(performaStatusID, comment), clientID, clientContactID, performaClass);
        }

        public List<Performa> GetPerformaByLocationID(int iD)
        {
            return repository.GetPerformaByLocationID(iD);
        }

        /// <summary>
        /// schemeID is required, but a null locationID is passed through unchanged. A null schemeID
        /// throws before the repository is touched.
        /// </summary>
        public List<Performa> GetPerformaByLocationIDAndSchemeID(int? locationID, int? schemeID)
        {
            if (schemeID == null)
            {
                throw new Exception("You must supply an schemeID for Performa.GetPerformaByLocationID.");
            }
            return repository.GetPerformaByLocationIDAndSchemeID(locationID, schemeID);
        }
    }
}
