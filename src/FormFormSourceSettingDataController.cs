/*
 * Serves FormFormSourceSetting records through the IDALDataController contract, with each method
 * delegating to a single static FormFormSourceSettingRepository. The list methods repeat the
 * single-item repository call in input order. Search forwards the leading entries of a
 * WCFSearchParameter to the repository unchanged.
 */
using BraveNor.LIMS.DAL.DataAccess;
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
	public class FormFormSourceSettingDataController : IDALDataController<FormFormSourceSetting>
	{ 
		/// <summary>
		/// Assigned only in the static constructor, so every controller instance uses the same
		/// repository object.
		/// </summary>
		static FormFormSourceSettingRepository repository;
		static FormFormSourceSettingDataController()
		{
			repository = new FormFormSourceSettingRepository("Oblavan");
		}

		public FormFormSourceSetting GetOne(int iD)
		{
			return repository.GetFormFormSourceSettingByFormFormSourceSettingID(iD);
		}

		public List<FormFormSourceSetting> GetMany(List<int> iD)
		{
			// A null list is rejected up front, while an empty list passes and returns an empty
			// result.
			if (iD == null)
			{
				throw new Exception("You must supply an id for FormFormSourceSetting.GetMany.");
			}
			var results = new List<FormFormSourceSetting>();
			foreach (var id in iD)
			{
				results.Add(repository.GetFormFormSourceSettingByFormFormSourceSettingID(id));
			}
			return results;
		}

		public List<FormFormSourceSetting> GetAll()
		{
			return repository.GetAllFromFormFormSourceSetting();
		}

		public FormFormSourceSetting InsertOne(FormFormSourceSetting domainObject)
		{
			repository.Add(domainObject);
			return domainObject;
		}

		public List<FormFormSourceSetting> InsertMany(List<FormFormSourceSetting> domainObject)
		{
			// Each input object is appended to the result after its Add call. If Add throws
			// partway, the loop stops and the earlier items have already been passed to the
			// repository.
			var results = new List<FormFormSourceSetting>();
			foreach (var i in domainObject)
			{
				repository.Add(i);
				// The result holds the caller's own instances and is not re-read after the insert.
				results.Add(i);
			}
			return results;
		}

		public void UpdateOne(FormFormSourceSetting domainObject)
		{
			repository.Save(domainObject);
		}

		public void UpdateMany(List<FormFormSourceSetting> domainObject)
		{
			foreach (var i in domainObject)
			{
				repository.Save(i);
			}
		}

		public void DeleteOne(FormFormSourceSetting domainObject)
		{
			// Removal is keyed by FormFormSourceSettingID alone.
			repository.Remove(domainObject.FormFormSourceSettingID);
		}

		public void DeleteMany(List<FormFormSourceSetting> domainObject)
		{
			foreach (var i in domainObject)
			{
				repository.Remove(i.FormFormSourceSettingID);
			}
		}

        public List<FormFormSourceSetting> Search(WCFSearchParameter domainObject)
        { 
            // Uses SearchInts[0] through [5] and SearchStrings[0] as they are, with no
            // SearchHelper.StringOp step, so it needs at least six ints and one string.
            return repository.GetFormFormSourceSettingSearch(domainObject.SearchInts[0], domainObject.SearchInts[1], domainObject.SearchInts[2], domainObject.SearchInts[3], domainObject.SearchInts[4], domainObject.SearchInts[5], domainObject.SearchStrings[0]) 
			;
        }
	}
}
