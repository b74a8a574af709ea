/*
 * Routes int-keyed data-controller calls for CurrencyRateConversion records to one static
 * repository shared by all instances. Reads, inserts, updates and deletes work one item per
 * repository call, and the batch forms loop in input order. Search reads a decimal, int, string
 * and date filters from fixed positions in a WCFSearchParameter. It passes them to the repository
 * together with a created-on date range.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
	public class CurrencyRateConversionDataController : IDALDataController<CurrencyRateConversion>
	{
		/// <summary>
		/// Built once by the static constructor. A failure there makes every later use of the class
		/// throw a TypeInitializationException.
		/// </summary>
		private static DataAccess.CurrencyRateConversionRepository repository;
		static CurrencyRateConversionDataController()
		{
			repository = new DataAccess.CurrencyRateConversionRepository("Oblavan");
		}

		public CurrencyRateConversion GetOne(int iD)
		{
			return repository.GetCurrencyRateConversionByCurrencyRateConversionID(iD);
		}

		/// <summary>
		/// Throws only for a null list. Otherwise there is one lookup per ID, order and duplicates
		/// are kept, and an empty list gives an empty result.
		/// </summary>
		public List<CurrencyRateConversion> GetMany(List<int> iD)
		{
			if(iD == null)
			{
				throw new Exception("You must supply an id for CurrencyRateConversion.GetMany.");
			}
			else
			{
				List<CurrencyRateConversion> newList = new List<CurrencyRateConversion>();
				foreach(int ID in iD)
				{
					newList.Add(repository.GetCurrencyRateConversionByCurrencyRateConversionID(ID));
				}
				return newList;
			}
		}

		public List<CurrencyRateConversion> GetAll()
		{
			return repository.GetAllFromCurrencyRateConversion();
		}

		public CurrencyRateConversion InsertOne(CurrencyRateConversion domainObject)
		{
			repository.Add(domainObject);
			return domainObject;
		}

		/// <summary>
		/// Items are added one at a time, so an exception partway leaves the earlier items already
		/// added.
		/// </summary>
		public List<CurrencyRateConversion> InsertMany(List<CurrencyRateConversion> domainObject)
		{
			List<CurrencyRateConversion> newList = new List<CurrencyRateConversion>();
			foreach(CurrencyRateConversion CurrencyRateConversion in domainObject)
			{
				repository.Add(CurrencyRateConversion);
				newList.Add(CurrencyRateConversion);
			}
			return newList;
		}

		public void UpdateOne(CurrencyRateConversion domainObject)
		{
			repository.Save(domainObject);
		}

		/// <summary>
		/// Saves each item with its own call, in list order.
		/// </summary>
		public void UpdateMany(List<CurrencyRateConversion> domainObject)
		{
			foreach(CurrencyRateConversion CurrencyRateConversion in domainObject)
			{
				repository.Save(CurrencyRateConversion);
			}
		}

		public void DeleteOne(CurrencyRateConversion domainObject)
		{
			// Only the ID is used.
			repository.Remove(domainObject.CurrencyRateConversionID);
		}

		public void DeleteMany(List<CurrencyRateConversion> domainObject)
		{
			foreach(CurrencyRateConversion CurrencyRateConversion in domainObject)
			{
				repository.Remove(CurrencyRateConversion.CurrencyRateConversionID);
			}
		}

		//Generated search functions

		public List<CurrencyRateConversion> Search(ServiceObjects.WCFSearchParameter domainObject)
		{
			// Unboxing needs the boxed value to be exactly a decimal. A boxed double such as 1.5
			// throws an InvalidCastException, while a boxed 1.5m works.
			decimal? conversionFactor = (decimal?)((object[])domainObject.SearchObjects)[0];
			// Int slots 0 and 1 are both currency IDs, for the source and the target currency.
			// Slots 2 to 5 alternate between value and operator.
			int? currencyID = domainObject.SearchInts[0];
			int? currencyID_To = domainObject.SearchInts[1];
			int? currencyRateConversionID = domainObject.SearchInts[2];
			int? currencyRateConversionID_Op = domainObject.SearchInts[3];
			int? flags = domainObject.SearchInts[4];
			int? flags_Op = domainObject.SearchInts[5];
			string lockID = domainObject.SearchStrings[0];
			// Date slots 0 and 1 are the start and end of a created-on range. Either one can be
			// null.
			DateTime? createdOn_Start = domainObject.SearchDates[0];
			DateTime? createdOn_End = domainObject.SearchDates[1];
			// Arguments follow the repository's parameter order. The range dates are passed next
			// to each other, start first.
			return repository.GetCurrencyRateConversionSearch(currencyID, currencyID_To, currencyRateConversionID, conversionFactor, createdOn_Start, createdOn_End, currencyRateConversionID_Op, flags, flags_Op, lockID);
		}
	}
}
