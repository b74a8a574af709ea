/*
 * Lists, adds, saves, removes and searches calibrations through one static CalibrationRepository,
 * created in the static constructor and shared by all instances. The list methods make one
 * repository call per item in input order. Search turns positional slots of a WCFSearchParameter
 * into repository filters and tolerates a short SearchStrings array.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class CalibrationDataController : IDALDataController<Calibration>
    {
        private static CalibrationRepository repository;

        /// <summary>
        /// Runs once before first use; if the repository constructor throws, the type fails with a
        /// TypeInitializationException and stays unusable.
        /// </summary>
        static CalibrationDataController()
        {
            repository = new CalibrationRepository("Oblavan");
        }

        public Calibration GetOne(int iD)
        {
            return repository.GetCalibrationByCalibrationID(iD);
        }

        /// <summary>
        /// One lookup per id, with output in input order and duplicates kept. A null list throws;
        /// an empty list returns empty.
        /// </summary>
        public List<Calibration> GetMany(List<int> iD)
        {
            if (iD != null)
            {
                List<Calibration> orders = new List<Calibration>();
                foreach (int id in iD)
                {
                    orders.Add(repository.GetCalibrationByCalibrationID(id));
                }
                return orders;
            }
            else
            {
                throw (new Exception(String.Format("You must supply an id for {0}.GetMany.", "Calibration")));
            }
        }

        public List<Calibration> GetAll()
        {
            return repository.GetAllFromCalibration();
        }

        public Calibration InsertOne(Calibration domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Returns a new list with the same references, in input order, after each has been passed
        /// to Add.
        /// </summary>
        public List<Calibration> InsertMany(List<Calibration> domainObject)
        {
            List<Calibration> calibrations = new List<Calibration>();
            foreach (Calibration calibration in domainObject)
            {
                repository.Add(calibration);
                calibrations.Add(calibration);
            }
            return calibrations;
        }

        public void UpdateOne(Calibration domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<Calibration> domainObject)
        {
            foreach (Calibration calibration in domainObject)
            {
                repository.Save(calibration);
            }
        }

        /// <summary>
        /// Only CalibrationID is read, so an object carrying just the key is enough to delete.
        /// </summary>
        public void DeleteOne(Calibration domainObject)
        {
            repository.Remove(domainObject.CalibrationID);
        }

        public void DeleteMany(List<Calibration> domainObject)
        {
            foreach (Calibration calibration in domainObject)
            {
                repository.Remove(calibration.CalibrationID);
            }
        }

        /// <summary>
        /// SearchInts needs at least 4 entries, and SearchStrings and SearchObjects at least 1
        /// each, since those slots are read unconditionally. SearchObjects[0] must be null or a
        /// boxed bool, or the cast throws InvalidCastException. No SearchHelper.StringOp operator
        /// is applied; each value reaches GetCalibrationSearch unchanged.
        /// </summary>
        public List<Calibration> Search(WCFSearchParameter domainObject)
        {
            int? searchInt0 = domainObject.SearchInts[0];
            int? searchInt1 = domainObject.SearchInts[1];
            int? searchInt2 = domainObject.SearchInts[2];
            int? searchInt3 = domainObject.SearchInts[3];
            bool? active = (bool?)domainObject.SearchObjects[0]; // Active
            string classMethod = domainObject.SearchStrings[0];
            string classMethodDescription = null;
            string classMethodResult = null;
            // With exactly 2 strings, the result filter stays null.
            if (domainObject.SearchStrings.Length > 1)
            {
                // With a single string both optional filters stay null. With three or more,
                // SearchStrings[2] becomes the result filter and later entries are ignored.
                classMethodDescription = domainObject.SearchStrings[1];
                classMethodResult = domainObject.SearchStrings.Length > 2 ? domainObject.SearchStrings[2] : null;
            }
            return repository.GetCalibrationSearch(
                     searchInt0
                   , searchInt1
                   , searchInt2
                   , searchInt3
                   , classMethod
                   , classMethodDescription
                   , classMethodResult
                );
        }
    }
}
