/*
 * Serves FormSettingType records through the IDALDataController contract by forwarding to one
 * shared FormSettingTypeRepository. Single-item methods map one-to-one onto repository calls, and
 * the list methods loop over those calls. Search reorders and combines the positional
 * WCFSearchParameter values before calling the repository's search.
 */
using BraveNor.LIMS.DAL.DataAccess;
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
	public class FormSettingTypeDataController : IDALDataController<FormSettingType>
	{ 
		/// <summary>
		/// Static, so it is created once when the type is first used and then shared by all
		/// instances.
		/// </summary>
		static FormSettingTypeRepository repository;
		static FormSettingTypeDataController()
		{
			repository = new FormSettingTypeRepository("Oblavan");
		}

		public FormSettingType GetOne(int iD)
		{
			return repository.GetFormSettingTypeByFormSettingTypeID(iD);
		}

		public List<FormSettingType> GetMany(List<int> iD)
		{
			if (iD == null)
			{
				throw new Exception("You must supply an id for FormSettingType.GetMany.");
			}
			var results = new List<FormSettingType>();
			// The output list lines up index for index with the input ids.
			foreach (var id in iD)
			{
				results.Add(repository.GetFormSettingTypeByFormSettingTypeID(id));
			}
			return results;
		}

		public List<FormSettingType> GetAll()
		{
			return repository.GetAllFromFormSettingType();
		}

		public FormSettingType InsertOne(FormSettingType domainObject)
		{
			// Returns the argument itself rather than a fresh read from the repository.
			repository.Add(domainObject);
			return domainObject;
		}

		public List<FormSettingType> InsertMany(List<FormSettingType> domainObject)
		{
			var results = new List<FormSettingType>();
			foreach (var i in domainObject)
			{
				repository.Add(i);
				results.Add(i);
			}
			return results;
		}

		public void UpdateOne(FormSettingType domainObject)
		{
			repository.Save(domainObject);
		}

		public void UpdateMany(List<FormSettingType> domainObject)
		{
			foreach (var i in domainObject)
			{
				repository.Save(i);
			}
		}

		public void DeleteOne(FormSettingType domainObject)
		{
			repository.Remove(domainObject.FormSettingTypeID);
		}

		public void DeleteMany(List<FormSettingType> domainObject)
		{
			foreach (var i in domainObject)
			{
				// Deletes run one id at a time in list order, and a failure stops any later
				// deletes.
				repository.Remove(i.FormSettingTypeID);
			}
		}

        public List<FormSettingType> Search(WCFSearchParameter domainObject)
        { 
            // The call order is not the array order. SearchInts[0] comes first, then StringOp of
            // SearchInts[2] with SearchStrings[0], then SearchInts[1], [3] and [4], and last
            // SearchStrings[1], so it needs five ints and two strings.
            return repository.GetFormSettingTypeSearch(domainObject.SearchInts[0], SearchHelper.StringOp(domainObject.SearchInts[2], domainObject.SearchStrings[0]), domainObject.SearchInts[1], domainObject.SearchInts[3], domainObject.SearchInts[4], domainObject.SearchStrings[1]) 
			;
        }
	}
}
