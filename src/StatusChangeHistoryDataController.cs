/*
 * Maps StatusChangeHistory records onto a StatusChangeHistoryRepository held in a static field
 * that the static constructor sets once for all instances. Reads, inserts, updates and deletes
 * forward to the repository, and the batch forms loop with one call per item. Search unpacks a
 * positional WCFSearchParameter into the repository's search method.
 */
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;
using System;
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{ 
	public class StatusChangeHistoryDataController : IDALDataController<StatusChangeHistory>
	{
		static StatusChangeHistoryRepository repository;

		/// <summary>
		/// Creates the shared repository before any member of the class is used.
		/// </summary>
		static StatusChangeHistoryDataController()
		{
			repository = new StatusChangeHistoryRepository("Oblavan");
		}

		
		public StatusChangeHistory GetOne(int iD)
		{
			return repository.GetStatusChangeHistoryByStatusChangeHistoryID(iD);
		}

		/// <summary>
		/// Makes one repository call per id, so results follow input order, duplicates repeat and
		/// an empty list yields an empty list; only a null list throws.
		/// </summary>
		public List<StatusChangeHistory> GetMany(List<int> iD)
		{
			if (iD == null)
			{
				throw new Exception("You must supply an id for StatusChangeHistory.GetMany.");
			}
			List<StatusChangeHistory> items = new List<StatusChangeHistory>();

			foreach (int id in iD)
			{
				items.Add(repository.GetStatusChangeHistoryByStatusChangeHistoryID(id));
			}
			return items;
		}


		public List<StatusChangeHistory> GetAll()
		{
			return repository.GetAllFromStatusChangeHistory();
		}

		public StatusChangeHistory InsertOne(StatusChangeHistory domainObject)
		{
			repository.Add(domainObject);
			return domainObject;
		}

		/// <summary>
		/// Items are added one by one and returned as the same instances; a failure part way
		/// through leaves the earlier ones added.
		/// </summary>
		public List<StatusChangeHistory> InsertMany(List<StatusChangeHistory> domainObject)
		{
			 List<StatusChangeHistory> items = new List<StatusChangeHistory>();
			foreach(StatusChangeHistory s in domainObject)
			{
			repository.Add(s);
			items.Add(s);
			}
			return items;
		}

		public void UpdateOne(StatusChangeHistory domainObject)
		{
			repository.Save(domainObject);
		}
		public void UpdateMany(List<StatusChangeHistory> domainObject)
		{
			foreach (StatusChangeHistory s in domainObject)
			{
				repository.Save(s);
			}
		}
		public void DeleteOne(StatusChangeHistory domainObject)
		{
			repository.Remove(domainObject.StatusChangeHistoryID);
		}
		public void DeleteMany(List<StatusChangeHistory> domainObject)
		{
			foreach (StatusChangeHistory s in domainObject)
			{
				repository.Remove(s.StatusChangeHistoryID);
			}
		}

			/// <summary>
			/// Filters are read by fixed index, so the caller must fill each array at least up to
			/// the positions read here.
			/// </summary>
			public List<StatusChangeHistory> Search(WCFSearchParameter domainObject)
			{
				int? SearchActionInt = domainObject.SearchInts[0];
				int? SearchPageNumber = domainObject.SearchInts[1];
				int? SearchPageSize = domainObject.SearchInts[2];
				int? SearchSortOrder = domainObject.SearchInts[3];
				int? SearchWorkflowID = domainObject.SearchInts[4];
				int? SearchWorkflowStatusID = domainObject.SearchInts[5];
				int? SearchWorkflowStepID = domainObject.SearchInts[6];
				int? SearchWorkflowStepStatusID = domainObject.SearchInts[7];
				string SearchActionString = domainObject.SearchStrings[0];
				string SearchCreatedBy = domainObject.SearchStrings[1];
				string SearchLastUpdateBy = domainObject.SearchStrings[2];
				string SearchSortColumn = domainObject.SearchStrings[3];
				long? SearchStatusChangeHistoryID = domainObject.SearchBigInts[0];
				DateTime? SearchDateChanged = domainObject.SearchDates[0];
				// Arguments reach the repository in a different order from the one used to read
				// them, and three int-and-string pairs are each merged by SearchHelper.StringOp
				// into a single argument.
				return repository.GetStatusChangeHistorySearch(SearchActionInt,SearchHelper.StringOp(SearchSortOrder, SearchActionString),SearchStatusChangeHistoryID,SearchHelper.StringOp(SearchWorkflowID, SearchCreatedBy),SearchPageNumber,SearchPageSize,SearchHelper.StringOp(SearchWorkflowStatusID, SearchLastUpdateBy),SearchDateChanged,SearchWorkflowStepID,SearchWorkflowStepStatusID,SearchSortColumn);
			}
	}
}
