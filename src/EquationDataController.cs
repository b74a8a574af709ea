/*
 * Forwards Equation reads, writes and deletes to a static EquationRepository. The only logic added
 * here is the loops for the list forms and the unpacking of search values. Each single-item method
 * makes exactly one repository call. The list methods make one call per element, in list order, so
 * no work spans the batch, and an exception partway leaves the earlier elements already processed.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class EquationDataController : IDALDataController<Equation>
    {
        /// <summary>
        /// Static, so every EquationDataController instance reads and writes through this same
        /// repository, created once with the "Oblavan" argument.
        /// </summary>
        private static EquationRepository repository = new EquationRepository("Oblavan");

        /// <summary>
        /// The id is not checked here, so 0 or a negative value goes straight to the repository
        /// lookup.
        /// </summary>
        public Equation GetOne(Int32 iD)
        {


            return repository.GetEquationByEquationId(iD);

        }

        /// <summary>
        /// Results keep the order of the ids, and a repeated id is fetched and listed again; for
        /// example, [4, 4, 9] gives three entries.
        /// </summary>
        public List<Equation> GetMany(List<Int32> iD)
        {



            var returnData = new List<Equation>();

            foreach (var item in iD)
            {
                returnData.Add(repository.GetEquationByEquationId(item));
            }

            return returnData;
        }

        public List<Equation> GetAll()
        {
            return repository.GetAllFromEquation();
        }

        /// <summary>
        /// Returns the same instance it was given, so any change Add makes to that object is
        /// visible to the caller.
        /// </summary>
        public Equation InsertOne(Equation domainObject)
        {
            repository.Add(domainObject);

            return domainObject;
        }

        public List<Equation> InsertMany(List<Equation> domainObject)
        {
            var returnData = new List<Equation>();

            foreach (var item in domainObject)
            {
                repository.Add(item);
                returnData.Add(item);
            }

            return returnData;
        }

        public void UpdateOne(Equation domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<Equation> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Save(item);
            }
        }

        public void DeleteOne(Equation domainObject)
        {
            // Only EquationId is read; no other field of the object affects the delete.
            repository.Remove(domainObject.EquationId);

        }

        public void DeleteMany(List<Equation> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Remove(item.EquationId);
            }
        }

        /// <summary>
        /// Expects SearchBigInts to hold at least one entry and SearchInts at least three, or the
        /// index access throws; the four values reach GetEquationSearch in the order read.
        /// </summary>
        public List<Equation> Search(WCFSearchParameter domainObject)
        {
            long? searchBigInt = domainObject.SearchBigInts[0];
            int? searchInt = domainObject.SearchInts[0];
            int? searchInt2 = domainObject.SearchInts[1];
            int? searchInt3 = domainObject.SearchInts[2];

            return repository.GetEquationSearch(searchBigInt, searchInt, searchInt2, searchInt3);

        }
    }
}
