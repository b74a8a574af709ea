using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;
using System.Text;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
	/// <summary>
	/// This class is used to provide business logic between DataAccess and BusinessEntities
	/// and provide other method not included in the BaseDataController
	/// </summary>
	public class HazardToCountryDataController : IDALDataController<HazardToCountry>
	{
		/// <summary>
		/// As in the other controllers, one static repository serves all instances and is created
		/// once, before first use.
		/// </summary>
		static HazardToCountryRepository repository;
		static HazardToCountryDataController()
		{
			repository = new HazardToCountryRepository("Oblavan");
		}
		/// <summary>
		/// This method is used to Get one HazardToCountry object.
		/// </summary>
		/// <param name="ID">HazardToCountryID</param>
		public HazardToCountry GetOne(int iD)
		{
			return repository.GetHazardToCountryByHazardToCountryID(iD);
		}

		/// <summary>
		/// This method is used to get multiple HazardToCountry objects.
		/// </summary>
		/// <param name="ID">List of HazardToCountryIDs</param>
		public List<HazardToCountry> GetMany(List<int> iD)
		{
			// A null list throws. An empty list gives an empty result. Duplicates are fetched once
			// per occurrence, and input order is kept.
			if (iD == null)
				throw new Exception("You must supply an id for HazardToCountry.GetMany.");
			List<HazardToCountry> HazardToCountryHazardToCountrys = new List<HazardToCountry>();
			foreach (int id in iD)
				HazardToCountryHazardToCountrys.Add(repository.GetHazardToCountryByHazardToCountryID(id));
			return HazardToCountryHazardToCountrys;
		}

		public List<HazardToCountry> GetAll()
		{
			return repository.GetAllFromHazardToCountry();
		}

		/// <summary>
		/// This method is used to Insert one HazardToCountry object.
		/// </summary>
		/// <param name="domainObject">HazardToCountry object</param>
		public HazardToCountry InsertOne(HazardToCountry domainObject)
		{
			// The caller's instance is returned, including anything the repository sets during
			// Add.
			repository.Add(domainObject);
			return domainObject;
		}

		/// <summary>
		/// This method is used to Insert multiple HazardToCountry objects.
		/// </summary>
		/// <param name="domainObject">List of HazardToCountry objects</param>
		public List<HazardToCountry> InsertMany(List<HazardToCountry> domainObject)
		{
			List<HazardToCountry> domainObjectHazardToCountry = new List<HazardToCountry>();
			// There is no transaction at this level, so a failure part way leaves the earlier
			// inserts in place.
			foreach (HazardToCountry record in domainObject)
			{
				repository.Add(record);
				domainObjectHazardToCountry.Add(record);
			}
			return domainObjectHazardToCountry;
		}

		/// <summary>
		/// This method is used Update on HazardToCountry object.
		/// </summary>
		/// <param name="domainObject">HazardToCountry object</param>
		public void UpdateOne(HazardToCountry domainObject)
		{
			repository.Save(domainObject);
		}

		/// <summary>
		/// This method is used Update on multiple HazardToCountry objects.
		/// </summary>
		/// <param name="domainObject">List of HazardToCountry objects</param>
		public void UpdateMany(List<HazardToCountry> domainObject)
		{
			foreach (var record in domainObject)
				repository.Save(record);
		}

		/// <summary>
		/// This method is used Delete on one HazardToCountry object.
		/// </summary>
		/// <param name="domainObject">HazardToCountry object</param>
		public void DeleteOne(HazardToCountry domainObject)
		{
			// A null record throws here because only its id is read.
			repository.Remove(domainObject.HazardToCountryID);
		}

		/// <summary>
		/// This method is used Delete on multiple HazardToCountry objects.
		/// </summary>
		/// <param name="domainObject">List of HazardToCountry objects</param>
		public void DeleteMany(List<HazardToCountry> domainObject)
		{
			foreach (var record in domainObject)
				repository.Remove(record.HazardToCountryID);
		}

		/// <summary>
		/// This method is used to ProcessManyHazardToCountryXML HazardToCountry objects.
		/// </summary>
		/// /// <param name="items">HazardToCountry objects</param>
		public List<HazardToCountry> ProcessManyHazardToCountryXML(List<HazardToCountry> items)
		{
			// The root tag has no trailing line break. Each child element is written on its own
			// line.
			StringBuilder xmlHazardToCountrys = new StringBuilder("<HazardToCountrys>");
			foreach (HazardToCountry hazardToCountry in items)
			{
				xmlHazardToCountrys.AppendLine("<HazardToCountry>");
				xmlHazardToCountrys.AppendLine("<HazardToCountryID>" + hazardToCountry.HazardToCountryID.ToString() +
						 "</HazardToCountryID>");
				xmlHazardToCountrys.AppendLine("<HazardID>" + hazardToCountry.HazardID.ToString() +
						 "</HazardID>");
				// The country text is passed through Global.ReplaceSepciaCharacterXML before being
				// placed in the element.
				xmlHazardToCountrys.AppendLine("<Country>" + Global.ReplaceSepciaCharacterXML(hazardToCountry.Country) +
						 "</Country>");
				// Null and empty ActionRequired both produce an empty element.
				if (string.IsNullOrEmpty(hazardToCountry.ActionRequired))
					xmlHazardToCountrys.AppendLine("<ActionRequired></ActionRequired>");
				else
					xmlHazardToCountrys.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(hazardToCountry.ActionRequired) +
							 "</ActionRequired>");
				xmlHazardToCountrys.AppendLine("</HazardToCountry>");
			}
			xmlHazardToCountrys.AppendLine("</HazardToCountrys>");
			return repository.ProcessManyHazardToCountryXML(xmlHazardToCountrys.ToString());
		}

		/// <summary>
		/// Requires SearchInts[0..3] and SearchStrings[0..1]. Fewer entries throw
		/// IndexOutOfRangeException.
		/// </summary>
		public List<HazardToCountry> Search(WCFSearchParameter domainObject)
		{
			int? hazardToCountryID = domainObject.SearchInts[0];
			int? country = domainObject.SearchInts[1];
			int? hazardID = domainObject.SearchInts[2];
			int? partialCountryName = domainObject.SearchInts[3];
			string countryOp = domainObject.SearchStrings[0];
			string actionRequired = domainObject.SearchStrings[1];

			// StringOp receives the int from SearchInts[1] together with the string from
			// SearchStrings[0]. Reordering either array changes which criterion is applied.
			return repository.GetHazardToCountrySearch(hazardToCountryID, SearchHelper.StringOp(country, countryOp),
				hazardID, partialCountryName, actionRequired);
		}
	}
}
