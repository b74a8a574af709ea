/*
 * Serves FormSubType records through the IDALDataController contract by delegating to a single
 * static FormSubTypeRepository. The bulk operations repeat the single-item repository call for
 * each element in input order. Search builds its repository arguments from the positional
 * WCFSearchParameter arrays.
 */
using BraveNor.LIMS.DAL.DataAccess;
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
	public class FormSubTypeDataController : IDALDataController<FormSubType>
	{ 
		/// <summary>
		/// Shared across all controller instances and set once by the static constructor.
		/// </summary>
		static FormSubTypeRepository repository;
		static FormSubTypeDataController()
		{
			repository = new FormSubTypeRepository("Oblavan");
		}

		public FormSubType GetOne(int iD)
		{
			return repository.GetFormSubTypeByFormSubTypeID(iD);
		}

		public List<FormSubType> GetMany(List<int> iD)
		{
			if (iD == null)
			{
				throw new Exception("You must supply an id for FormSubType.GetMany.");
			}
			var results = new List<FormSubType>();
			// Each id triggers its own lookup, so n ids make n repository calls.
			foreach (var id in iD)
			{
				results.Add(repository.GetFormSubTypeByFormSubTypeID(id));
			}
			return results;
		}

		public List<FormSubType> GetAll()
		{
			return repository.GetAllFromFormSubType();
		}

		public FormSubType InsertOne(FormSubType domainObject)
		{
			repository.Add(domainObject);
			return domainObject;
		}

		public List<FormSubType> InsertMany(List<FormSubType> domainObject)
		{
			var results = new List<FormSubType>();
			foreach (var i in domainObject)
			{
				// Add runs before the object joins the result, so an object whose Add throws is
				// never in the result.
				repository.Add(i);
				results.Add(i);
			}
			return results;
		}

		public void UpdateOne(FormSubType domainObject)
		{
			repository.Save(domainObject);
		}

		public void UpdateMany(List<FormSubType> domainObject)
		{
			foreach (var i in domainObject)
			{
				repository.Save(i);
			}
		}

		public void DeleteOne(FormSubType domainObject)
		{
			// The delete uses only FormSubTypeID from the object.
			repository.Remove(domainObject.FormSubTypeID);
		}

		public void DeleteMany(List<FormSubType> domainObject)
		{
			foreach (var i in domainObject)
			{
				repository.Remove(i.FormSubTypeID);
			}
		}

        public List<FormSubType> Search(WCFSearchParameter domainObject)
        { 
            // The argument list is SearchInts[0], then SearchHelper.StringOp of SearchInts[2] with
            // SearchStrings[0], then SearchInts[1], [3] and [4], then SearchStrings[1]. At least
            // five ints and two strings are required.
            return repository.GetFormSubTypeSearch(domainObject.SearchInts[0], SearchHelper.StringOp(domainObject.SearchInts[2], domainObject.SearchStrings[0]), domainObject.SearchInts[1], domainObject.SearchInts[3], domainObject.SearchInts[4], domainObject.SearchStrings[1]) 
			;
        }
	}
}
