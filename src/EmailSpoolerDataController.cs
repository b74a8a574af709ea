/*
 * Adapts the EmailSpooler repository to a 64-bit-keyed data-controller contract. Each method
 * forwards to one static repository, adding only list loops, a null check in GetMany and the
 * unpacking of a WCFSearchParameter into positional search arguments. The repository is built once
 * in the static constructor and shared by all instances, so no setup call or call order is needed.
 * Batch methods work item by item in list order.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Uses IDALDataBigIntController, so ids here are long, where the other controllers in these
    /// files take int ids.
    /// </summary>
    public class EmailSpoolerDataController : IDALDataBigIntController<EmailSpooler>
    {
        static EmailSpoolerRepository repository;
        /// <summary>
        /// Runs once before first use; if the repository constructor throws, every later use of
        /// this type fails with TypeInitializationException.
        /// </summary>
        static EmailSpoolerDataController()
        {
            repository = new EmailSpoolerRepository("Oblavan");
        }
        #region IDALDataController<EmailSpooler> Members

        public EmailSpooler InsertOne(EmailSpooler domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Adds items one by one in list order and returns a new list of the same references; if
        /// Add fails partway, the earlier items stay added.
        /// </summary>
        public List<EmailSpooler> InsertMany(List<EmailSpooler> domainObject)
        {
            List<EmailSpooler> myList = new List<EmailSpooler>();
            foreach (EmailSpooler myObj in domainObject)
            {
                repository.Add(myObj);
                myList.Add(myObj);
            }
            return myList;
        }

        public EmailSpooler GetOne(long iD)
        {
            return repository.GetEmailSpoolerByEmailSpoolerID(iD);
        }

        /// <summary>
        /// Empty input returns an empty list; duplicate ids are looked up again and kept, in input
        /// order.
        /// </summary>
        public List<EmailSpooler> GetMany(List<long> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for EmailSpooler.GetMany.");
            }
            List<EmailSpooler> myList = new List<EmailSpooler>();
            foreach (long myID in iD)
            {
                // The id keeps its full long range, so every id is looked up under its own number.
                long myInt = myID;
                myList.Add(repository.GetEmailSpoolerByEmailSpoolerID(myInt));
            }
            return myList;
        }

        public List<EmailSpooler> GetAll()
        {
            return repository.GetAllFromEmailSpooler();
        }

        /// <summary>
        /// Reads SearchObjects[0] as a nullable bool plus SearchInts[0..12] and
        /// SearchStrings[0..14] by fixed index, so shorter arrays throw, and so does an object that
        /// is neither null nor a bool.
        /// </summary>
        public List<EmailSpooler> Search(WCFSearchParameter domainObject)
        {
            bool? mb1 = (bool?)domainObject.SearchObjects[0];
            int? mi1 = domainObject.SearchInts[0];
            int? mi2 = domainObject.SearchInts[1];
            int? mi3 = domainObject.SearchInts[2];
            int? mi4 = domainObject.SearchInts[3];
            int? mi5 = domainObject.SearchInts[4];
            int? mi6 = domainObject.SearchInts[5];
            int? mi7 = domainObject.SearchInts[6];
            int? mi8 = domainObject.SearchInts[7];
            int? mi9 = domainObject.SearchInts[8];
            int? mi10 = domainObject.SearchInts[9];
            int? mi11 = domainObject.SearchInts[10];
            int? mi12 = domainObject.SearchInts[11];
            int? mi13 = domainObject.SearchInts[12];
            string ms1 = domainObject.SearchStrings[0];
            string ms2 = domainObject.SearchStrings[1];
            string ms3 = domainObject.SearchStrings[2];
            string ms4 = domainObject.SearchStrings[3];
            string ms5 = domainObject.SearchStrings[4];
            string ms6 = domainObject.SearchStrings[5];
            string ms7 = domainObject.SearchStrings[6];
            string ms8 = domainObject.SearchStrings[7];
            string ms9 = domainObject.SearchStrings[8];
            string ms10 = domainObject.SearchStrings[9];
            string ms11 = domainObject.SearchStrings[10];
            string ms12 = domainObject.SearchStrings[11];
            string ms13 = domainObject.SearchStrings[12];
            string ms14 = domainObject.SearchStrings[13];
            string ms15 = domainObject.SearchStrings[14];
            // Arguments are positional and not in reading order. SearchInts[0] comes before the
            // bool. SearchInts[3..7] pair with SearchStrings[0..4], and SearchInts[8..10] pair
            // with SearchStrings[9..11], through SearchHelper.StringOp. The rest pass unchanged,
            // so any new slot must follow the repository signature exactly.
            return repository.GetEmailSpoolerSearch(mi1, mb1, mi2, mi3, SearchHelper.StringOp(mi4, ms1), SearchHelper.StringOp(mi5, ms2), SearchHelper.StringOp(mi6, ms3), SearchHelper.StringOp(mi7, ms4), SearchHelper.StringOp(mi8, ms5), ms6, ms7, ms8, ms9, SearchHelper.StringOp(mi9, ms10), SearchHelper.StringOp(mi10, ms11), SearchHelper.StringOp(mi11, ms12), mi12, mi13, ms13, ms14, ms15);
        }

        public List<EmailSpooler> GetManyEmailSpoolerByBelongsToAndRecordIDs(string belongsTo, string xmlFields)
        {
            return repository.GetManyEmailSpoolerByBelongsToAndRecordIDs(belongsTo, xmlFields);
        }

        public void UpdateOne(EmailSpooler domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<EmailSpooler> domainObject)
        {
            foreach (EmailSpooler myObj in domainObject)
            {
                repository.Save(myObj);
            }
        }

        public List<EmailSpooler> UpdateEmailSpoolersXML(string specsXML)
        {
            return repository.UpdateEmailSpoolersXML(specsXML);
        }

        public void DeleteOne(EmailSpooler domainObject)
        {
            // Only the key is read, so a null object throws and the object's other fields need not
            // match the stored record.
            repository.Remove(domainObject.EmailSpoolerID);
        }

        public void DeleteMany(List<EmailSpooler> domainObject)
        {
            foreach (EmailSpooler myObj in domainObject)
            {
                repository.Remove(myObj.EmailSpoolerID);
            }
        }

        #endregion
    }
}
