/*
 * Exposes UnitType records, keyed by int, through the same controller methods as the other data
 * controllers, each forwarding to one static UnitTypeRepository that the static constructor
 * creates. List methods make one repository call per item, and Search maps positional
 * WCFSearchParameter arrays onto the repository's search arguments.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class UnitTypeDataController : IDALDataController<UnitType>
    {
        static UnitTypeRepository repository;

        static UnitTypeDataController()
        {
            repository = new UnitTypeRepository("Oblavan");
        }

        public UnitType GetOne(int iD)
        {
            return repository.GetUnitTypeByUnitTypeID(iD);
        }

        /// <summary>
        /// Only a null list throws; otherwise each id is fetched separately and in order, so [3, 3]
        /// yields two entries.
        /// </summary>
        public List<UnitType> GetMany(List<int> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for UnitType.GetMany.");
            }
            List<UnitType> ret = new List<UnitType>();
            foreach (int i in iD)
            {
                ret.Add(repository.GetUnitTypeByUnitTypeID(i));
            }
            return ret;
        }

        public List<UnitType> GetAll()
        {
            return repository.GetAllFromUnitType();
        }

        public UnitType InsertOne(UnitType domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Adds in list order; if Add fails part way through, the earlier items stay added.
        /// </summary>
        public List<UnitType> InsertMany(List<UnitType> domainObject)
        {
            List<UnitType> ret = new List<UnitType>();
            foreach (UnitType d in domainObject)
            {
                repository.Add(d);
                ret.Add(d);
            }
            return ret;
        }

        public void UpdateOne(UnitType domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<UnitType> domainObject)
        {
            foreach (UnitType d in domainObject)
            {
                repository.Save(d);
            }
        }

        /// <summary>
        /// Only UnitTypeID is read from the object.
        /// </summary>
        public void DeleteOne(UnitType domainObject)
        {
            repository.Remove(domainObject.UnitTypeID);
        }

        public void DeleteMany(List<UnitType> domainObject)
        {
            foreach (UnitType d in domainObject)
            {
                repository.Remove(d.UnitTypeID);
            }
        }

        #region Extra Methods

        /// <summary>
        /// Needs at least 8 SearchInts, 5 SearchStrings and 2 SearchDates, or the fixed indexing
        /// throws. SearchInts[2] to [5] are combined with SearchStrings[0] to [3] through
        /// SearchHelper.StringOp. SearchInts[0], [1], [6], [7] and SearchStrings[4] pass through
        /// unchanged. All arguments go in the repository's parameter order, not in index order.
        /// </summary>
        public List<UnitType> Search(ServiceObjects.WCFSearchParameter domainObject)
        {
            int? al = domainObject.SearchInts[0];
            int? as400comp = domainObject.SearchInts[1];
            int? compNo = domainObject.SearchInts[2];
            int? leg = domainObject.SearchInts[3];
            int? dept = domainObject.SearchInts[4];
            int? dis = domainObject.SearchInts[5];
            int? td = domainObject.SearchInts[6];
            int? affCompanyID = domainObject.SearchInts[7];
            string comp = domainObject.SearchStrings[0];
            string loc = domainObject.SearchStrings[1];
            string pt = domainObject.SearchStrings[2];
            string timeZone = domainObject.SearchStrings[3];
            string name = domainObject.SearchStrings[4];
            DateTime? createdOnFrom = domainObject.SearchDates[0];
            DateTime? createdOnTo = domainObject.SearchDates[1];

            return repository.GetUnitTypeSearch(al, SearchHelper.StringOp(compNo, comp), SearchHelper.StringOp(leg, loc), as400comp, createdOnFrom, SearchHelper.StringOp(dept, pt), createdOnTo, SearchHelper.StringOp(dis, timeZone), td, affCompanyID, name);
        }
        #endregion
    }
}
