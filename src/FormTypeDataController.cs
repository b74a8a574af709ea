/*
 * Serves FormType records through the IDALDataController contract, with each method calling one
 * shared static FormTypeRepository. The list methods loop over the single-item repository calls in
 * input order. Search maps positional WCFSearchParameter values onto the repository's search
 * parameters.
 */
using BraveNor.LIMS.DAL.DataAccess;
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
	public class FormTypeDataController : IDALDataController<FormType>
	{ 
		/// <summary>
		/// Set once in the static constructor and then used by every instance.
		/// </summary>
		static FormTypeRepository repository;
		static FormTypeDataController()
		{
			repository = new FormTypeRepository("Oblavan");
		}

		public FormType GetOne(int iD)
		{
			return repository.GetFormTypeByFormTypeID(iD);
		}

		public List<FormType> GetMany(List<int> iD)
		{
			// Only a null list throws, and an empty list returns an empty result.
			if (iD == null)
			{
				throw new Exception("You must supply an id for FormType.GetMany.");
			}
			var results = new List<FormType>();
			foreach (var id in iD)
			{
				results.Add(repository.GetFormTypeByFormTypeID(id));
			}
			return results;
		}

		public List<FormType> GetAll()
		{
			return repository.GetAllFromFormType();
		}

		public FormType InsertOne(FormType domainObject)
		{
			// The same instance that is returned is the one passed to Add.
			repository.Add(domainObject);
			return domainObject;
		}

		public List<FormType> InsertMany(List<FormType> domainObject)
		{
			var results = new List<FormType>();
			foreach (var i in domainObject)
			{
				repository.Add(i);
				results.Add(i);
			}
			return results;
		}

		public void UpdateOne(FormType domainObject)
		{
			repository.Save(domainObject);
		}

		public void UpdateMany(List<FormType> domainObject)
		{
			// Saves are issued one per element, and an exception from any Save leaves the later
			// items unsaved.
			foreach (var i in domainObject)
			{
				repository.Save(i);
			}
		}

		public void DeleteOne(FormType domainObject)
		{
			repository.Remove(domainObject.FormTypeID);
		}

		public void DeleteMany(List<FormType> domainObject)
		{
			foreach (var i in domainObject)
			{
				repository.Remove(i.FormTypeID);
			}
		}

        public List<FormType> Search(WCFSearchParameter domainObject)
        { 
            // Passes SearchInts[0], then the StringOp pairing of SearchInts[2] with
            // SearchStrings[0], then SearchInts[1], [3] and [4], then SearchStrings[1]. The arrays
            // need five ints and two strings.
            return repository.GetFormTypeSearch(domainObject.SearchInts[0], SearchHelper.StringOp(domainObject.SearchInts[2], domainObject.SearchStrings[0]), domainObject.SearchInts[1], domainObject.SearchInts[3], domainObject.SearchInts[4], domainObject.SearchStrings[1]) 
			;
        }
	}
}
