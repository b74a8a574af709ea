/*
 * Serves FormSourceSetting records through the IDALDataController contract, with every method
 * delegating to one static FormSourceSettingRepository. The list variants call the single-item
 * repository operation once per element in input order. Search hands the first entries of the
 * WCFSearchParameter arrays to the repository's search in order.
 */
using BraveNor.LIMS.DAL.DataAccess;
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
	public class FormSourceSettingDataController : IDALDataController<FormSourceSetting>
	{ 
		/// <summary>
		/// Built once in the static constructor, so every instance of this controller shares the
		/// same repository.
		/// </summary>
		static FormSourceSettingRepository repository;
		static FormSourceSettingDataController()
		{
			repository = new FormSourceSettingRepository("Oblavan");
		}

		public FormSourceSetting GetOne(int iD)
		{
			return repository.GetFormSourceSettingByFormSourceSettingID(iD);
		}

		public List<FormSourceSetting> GetMany(List<int> iD)
		{
			// Null ids throw, but null elements are impossible here because the list holds int
			// values.
			if (iD == null)
			{
				throw new Exception("You must supply an id for FormSourceSetting.GetMany.");
			}
			var results = new List<FormSourceSetting>();
			foreach (var id in iD)
			{
				results.Add(repository.GetFormSourceSettingByFormSourceSettingID(id));
			}
			return results;
		}

		public List<FormSourceSetting> GetAll()
		{
			return repository.GetAllFromFormSourceSetting();
		}

		public FormSourceSetting InsertOne(FormSourceSetting domainObject)
		{
			repository.Add(domainObject);
			return domainObject;
		}

		public List<FormSourceSetting> InsertMany(List<FormSourceSetting> domainObject)
		{
			// The list is filled in step with the Add calls, so it always has as many items as
			// were passed to Add.
			var results = new List<FormSourceSetting>();
			foreach (var i in domainObject)
			{
				repository.Add(i);
				results.Add(i);
			}
			return results;
		}

		public void UpdateOne(FormSourceSetting domainObject)
		{
			repository.Save(domainObject);
		}

		public void UpdateMany(List<FormSourceSetting> domainObject)
		{
			// Each item is saved separately, and an exception from Save skips the items after it.
			foreach (var i in domainObject)
			{
				repository.Save(i);
			}
		}

		public void DeleteOne(FormSourceSetting domainObject)
		{
			// Only FormSourceSettingID is passed to Remove.
			repository.Remove(domainObject.FormSourceSettingID);
		}

		public void DeleteMany(List<FormSourceSetting> domainObject)
		{
			foreach (var i in domainObject)
			{
				repository.Remove(i.FormSourceSettingID);
			}
		}

        public List<FormSourceSetting> Search(WCFSearchParameter domainObject)
        { 
            // Reads SearchInts[0] to [4] and SearchStrings[0] in that order, so the arrays must
            // hold at least five ints and one string.
            return repository.GetFormSourceSettingSearch(domainObject.SearchInts[0], domainObject.SearchInts[1], domainObject.SearchInts[2], domainObject.SearchInts[3], domainObject.SearchInts[4], domainObject.SearchStrings[0]) 
			;
        }
	}
}
