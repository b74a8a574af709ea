/*
 * Serves Spec records through the IDALDataController<Spec> contract by forwarding each call to one
 * SpecRepository that all instances share. The list variants of get, insert, update and delete
 * make one single-record repository call per item, in list order. Search unpacks positional
 * WCFSearchParameter slots into named filters and makes one repository query.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SpecDataController : IDALDataController<Spec>
    {
        /// <summary>
        /// Static, so every instance of the controller reads this same repository object, assigned
        /// only by the static constructor.
        /// </summary>
        static SpecRepository repository;

        /// <summary>
        /// Runs once, before first use of the type; if the repository constructor throws, the type
        /// stays unusable for the rest of the process.
        /// </summary>
        static SpecDataController() 
        {
            repository = new SpecRepository("Oblavan");
        }

        public Spec GetOne(int iD)
        {
            return repository.GetSpecBySpecID(iD);
        }
        /// <summary>
        /// Reads one Spec per id in list order, so duplicate ids are read twice and an empty list
        /// returns an empty list without calling the repository; a null list throws a plain
        /// Exception.
        /// </summary>
        public List<Spec> GetMany(List<int> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for Spec.GetMany.");
            }

            else
            {
                List<Spec> objs = new List<Spec>();
                foreach (int i in iD)
                {
                    objs.Add(repository.GetSpecBySpecID(i));
                }
                return objs;
            }
        }

        public List<Spec> GetManySpecsByField(string xmlFields, string searchField, string extraParameter = "")
        {
            return repository.GetManySpecsByField(xmlFields, searchField, extraParameter);
        }


        public List<Spec> GetAll()
        {
            return repository.GetAllFromSpec();
        }

        public Spec InsertOne(Spec domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }
        /// <summary>
        /// Returns a new list holding the same objects in the same order; if Add throws partway,
        /// the earlier items have already been added and nothing is returned.
        /// </summary>
        public List<Spec> InsertMany(List<Spec> domainObject)
        {
            List<Spec> lstSpec = new List<Spec>();

            foreach (Spec obj in domainObject)
            {
                repository.Add(obj);
                lstSpec.Add(obj);
            }

            return lstSpec;
        }
        public void UpdateOne(Spec domainObject)
        {
            repository.Save(domainObject);
        }
        public void UpdateMany(List<Spec> domainObject)
        {
            foreach (Spec obj in domainObject)
            {
                repository.Save(obj);
            }
        }
        public List<Spec> UpdateSpecsXML(string specsXML){
            return repository.UpdateSpecsXML(specsXML);
        }

        /// <summary>
        /// Only SpecID is read from the argument.
        /// </summary>
        public void DeleteOne(Spec domainObject)
        {
            repository.Remove(domainObject.SpecID);
        }
        public void DeleteMany(List<Spec> domainObject)
        {
            foreach (Spec obj in domainObject)
            {
                repository.Remove(obj.SpecID);
            }
        }

        /// <summary>
        /// Slots are read by fixed position, so SearchInts needs at least 16 entries and
        /// SearchStrings at least 12, packed in this order by the caller. SearchInts 3 to 8 are
        /// operator codes, each paired with one text slot, e.g. Subset2 = StringOp(SearchInts[4],
        /// SearchStrings[1]).
        /// </summary>
        public List<Spec> Search(WCFSearchParameter domainObject)
        {
            int? SpecID = domainObject.SearchInts[0];

            int? ProcessID = domainObject.SearchInts[1];
            int? ProductGroupID = domainObject.SearchInts[2];

            int? Subset1Operator = domainObject.SearchInts[3];
            int? Subset2Operator = domainObject.SearchInts[4];
            int? Subset3Operator = domainObject.SearchInts[5];
            int? Customer1Operator = domainObject.SearchInts[6];
            int? Customer2Operator = domainObject.SearchInts[7];
            int? ProcessOperator = domainObject.SearchInts[8];

            int? PrepRequiredSpecID = domainObject.SearchInts[9];
            int? EndPrepRequiredSpecID = domainObject.SearchInts[10];
            int? Version = domainObject.SearchInts[11];
            int? ParentVersion = domainObject.SearchInts[12];
            int? EffectiveVersion = domainObject.SearchInts[13];
            // Narrowed to short?, so the slot must hold a value within the short range; null stays
            // null.
            short? DepartmentID = (short?)domainObject.SearchInts[14];
            int? ComplexityID = domainObject.SearchInts[15];

            string Subset1 = SearchHelper.StringOp(Subset1Operator, domainObject.SearchStrings[0]);
            string Subset2 = SearchHelper.StringOp(Subset2Operator, domainObject.SearchStrings[1]);
            string Subset3 = SearchHelper.StringOp(Subset3Operator, domainObject.SearchStrings[2]);

            string Customer1 = SearchHelper.StringOp(Customer1Operator, domainObject.SearchStrings[3]);
            string Customer2 = SearchHelper.StringOp(Customer2Operator, domainObject.SearchStrings[4]);

            // GroupName, PrepRequired, both dates, SpecTitle and ReferenceNumber are passed as raw
            // text with no operator applied.
            string GroupName = domainObject.SearchStrings[5];

            string Process = SearchHelper.StringOp(ProcessOperator, domainObject.SearchStrings[6]);

            string PrepRequired = domainObject.SearchStrings[7];

            string StartEffectiveDate = domainObject.SearchStrings[8];
            string StartChangedDate = domainObject.SearchStrings[9];
            string SpecTitle = domainObject.SearchStrings[10];
            string ReferenceNumber = domainObject.SearchStrings[11];

            return repository.GetSpecSearch(SpecID, Subset1, Subset2, Subset3, ProcessID, ProductGroupID, Customer1, Customer2, GroupName,
                                            Process, PrepRequired, PrepRequiredSpecID, EndPrepRequiredSpecID, Version, ParentVersion,
                                            StartEffectiveDate, EffectiveVersion, DepartmentID, StartChangedDate, SpecTitle, ReferenceNumber,
                                            ComplexityID);
        }

        public List<Spec> GetSpecsByPreformedHeaderIDsSearch(WCFSearchParameter domainObject)
        {
            string preformedHeaderIDs = domainObject.SearchStrings[0];
            // SearchObjects[0] must hold a boxed bool or null; any other type makes this cast
            // throw InvalidCastException.
            bool? isFromHeader = (bool?)domainObject.SearchObjects[0];

            return repository.GetSpecsByPreformedHeaderIDsSearch(preformedHeaderIDs, isFromHeader, null);
        }

        /// <summary>
        /// Fixes isFromHeader to true and forwards an optional DbTransaction so the lookup can run
        /// inside a transaction the caller holds; with none it passes null as the overload above
        /// does.
        /// </summary>
        public List<Spec> GetSpecsByPreformedHeaderIDsSearch(string preformedHeaderIds, DbTransaction dbTransaction = null)
        {
           return repository.GetSpecsByPreformedHeaderIDsSearch(preformedHeaderIds, true, dbTransaction);
        }

    }
}
