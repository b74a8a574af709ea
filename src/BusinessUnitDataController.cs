/*
 * Gives create, read, update, delete and search operations for business units keyed by name,
 * passing every call to one BusinessUnitRepository held in a static field. Unlike the other
 * controllers, it does not implement IDALDataController, because its lookups take string names
 * rather than int IDs. Batch methods loop over single-item repository calls in list order and do
 * not undo earlier items if a later call throws.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class BusinessUnitDataController
    {
        
        /// <summary>
        /// Shared by every instance and thread, and created once by the static constructor, so no
        /// instance method needs its own setup.
        /// </summary>
        private static BusinessUnitRepository repository;

        static BusinessUnitDataController()
        {
            repository = new BusinessUnitRepository("Oblavan");
        }

        /// <summary>
        /// A null name throws before the repository is called; an empty string is passed through
        /// unchanged.
        /// </summary>
        public BusinessUnit GetOne(string businessUnitName)
        {
            if (businessUnitName == null)
                throw new Exception("You must supply an id for BusinessUnits.GetOne.");
            return repository.GetBusinessUnitByBusinessUnitName(businessUnitName);
        }

        public BusinessUnit GetBusinessUnitByBusinessUnitName(string businessUnitName)
        {
            if (businessUnitName == null)
                throw new Exception("You must supply an business unit name for BusinessUnits.GetBusinessUnitsByJobID.");
            return repository.GetBusinessUnitByBusinessUnitName(businessUnitName);
        }

        /// <summary>
        /// Looks up each name in turn, so the result has one entry per input name in the same
        /// order, duplicates included; an empty list gives an empty result.
        /// </summary>
        public List<BusinessUnit> GetMany(List<string> iD)
        {
            if (iD == null)
                throw new Exception("You must supply an id for BusinessUnits.GetMany.");

            List<BusinessUnit> list = new List<BusinessUnit>();
            foreach (string item in iD)
            {
                list.Add(repository.GetBusinessUnitByBusinessUnitName(item));
            }
            return list;
        }

        public List<BusinessUnit> GetAll()
        {
            return repository.GetAllFromBusinessUnit();
        }

        public BusinessUnit InsertOne(BusinessUnit domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Returns the same instances it was given, in order. If Add throws part way, items already
        /// added stay added and nothing is returned.
        /// </summary>
        public List<BusinessUnit> InsertMany(List<BusinessUnit> domainObject)
        {
            List<BusinessUnit> list = new List<BusinessUnit>();
            foreach (BusinessUnit item in domainObject)
            {
                repository.Add(item);
                list.Add(item);
            }
            return list;
        }

        public void UpdateOne(BusinessUnit domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<BusinessUnit> domainObject)
        {
            foreach (BusinessUnit item in domainObject)
            {
                repository.Save(item);
            }
        }

        /// <summary>
        /// Deletion is by BusinessUnitName only; the other fields of the passed object are ignored.
        /// </summary>
        public void DeleteOne(BusinessUnit domainObject)
        {
            repository.Remove(domainObject.BusinessUnitName);
        }

        public void DeleteMany(List<BusinessUnit> domainObject)
        {
            foreach (BusinessUnit item in domainObject)
            {
                repository.Remove(item.BusinessUnitName);
            }
        }
        /// <summary>
        /// Reads filters by fixed position: SearchObjects[0] must be a bool or null, SearchInts
        /// needs at least four entries and SearchStrings two, or the indexing or cast throws. Only
        /// the unit name is merged with its operator through SearchHelper.StringOp; the
        /// abbreviation and its operator go to the repository separately.
        /// </summary>
        public List<BusinessUnit> Search(WCFSearchParameter domainObject)
        {
            bool? status = (bool?)domainObject.SearchObjects[0];
            int? displayOrder = domainObject.SearchInts[0];
            int? businessUnitNameOp = domainObject.SearchInts[1];
            int? abbreviationNameOp = domainObject.SearchInts[2];
            int? descriptionOp = domainObject.SearchInts[3];
            string businessUnitName = domainObject.SearchStrings[0];
            string abbreviationName = domainObject.SearchStrings[1];

            return repository.GetBusinessUnitSearch(
                status,
                displayOrder,
                SearchHelper.StringOp(businessUnitNameOp, businessUnitName),
                abbreviationNameOp,
                descriptionOp,
                abbreviationName);
        }
    }
}
