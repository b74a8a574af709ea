/*
 * Serves Instrument records through the IDALDataController contract by forwarding each call to one
 * InstrumentRepository, which the static constructor creates once and every instance shares.
 * Single-item reads, inserts, updates and deletes pass straight through. The list forms loop,
 * making one repository call per element in list order. Search unpacks the three positional arrays
 * of a WCFSearchParameter into named filters, pairs each text filter with its qualifier through
 * SearchHelper.StringOp, and hands them all to one repository search call.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System.Linq;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class InstrumentDataController : IDALDataController<Instrument>
    {
        /// <summary>
        /// Because this field is static, all instances and threads share one repository object, and
        /// the static constructor assigns it before any member of this class runs.
        /// </summary>
        static InstrumentRepository repository;

        static InstrumentDataController()
        {
            repository = new InstrumentRepository("Oblavan");
        }

        public Instrument GetOne(Int32 iD)
        {
            return repository.GetInstrumentByInstrumentID(iD);
        }

        /// <summary>
        /// Callers get a compile-time warning from the attribute. A null list throws a plain
        /// Exception, while an empty list returns an empty result without calling the repository.
        /// Each id costs one repository call. Results keep input order, duplicate ids give
        /// duplicate entries, and whatever the repository returns for an id is added without a
        /// check.
        /// </summary>
        [Obsolete]
        public List<Instrument> GetMany(List<Int32> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for Instruments.GetMany.");
            }

            List<Instrument> returnCollection = new List<Instrument>();

            foreach (var id in iD)
            {
                returnCollection.Add(repository.GetInstrumentByInstrumentID(id));
            }

            return returnCollection;
        }

        /// <summary>
        /// The id text is not parsed here; it goes to the repository in one call. Null or empty
        /// text returns an empty list, so the repository is never asked with no ids.
        /// </summary>
        public List<Instrument> GetMany(string iDs)
        {
            List<Instrument> returnCollection = new List<Instrument>();

            if (string.IsNullOrEmpty(iDs))
            {
                return returnCollection;
            }

            returnCollection = repository.GetManyInstrumentByInstrumentIDs(iDs);

            return returnCollection;
        }

        public List<Instrument> GetAll()
        {
            return repository.GetAllFromInstrument();
        }

        public Instrument InsertOne(Instrument domainObject)
        {
            repository.Add(domainObject);

            return domainObject;
        }

        /// <summary>
        /// Builds a new list holding the same references in input order. A null list throws when
        /// the loop starts. If Add throws partway, earlier items have already been passed to Add,
        /// and nothing here undoes that.
        /// </summary>
        public List<Instrument> InsertMany(List<Instrument> domainObject)
        {
            List<Instrument> returnObject = new List<Instrument>();

            foreach (Instrument instrument in domainObject)
            {
                repository.Add(instrument);
                returnObject.Add(instrument);
            }

            return returnObject;
        }

        public void UpdateOne(Instrument domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<Instrument> domainObject)
        {
            foreach (Instrument instrument in domainObject)
            {
                repository.Save(instrument);
            }
        }

        /// <summary>
        /// Only InstrumentID is read, so an object carrying just the id is enough. A null argument
        /// throws NullReferenceException.
        /// </summary>
        public void DeleteOne(Instrument domainObject)
        {
            repository.Remove(domainObject.InstrumentID);
        }

        public void DeleteMany(List<Instrument> domainObject)
        {
            foreach (Instrument instrument in domainObject)
            {
                repository.Remove(instrument.InstrumentID);
            }
        }

        /// <summary>
        /// SearchObjects needs at least 6 entries, SearchInts at least 14 and SearchStrings at
        /// least 9, or indexing past the end throws. Each SearchObjects entry must be null or a
        /// boxed bool, because the (bool?) cast throws InvalidCastException for any other type.
        /// </summary>
        public List<Instrument> Search(WCFSearchParameter domainObject)
        {
            bool? IsActive = (bool?)domainObject.SearchObjects[0];
            bool? IsService = (bool?)domainObject.SearchObjects[1];
            bool? IsCalibration = (bool?)domainObject.SearchObjects[2];
            bool? IsPlanned = (bool?)domainObject.SearchObjects[3];
            bool? IsPatching = (bool?)domainObject.SearchObjects[4];
            bool? IsCustomerOwned = (bool?)domainObject.SearchObjects[5];

            // Indexes 0-3 and 12-13 are plain id filters. Indexes 4-11 are qualifiers, each paired
            // with the string at its index minus 4; for example, qualifier 4 goes with CustomerID
            // at string 0.
            int? InstrumentID = domainObject.SearchInts[0];
            int? InstrumentTypeID = domainObject.SearchInts[1];
            int? VendorID = domainObject.SearchInts[2];
            int? ManufacturerID = domainObject.SearchInts[3];
            int? CustomerIDQual = domainObject.SearchInts[4];
            int? InstrumentNameQual = domainObject.SearchInts[5];
            int? InstrumentCodeQual = domainObject.SearchInts[6];
            int? MethodVersionQual = domainObject.SearchInts[7];
            int? SerialNumberQual = domainObject.SearchInts[8];
            int? VoltageQual = domainObject.SearchInts[9];
            int? FlashPointQual = domainObject.SearchInts[10];
            int? KFactorQual = domainObject.SearchInts[11];
            int? InstrumentManometerTypeID = domainObject.SearchInts[12];
            int? SafetyRating = domainObject.SearchInts[13];

            // This slot is optional. When SearchInts has 14 or fewer entries, ElementAtOrDefault
            // returns the element type's default instead of throwing, so callers that send only
            // indexes 0-13 still work.
            int? LocationID = domainObject.SearchInts.ElementAtOrDefault(14);

            string CustomerID = domainObject.SearchStrings[0];
            string InstrumentName = domainObject.SearchStrings[1];
            string InstrumentCode = domainObject.SearchStrings[2];
            string MethodVersion = domainObject.SearchStrings[3];
            string SerialNumber = domainObject.SearchStrings[4];
            string Voltage = domainObject.SearchStrings[5];
            string FlashPoint = domainObject.SearchStrings[6];
            string KFactor = domainObject.SearchStrings[7];
            string TestCorrelationMethod = domainObject.SearchStrings[8];
            string Notes = null;

            // Notes is optional: with 9 strings it stays null, and a tenth string (index 9) fills
            // it.
            if (domainObject.SearchStrings.Length > 9)
                Notes = domainObject.SearchStrings[9];

            // Arguments are positional and ordered differently from the arrays. Many share the
            // type int? or string, so swapping two of them still compiles but filters on the wrong
            // value.
            return repository.GetInstrumentSearch(
                InstrumentID,
                SearchHelper.StringOp(CustomerIDQual, CustomerID),
                SearchHelper.StringOp(InstrumentNameQual, InstrumentName),
                IsActive,
                InstrumentTypeID,
                SearchHelper.StringOp(InstrumentCodeQual, InstrumentCode),
                VendorID,
                SearchHelper.StringOp(MethodVersionQual, MethodVersion),
                IsService,
                IsCalibration,
                IsPlanned,
                IsPatching,
                IsCustomerOwned,
                ManufacturerID,
                SearchHelper.StringOp(SerialNumberQual, SerialNumber),
                SearchHelper.StringOp(VoltageQual, Voltage),
                SearchHelper.StringOp(FlashPointQual, FlashPoint),
                SearchHelper.StringOp(KFactorQual, KFactor),
                InstrumentManometerTypeID,
                SafetyRating,
                TestCorrelationMethod,
                Notes,
                LocationID
                );
        }
    }
}
