/*
 * Routes the long-keyed data-controller calls for CrossStandardCalculationTemplateDetail records
 * to a single shared repository. Reads, single updates and deletes go one call per item, as in the
 * sibling controllers. InsertManyXML and UpdateManyXML instead turn a whole list into one XML
 * document and send it in a single repository call. The two XML builders write the same elements
 * in the same order. Search unpacks a WCFSearchParameter by fixed positions, and
 * GetManyCrossStandardCalculationTemplateDetailsByFieldIDs forwards its two strings unchanged.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Text;
using System.Globalization;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
	public class CrossStandardCalculationTemplateDetailDataController : IDALDataBigIntController<CrossStandardCalculationTemplateDetail>
	{
		/// <summary>
		/// One repository, shared by all instances and created by the static constructor before
		/// first use.
		/// </summary>
		private static DataAccess.CrossStandardCalculationTemplateDetailRepository repository;
		static CrossStandardCalculationTemplateDetailDataController()
		{
			repository = new DataAccess.CrossStandardCalculationTemplateDetailRepository("Oblavan");
		}

		public CrossStandardCalculationTemplateDetail GetOne(long iD)
		{
			return repository.GetCrossStandardCalculationTemplateDetailByCrossStandardCalculationTemplateDetailID(iD);
		}

		/// <summary>
		/// A null list throws. Otherwise there is one repository lookup per ID, in input order,
		/// with duplicates kept and an empty list returning an empty list.
		/// </summary>
		public List<CrossStandardCalculationTemplateDetail> GetMany(List<long> iD)
		{
			if(iD == null)
			{
				throw new Exception("You must supply an id for CrossStandardCalculationTemplateDetail.GetMany.");
			}
			else
			{
				List<CrossStandardCalculationTemplateDetail> newList = new List<CrossStandardCalculationTemplateDetail>();
				foreach(long ID in iD)
				{
					newList.Add(repository.GetCrossStandardCalculationTemplateDetailByCrossStandardCalculationTemplateDetailID(ID));
				}
				return newList;
			}
		}

		public List<CrossStandardCalculationTemplateDetail> GetAll()
		{
			return repository.GetAllFromCrossStandardCalculationTemplateDetail();
		}

		public CrossStandardCalculationTemplateDetail InsertOne(CrossStandardCalculationTemplateDetail domainObject)
		{
			repository.Add(domainObject);
			return domainObject;
		}

		/// <summary>
		/// Adds one item at a time and returns a new list with the same references. Compare
		/// InsertManyXML, which makes a single repository call for the whole list.
		/// </summary>
		public List<CrossStandardCalculationTemplateDetail> InsertMany(List<CrossStandardCalculationTemplateDetail> domainObject)
		{
			List<CrossStandardCalculationTemplateDetail> newList = new List<CrossStandardCalculationTemplateDetail>();
			foreach(CrossStandardCalculationTemplateDetail CrossStandardCalculationTemplateDetail in domainObject)
			{
				repository.Add(CrossStandardCalculationTemplateDetail);
				newList.Add(CrossStandardCalculationTemplateDetail);
			}
			return newList;
		}

		/// <summary>
		/// Returns the list that the repository produces from the XML, not the input list. An empty
		/// input still sends a root element with no children. A null input throws a
		/// NullReferenceException in the foreach before anything is sent.
		/// </summary>
		public List<CrossStandardCalculationTemplateDetail> InsertManyXML(List<CrossStandardCalculationTemplateDetail> domainObjects)
		{
			// The root opening tag goes in without a line break. Each AppendLine after it adds
			// Environment.NewLine, so every element after the first starts on its own line.
			var XML = new StringBuilder("<CrossStandardCalculationTemplateDetails>");
			foreach(CrossStandardCalculationTemplateDetail CrossStandardCalculationTemplateDetail in domainObjects)
			{
				XML.AppendLine("<CrossStandardCalculationTemplateDetail>");
				// Non-nullable numeric IDs are always written, so every record carries all of its
				// key fields.
				XML.AppendLine("<CrossStandardCalculationTemplateDetailID>" + CrossStandardCalculationTemplateDetail.CrossStandardCalculationTemplateDetailID.ToString() + "</CrossStandardCalculationTemplateDetailID>");
				XML.AppendLine("<CrossStandardCalculationTemplateID>" + CrossStandardCalculationTemplateDetail.CrossStandardCalculationTemplateID.ToString() + "</CrossStandardCalculationTemplateID>");
				XML.AppendLine("<DependentSchemeElementID>" + CrossStandardCalculationTemplateDetail.DependentSchemeElementID.ToString() + "</DependentSchemeElementID>");
				XML.AppendLine("<DependentElementSymbol>" + CrossStandardCalculationTemplateDetail.DependentElementSymbol + "</DependentElementSymbol>");
				XML.AppendLine("<SchemeID>" + CrossStandardCalculationTemplateDetail.SchemeID.ToString() + "</SchemeID>");
				// The equation text goes through Global.ReplaceSepciaCharacterXML before it is
				// placed between the tags.
				XML.AppendLine("<Equation>" + Global.ReplaceSepciaCharacterXML(CrossStandardCalculationTemplateDetail.Equation) + "</Equation>");
				// A null Flags value gives an empty element. Otherwise the number is written, for
				// example 3 becomes <Flags>3</Flags>.
				if(CrossStandardCalculationTemplateDetail.Flags.HasValue == false)
				{
					XML.AppendLine("<Flags></Flags>");
				}
				else
				{
					XML.AppendLine("<Flags>" + CrossStandardCalculationTemplateDetail.Flags.ToString() + "</Flags>");
				}
				XML.AppendLine("<LocationID>" + CrossStandardCalculationTemplateDetail.LocationID.ToString() + "</LocationID>");
				// Null and empty CreatedBy both give the same empty element, so the receiver
				// cannot tell the two apart.
				if(string.IsNullOrEmpty(CrossStandardCalculationTemplateDetail.CreatedBy) == true)
				{
					XML.AppendLine("<CreatedBy></CreatedBy>");
				}
				else
				{
					XML.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(CrossStandardCalculationTemplateDetail.CreatedBy) + "</CreatedBy>");
				}
				// A null date gives an empty element. The format has no time-zone part, so the
				// DateTime's kind is not written.
				if(CrossStandardCalculationTemplateDetail.CreatedOn.HasValue == false)
				{
					XML.AppendLine("<CreatedOn></CreatedOn>");
				}
				else
				{
					// Uses a 12-hour clock with a designator. A time of 14:05:09 is written as
					// "02:05:09 PM". The designator text comes from the invariant culture.
					XML.AppendLine("<CreatedOn>" + CrossStandardCalculationTemplateDetail.CreatedOn.GetValueOrDefault().ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
				}
				if(string.IsNullOrEmpty(CrossStandardCalculationTemplateDetail.LastUpdatedBy) == true)
				{
					XML.AppendLine("<LastUpdatedBy></LastUpdatedBy>");
				}
				else
				{
					XML.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(CrossStandardCalculationTemplateDetail.LastUpdatedBy) + "</LastUpdatedBy>");
				}
				if(CrossStandardCalculationTemplateDetail.LastUpdatedOn.HasValue == false)
				{
					XML.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
				}
				else
				{
					// Uses the same format as CreatedOn. Midnight plus 30 minutes on a given day
					// becomes "hh" 12 with "AM", for example 12:30:00 AM.
					XML.AppendLine("<LastUpdatedOn>" + CrossStandardCalculationTemplateDetail.LastUpdatedOn.GetValueOrDefault().ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
				}
				XML.AppendLine("</CrossStandardCalculationTemplateDetail>");
			}
			XML.AppendLine("</CrossStandardCalculationTemplateDetails>");
			// The whole batch goes to the repository in one call. How the repository reads the
			// document decides which elements it uses.
			return repository.InsertManyCrossStandardCalculationTemplateDetailXML(XML.ToString());
		}

		public void UpdateOne(CrossStandardCalculationTemplateDetail domainObject)
		{
			repository.Save(domainObject);
		}

		public void UpdateMany(List<CrossStandardCalculationTemplateDetail> domainObject)
		{
			foreach(CrossStandardCalculationTemplateDetail CrossStandardCalculationTemplateDetail in domainObject)
			{
				repository.Save(CrossStandardCalculationTemplateDetail);
			}
		}

		/// <summary>
		/// Builds a document with the same elements as InsertManyXML. The two builders only stay in
		/// step if a change to the element list is made in both. Nothing is returned.
		/// </summary>
		public void UpdateManyXML(List<CrossStandardCalculationTemplateDetail> domainObjects)
		{

			var XML = new StringBuilder("<CrossStandardCalculationTemplateDetails>");
			foreach(CrossStandardCalculationTemplateDetail CrossStandardCalculationTemplateDetail in domainObjects)
			{
				XML.AppendLine("<CrossStandardCalculationTemplateDetail>");
				XML.AppendLine("<CrossStandardCalculationTemplateDetailID>" + CrossStandardCalculationTemplateDetail.CrossStandardCalculationTemplateDetailID.ToString() + "</CrossStandardCalculationTemplateDetailID>");
				XML.AppendLine("<CrossStandardCalculationTemplateID>" + CrossStandardCalculationTemplateDetail.CrossStandardCalculationTemplateID.ToString() + "</CrossStandardCalculationTemplateID>");
				XML.AppendLine("<DependentSchemeElementID>" + CrossStandardCalculationTemplateDetail.DependentSchemeElementID.ToString() + "</DependentSchemeElementID>");
				XML.AppendLine("<DependentElementSymbol>" + CrossStandardCalculationTemplateDetail.DependentElementSymbol + "</DependentElementSymbol>");
				XML.AppendLine("<SchemeID>" + CrossStandardCalculationTemplateDetail.SchemeID.ToString() + "</SchemeID>");
				// Equation text is passed through Global.ReplaceSepciaCharacterXML, just as in
				// InsertManyXML.
				XML.AppendLine("<Equation>" + Global.ReplaceSepciaCharacterXML(CrossStandardCalculationTemplateDetail.Equation) + "</Equation>");
				if(CrossStandardCalculationTemplateDetail.Flags.HasValue == false)
				{
					XML.AppendLine("<Flags></Flags>");
				}
				else
				{
					XML.AppendLine("<Flags>" + CrossStandardCalculationTemplateDetail.Flags.ToString() + "</Flags>");
				}
				XML.AppendLine("<LocationID>" + CrossStandardCalculationTemplateDetail.LocationID.ToString() + "</LocationID>");
				// Null and empty CreatedBy are written alike, as an empty element.
				if(string.IsNullOrEmpty(CrossStandardCalculationTemplateDetail.CreatedBy) == true)
				{
					XML.AppendLine("<CreatedBy></CreatedBy>");
				}
				else
				{
					XML.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(CrossStandardCalculationTemplateDetail.CreatedBy) + "</CreatedBy>");
				}
				if(CrossStandardCalculationTemplateDetail.CreatedOn.HasValue == false)
				{
					XML.AppendLine("<CreatedOn></CreatedOn>");
				}
				else
				{
					// Written as "yyyy-MM-dd hh:mm:ss tt" with the invariant culture, for example
					// 09:15:00 gives 09:15:00 AM.
					XML.AppendLine("<CreatedOn>" + CrossStandardCalculationTemplateDetail.CreatedOn.GetValueOrDefault().ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
				}
				if(string.IsNullOrEmpty(CrossStandardCalculationTemplateDetail.LastUpdatedBy) == true)
				{
					XML.AppendLine("<LastUpdatedBy></LastUpdatedBy>");
				}
				else
				{
					XML.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(CrossStandardCalculationTemplateDetail.LastUpdatedBy) + "</LastUpdatedBy>");
				}
				if(CrossStandardCalculationTemplateDetail.LastUpdatedOn.HasValue == false)
				{
					XML.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
				}
				else
				{
					XML.AppendLine("<LastUpdatedOn>" + CrossStandardCalculationTemplateDetail.LastUpdatedOn.GetValueOrDefault().ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
				}
				XML.AppendLine("</CrossStandardCalculationTemplateDetail>");
			}
			XML.AppendLine("</CrossStandardCalculationTemplateDetails>");
			// One repository call for the whole list. Any effect on individual records is up to
			// the repository.
			repository.UpdateManyCrossStandardCalculationTemplateDetailXML(XML.ToString());
		}

		/// <summary>
		/// Deletes by ID only.
		/// </summary>
		public void DeleteOne(CrossStandardCalculationTemplateDetail domainObject)
		{
			repository.Remove(domainObject.CrossStandardCalculationTemplateDetailID);
		}

		public void DeleteMany(List<CrossStandardCalculationTemplateDetail> domainObject)
		{
			foreach(CrossStandardCalculationTemplateDetail CrossStandardCalculationTemplateDetail in domainObject)
			{
				repository.Remove(CrossStandardCalculationTemplateDetail.CrossStandardCalculationTemplateDetailID);
			}
		}

		//Generated search functions

		public List<CrossStandardCalculationTemplateDetail> Search(ServiceObjects.WCFSearchParameter domainObject)
		{
			// No bool or other object filter is read from SearchObjects here; only the int, string
			// and long arrays are used. Int slots 0 to 5 alternate between value and operator, and
			// slot 6 is a value.
			int? dependentSchemeElementID = domainObject.SearchInts[0];
			int? dependentSchemeElementID_Op = domainObject.SearchInts[1];
			int? fieldType = domainObject.SearchInts[2];
			int? fieldType_Op = domainObject.SearchInts[3];
			int? flags = domainObject.SearchInts[4];
			int? flags_Op = domainObject.SearchInts[5];
			int? locationID = domainObject.SearchInts[6];
			string dependentElementSymbol = domainObject.SearchStrings[0];
			string equation = domainObject.SearchStrings[1];
			// The two long slots are read as they are named here, and their indexes must match
			// what the caller fills in.
			long? cSTD_cstdID = domainObject.SearchBigInts[0];
			long? schemeID = domainObject.SearchBigInts[1];
			// Arguments are passed by position in the repository's parameter order, which is not
			// the order in which they were read.
			return repository.GetCrossStandardCalculationTemplateDetailSearch(cSTD_cstdID, schemeID, dependentSchemeElementID, dependentElementSymbol, dependentSchemeElementID_Op, fieldType, fieldType_Op, flags, flags_Op, locationID, equation);
		}
		/// <summary>
		/// Both strings go to the repository untouched. Their format and any checks on them are set
		/// by the repository.
		/// </summary>
		public List<CrossStandardCalculationTemplateDetail> GetManyCrossStandardCalculationTemplateDetailsByFieldIDs( string fieldIDs, string fieldName)
		{
			return repository.GetManyCrossStandardCalculationTemplateDetailsByFieldIDs(fieldIDs, fieldName);
		}
	}
}
