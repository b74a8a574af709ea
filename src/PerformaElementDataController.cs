/*
 * Gives PerformaElement records access to a PerformaElementRepository shared by all instances,
 * writing and deleting them one record per repository call. DeletePerformaElementsByPerformaID
 * hands removal for a whole performa to the repository in one call. Search turns a long positional
 * WCFSearchParameter into the repository's search arguments.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System.Collections.Generic;
using System;
namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class PerformaElementDataController : IDALDataController<PerformaElement>
    {
        /// <summary>
        /// Static and shared across instances. The static constructor creates it once, and a
        /// failure there leaves the type unusable for the process.
        /// </summary>
        private static PerformaElementRepository repository;
        static PerformaElementDataController()
        {
            repository = new PerformaElementRepository("Oblavan");
        }
        public PerformaElement GetOne(int iD)
        {
            return new PerformaElement();
        }

        public List<PerformaElement> GetMany(List<int> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for Job.GetMany.");
            }
            List<PerformaElement> items = new List<PerformaElement>();
            foreach (var i in iD)
            {
            }
            return items;
        }

        public List<PerformaElement> GetAll()
        {
            return new List<PerformaElement>();
        }

        public PerformaElement InsertOne(PerformaElement domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Adds each element in list order and returns a new list with the same references. If one
        /// Add fails, earlier elements remain added.
        /// </summary>
        public List<PerformaElement> InsertMany(List<PerformaElement> domainObject)
        {
            List<PerformaElement> items = new List<PerformaElement>();
            foreach(var d in domainObject)
            {
                repository.Add(d);
                items.Add(d);
            }
            return items;
        }

        public void UpdateOne(PerformaElement domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<PerformaElement> domainObject)
        {
            foreach(var d in domainObject)
            {
                // Each element is saved in its own call, so a failure leaves earlier elements
                // saved.
                repository.Save(d);
            }
        }

        public void DeleteOne(PerformaElement domainObject)
        {
            // Only PerformaElementID decides which element is removed.
            repository.Remove(domainObject.PerformaElementID);
        }

        public void DeleteMany(List<PerformaElement> domainObject)
        {
            foreach (var d in domainObject)
            {
                repository.Remove(d.PerformaElementID);
            }
        }
        /// <summary>
        /// The argument is forwarded unchanged to the repository's bulk delete, so one call can
        /// remove many elements.
        /// </summary>
        public void DeletePerformaElementsByPerformaID(int iJobID)
        {
            repository.DeletePerformaElementsByPerformaID(iJobID);
        }
        /// <summary>
        /// Uses SearchInts 0 to 7 and SearchStrings 0 to 4, and any shorter array throws. The
        /// caller must fill the slots in exactly this order.
        /// </summary>
        public List<PerformaElement> Search(WCFSearchParameter domainObject)
        {
            int? methodElementID = domainObject.SearchInts[0];
            int? instrumentBlockID = domainObject.SearchInts[1];
            int? instrumentFusionParameterId = domainObject.SearchInts[2];
            int? manuallyEnteredInstrumentChannelId = domainObject.SearchInts[3];
            int? oven = domainObject.SearchInts[4];
            int? mgl = domainObject.SearchInts[5];
            int? startError = domainObject.SearchInts[6];
            int? finishError = domainObject.SearchInts[7];
            string sInstrument = domainObject.SearchStrings[0];
            string sLocation = domainObject.SearchStrings[1];
            string location = domainObject.SearchStrings[2];
            string method = domainObject.SearchStrings[3];
            string password = domainObject.SearchStrings[4];
            // Two pairs are merged by SearchHelper.StringOp before the call: oven with location,
            // and mgl with method. Each merged pair takes one argument, so thirteen slots become
            // eleven repository arguments.
            return repository.GetPerformaElementSearch(methodElementID, instrumentBlockID, instrumentFusionParameterId, manuallyEnteredInstrumentChannelId,
                sInstrument, sLocation, SearchHelper.StringOp(oven, location), SearchHelper.StringOp(mgl, method), startError, finishError, password);
        }
    }
}
