/*
 * Serves Form records through the IDALDataController<Form> contract by forwarding every call to
 * one FormRepository held in a static field. The bulk methods loop over their input and make one
 * single-item repository call per element, so results keep input order and the calls are not
 * grouped. Search unpacks the positional arrays of a WCFSearchParameter into the repository's
 * search arguments.
 */
using BraveNor.LIMS.DAL.DataAccess;
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
	public class FormDataController : IDALDataController<Form>
	{ 
		/// <summary>
		/// Built once by the static constructor and shared by every instance of this controller.
		/// </summary>
		static FormRepository repository;
		static FormDataController()
		{
			repository = new FormRepository("Oblavan");
		}

		public Form GetOne(int iD)
		{
			return repository.GetFormByFormID(iD);
		}

		public List<Form> GetMany(List<int> iD)
		{
			if (iD == null)
			{
				throw new Exception("You must supply an id for Form.GetMany.");
			}
			var results = new List<Form>();
			// Each id costs one repository lookup, and a duplicate id is fetched and returned
			// again in its input position.
			foreach (var id in iD)
			{
				results.Add(repository.GetFormByFormID(id));
			}
			return results;
		}

		public List<Form> GetAll()
		{
			return repository.GetAllFromForm();
		}

		public Form InsertOne(Form domainObject)
		{
			repository.Add(domainObject);
			return domainObject;
		}

		public List<Form> InsertMany(List<Form> domainObject)
		{
			var results = new List<Form>();
			foreach (var i in domainObject)
			{
				repository.Add(i);
				results.Add(i);
			}
			return results;
		}

		public void UpdateOne(Form domainObject)
		{
			repository.Save(domainObject);
		}

		public void UpdateMany(List<Form> domainObject)
		{
			foreach (var i in domainObject)
			{
				repository.Save(i);
			}
		}

		public void DeleteOne(Form domainObject)
		{
			// Only FormID is read, so the argument's other fields play no part in the delete.
			repository.Remove(domainObject.FormID);
		}

		public void DeleteMany(List<Form> domainObject)
		{
			foreach (var i in domainObject)
			{
				repository.Remove(i.FormID);
			}
		}

        public List<Form> Search(WCFSearchParameter domainObject)
        { 
            // Needs at least 11 SearchInts and 4 SearchStrings. SearchInts[6], [7] and [8] are
            // paired through SearchHelper.StringOp with SearchStrings[0], [1] and [2], and the
            // other entries pass straight through by position.
            return repository.GetFormSearch(domainObject.SearchInts[0], SearchHelper.StringOp(domainObject.SearchInts[6], domainObject.SearchStrings[0]), SearchHelper.StringOp(domainObject.SearchInts[7], domainObject.SearchStrings[1]), domainObject.SearchInts[1], domainObject.SearchInts[2], domainObject.SearchInts[3], domainObject.SearchInts[4], SearchHelper.StringOp(domainObject.SearchInts[8], domainObject.SearchStrings[2]), domainObject.SearchInts[5], domainObject.SearchInts[9], domainObject.SearchInts[10], domainObject.SearchStrings[3]) 
			;
        }
	}
}
