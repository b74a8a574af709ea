/*
 * Routes int-keyed data-controller calls for Currency records to one static repository that all
 * instances share. Each single call maps to one repository call. Batch inserts, updates and
 * deletes loop and call the repository once per item. Search reads fixed positions from a
 * WCFSearchParameter, and the repository call passes some of those values through
 * SearchHelper.StringOp first.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
	public class CurrencyDataController : IDALDataController<Currency>
	{
		/// <summary>
		/// Created once by the static constructor and shared by every instance.
		/// </summary>
		private static DataAccess.CurrencyRepository repository;
		static CurrencyDataController()
		{
			repository = new DataAccess.CurrencyRepository("Oblavan");
		}

		public Currency GetOne(int iD)
		{
			return repository.GetCurrencyByCurrencyID(iD);
		}

		/// <summary>
		/// A null list throws a plain Exception. Otherwise each ID gets its own lookup, in order,
		/// with duplicates repeated and an empty list returning an empty list.
		/// </summary>
		public List<Currency> GetMany(List<int> iD)
		{
			if(iD == null)
			{
				throw new Exception("You must supply an id for Currency.GetMany.");
			}
			else
			{
				List<Currency> newList = new List<Currency>();
				foreach(int ID in iD)
				{
					newList.Add(repository.GetCurrencyByCurrencyID(ID));
				}
				return newList;
			}
		}

		public List<Currency> GetAll()
		{
			return repository.GetAllFromCurrency();
		}

		public Currency InsertOne(Currency domainObject)
		{
			// Returns the passed object, not a copy reread from storage.
			repository.Add(domainObject);
			return domainObject;
		}

		/// <summary>
		/// Returns a new list with the same references in input order. A null argument throws in
		/// the foreach.
		/// </summary>
		public List<Currency> InsertMany(List<Currency> domainObject)
		{
			List<Currency> newList = new List<Currency>();
			foreach(Currency Currency in domainObject)
			{
				repository.Add(Currency);
				newList.Add(Currency);
			}
			return newList;
		}

		public void UpdateOne(Currency domainObject)
		{
			repository.Save(domainObject);
		}

		public void UpdateMany(List<Currency> domainObject)
		{
			foreach(Currency Currency in domainObject)
			{
				repository.Save(Currency);
			}
		}

		public void DeleteOne(Currency domainObject)
		{
			// Deletes by CurrencyID alone.
			repository.Remove(domainObject.CurrencyID);
		}

		public void DeleteMany(List<Currency> domainObject)
		{
			foreach(Currency Currency in domainObject)
			{
				repository.Remove(Currency.CurrencyID);
			}
		}

		//Generated search functions

		public List<Currency> Search(ServiceObjects.WCFSearchParameter domainObject)
		{
			// Element 0 of SearchObjects must be null or a boxed bool, or the cast throws.
			bool? isActive = (bool?)((object[])domainObject.SearchObjects)[0];
			int? currencyID = domainObject.SearchInts[0];
			int? currencyID_Op = domainObject.SearchInts[1];
			int? description = domainObject.SearchInts[2];
			int? description_Op = domainObject.SearchInts[3];
			int? flags = domainObject.SearchInts[4];
			int? flags_Op = domainObject.SearchInts[5];
			// Four string slots are read, at indexes 0 to 3. Their positions must match how the
			// caller filled the array.
			string code = domainObject.SearchStrings[0];
			string currency1 = domainObject.SearchStrings[1];
			string currencyEURBase1 = domainObject.SearchStrings[2];
			string symbol = domainObject.SearchStrings[3];
			// Three arguments each come from SearchHelper.StringOp combining an int slot with a
			// string slot. The other values are passed as they were read, in the repository's
			// parameter order.
			return repository.GetCurrencySearch(currencyID, SearchHelper.StringOp(currencyID_Op, code), SearchHelper.StringOp(description, currency1), SearchHelper.StringOp(description_Op, currencyEURBase1), isActive, flags, flags_Op, symbol);
		}
	}
}
