/*
 * Maps StorageItemCaution records onto a StorageItemCautionRepository held in a static field that
 * the static constructor sets once. Reads, inserts, updates and deletes forward to the repository,
 * with one call per item for batches. ProcessManyStorageItemCautionXML turns a list into a single
 * XML document for one batch repository call. GetManyStorageItemCautionsByField passes its
 * arguments straight through, and Search reads four positional filters.
 */
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{ 
	public class StorageItemCautionDataController : IDALDataController<StorageItemCaution>
	{
		static StorageItemCautionRepository repository;

		static StorageItemCautionDataController()
		{
			repository = new StorageItemCautionRepository("Oblavan");
		}

		
		public StorageItemCaution GetOne(int iD)
		{
			return repository.GetStorageItemCautionByStorageItemCautionID(iD);
		}

		/// <summary>
		/// Each id is fetched separately, so order and duplicates follow the input; only a null
		/// list throws.
		/// </summary>
		public List<StorageItemCaution> GetMany(List<int> iD)
		{
			if (iD == null)
			{
				throw new Exception("You must supply an id for StorageItemCaution.GetMany.");
			}
			List<StorageItemCaution> items = new List<StorageItemCaution>();

			foreach (int id in iD)
			{
				items.Add(repository.GetStorageItemCautionByStorageItemCautionID(id));
			}
			return items;
		}


		public List<StorageItemCaution> GetAll()
		{
			return repository.GetAllFromStorageItemCaution();
		}

		public StorageItemCaution InsertOne(StorageItemCaution domainObject)
		{
			repository.Add(domainObject);
			return domainObject;
		}

		public List<StorageItemCaution> InsertMany(List<StorageItemCaution> domainObject)
		{
			 List<StorageItemCaution> items = new List<StorageItemCaution>();
			foreach(StorageItemCaution s in domainObject)
			{
			repository.Add(s);
			items.Add(s);
			}
			return items;
		}

		public void UpdateOne(StorageItemCaution domainObject)
		{
			repository.Save(domainObject);
		}
		public void UpdateMany(List<StorageItemCaution> domainObject)
		{
			foreach (StorageItemCaution s in domainObject)
			{
				repository.Save(s);
			}
		}
		public void DeleteOne(StorageItemCaution domainObject)
		{
			repository.Remove(domainObject.StorageItemCautionID);
		}
		public void DeleteMany(List<StorageItemCaution> domainObject)
		{
			foreach (StorageItemCaution s in domainObject)
			{
				repository.Remove(s.StorageItemCautionID);
			}
		}

		/// <summary>
		/// extraParameter defaults to an empty string when omitted.
		/// </summary>
		public List<StorageItemCaution> GetManyStorageItemCautionsByField(string xmlFields, string searchField, string extraParameter="")
		{
			return repository.GetManyStorageItemCautionsByField(xmlFields, searchField, extraParameter);
		}
	
		/// <summary>
		/// Writes one &lt;StorageItemCaution&gt; element per item in list order and returns the
		/// repository's result. An empty list sends only the root tags, and a null list throws at
		/// the foreach.
		/// </summary>
		public List<StorageItemCaution> ProcessManyStorageItemCautionXML(List<StorageItemCaution> items)
		{
			StringBuilder str = new StringBuilder("<StorageItemCautions>");
			foreach (StorageItemCaution p in items)
			{
				
					str.AppendLine("<StorageItemCaution>");
					str.AppendLine("<StorageItemCautionID>"+ p.StorageItemCautionID.ToString() +"</StorageItemCautionID>");
					// Written with no HasValue check, so this element is always present.
					str.AppendLine("<StorageItemID>"+ p.StorageItemID.ToString() +"</StorageItemID>");
					str.AppendLine("<Caution>"+ Global.ReplaceSepciaCharacterXML(p.Caution)  +"</Caution>");
				// Here Flags becomes an empty element when it has no value, as do CreatedOn and
				// LastUpdatedOn; text fields pass through Global.ReplaceSepciaCharacterXML.
				if(!p.Flags.HasValue)
					str.AppendLine("<Flags></Flags>");
				else
					str.AppendLine("<Flags>"+ p.Flags.Value.ToString() +"</Flags>");
				// Dates use a 12-hour clock with an AM/PM marker in the invariant culture, so a
				// time of 14:05:09 becomes 02:05:09 PM.
				if(!p.CreatedOn.HasValue)
					str.AppendLine("<CreatedOn></CreatedOn>");
				else
					str.AppendLine("<CreatedOn>"+ p.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) +"</CreatedOn>");
					str.AppendLine("<CreatedBy>"+ Global.ReplaceSepciaCharacterXML(p.CreatedBy)  +"</CreatedBy>");
				if(!p.LastUpdatedOn.HasValue)
					str.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
				else
					str.AppendLine("<LastUpdatedOn>"+ p.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) +"</LastUpdatedOn>");
					str.AppendLine("<LastUpdatedBy>"+ Global.ReplaceSepciaCharacterXML(p.LastUpdatedBy)  +"</LastUpdatedBy>");
				// A null or empty value gives an empty element and skips the replace helper.
				if(string.IsNullOrEmpty(p.ActionRequired))
					str.AppendLine("<ActionRequired></ActionRequired>");
				else
					str.AppendLine("<ActionRequired>"+ Global.ReplaceSepciaCharacterXML(p.ActionRequired)  +"</ActionRequired>");
				
					str.AppendLine("</StorageItemCaution>");
					
			}
			str.AppendLine("</StorageItemCautions>");

			return repository.ProcessManyStorageItemCautionXML(str.ToString());
		}
			/// <summary>
			/// Reads only three ints and one string, by fixed index, so the arrays must hold at
			/// least that many entries.
			/// </summary>
			public List<StorageItemCaution> Search(WCFSearchParameter domainObject)
			{
				int? SearchActionInt = domainObject.SearchInts[0];
				int? SearchPageNumber = domainObject.SearchInts[1];
				int? SearchPageSize = domainObject.SearchInts[2];
				string SearchActionString = domainObject.SearchStrings[0];
				return repository.GetStorageItemCautionSearch(SearchActionInt,SearchPageNumber,SearchPageSize,SearchActionString);
			}
	}
}
