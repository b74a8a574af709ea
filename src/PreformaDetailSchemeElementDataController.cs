/*
 * Exposes PreformaDetailSchemeElement records, keyed by int ids, through read, insert, update,
 * delete, bulk-XML and search calls that all go to one shared repository. List variants call the
 * same repository method once per element, in order. One read takes a comma-separated string of
 * preformed header ids and an optional database transaction and passes both on. The bulk method
 * builds one XML document from a list for a single repository call, and Search maps positional
 * parameter slots onto named filters.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
	#region System.Character
	public class PreformaDetailSchemeElementDataController: IDALDataController<PreformaDetailSchemeElement>
	{
		/// <summary>
		/// Shared by all instances and built once when the type is first used.
		/// </summary>
		private static PreformaDetailSchemeElementRepository repository = new PreformaDetailSchemeElementRepository("Oblavan");
		public PreformaDetailSchemeElement GetOne(int iD)
		{
			return repository.GetPreformaDetailSchemeElementByPreformaDetailSchemeElementID(iD);
		}

		/// <summary>
		/// A null list throws, and an empty list returns an empty list without calling the
		/// repository. Duplicate ids give duplicate entries, and the result lines up index for
		/// index with the input.
		/// </summary>
		public List<PreformaDetailSchemeElement> GetMany(List<int> iD)
		{
			if (null == iD)
				throw new Exception("You must supply an id for PreformaDetailSchemeElement.GetMany.");

			List<PreformaDetailSchemeElement> returnValue = new List<PreformaDetailSchemeElement>();

			foreach (int value in iD)
			{
				returnValue.Add(repository.GetPreformaDetailSchemeElementByPreformaDetailSchemeElementID(value));
			}

			return returnValue;

		}
		/// <summary>
		/// The ids arrive as one string and are passed on unparsed, along with the transaction,
		/// which is null when omitted. The results are copied into a new list that the caller owns.
		/// </summary>
		public List<PreformaDetailSchemeElement> GetPreformaDetailSchemeElementsByPreformedHeaderIDs(string commaSeparatedPreformedHeaderIDs, System.Data.Common.DbTransaction dbTransaction = null)
		{
		    List<PreformaDetailSchemeElement> returnValue = new List<PreformaDetailSchemeElement>();

		    returnValue.AddRange(repository.GetPreformaDetailSchemeElementsByPreformedHeaderIDs(commaSeparatedPreformedHeaderIDs, dbTransaction));

		    return returnValue;
		}
		public List<PreformaDetailSchemeElement> GetAll()
		{
			return repository.GetAllFromPreformaDetailSchemeElement();
		}

		public PreformaDetailSchemeElement InsertOne(PreformaDetailSchemeElement domainObject)
		{
			repository.Add(domainObject);
			return domainObject;
		}

		/// <summary>
		/// Each item is added on its own. A throw midway leaves the earlier items already added and
		/// returns no list.
		/// </summary>
		public List<PreformaDetailSchemeElement> InsertMany(List<PreformaDetailSchemeElement> domainObject)
		{
			List<PreformaDetailSchemeElement> returnObject = new List<PreformaDetailSchemeElement>();

			foreach (PreformaDetailSchemeElement item in domainObject)
			{
				repository.Add(item);
				returnObject.Add(item);
			}

			return returnObject;
		}

		public void UpdateOne(PreformaDetailSchemeElement domainObject)
		{
			repository.Save(domainObject);
		}

		public void UpdateMany(List<PreformaDetailSchemeElement> domainObject)
		{
			foreach (PreformaDetailSchemeElement item in domainObject)
			{
				repository.Save(item);
			}
		}

		/// <summary>
		/// Deletes by id alone.
		/// </summary>
		public void DeleteOne(PreformaDetailSchemeElement domainObject)
		{
			repository.Remove(domainObject.PreformaDetailSchemeElementID);
		}

		public void DeleteMany(List<PreformaDetailSchemeElement> domainObject)
		{
			foreach (PreformaDetailSchemeElement item in domainObject)
			{
				repository.Remove(item.PreformaDetailSchemeElementID);
			}
		}

		public List<PreformaDetailSchemeElement> ProcessManyPreformaDetailSchemeElementXML(List<PreformaDetailSchemeElement> items)
		{
			StringBuilder strXML = new StringBuilder("<PreformaDetailSchemeElements>");
			foreach (PreformaDetailSchemeElement item in items)
			{
				strXML.AppendLine("<PreformaDetailSchemeElement>");
				strXML.AppendLine("<PreformaDetailSchemeElementID>" + item.PreformaDetailSchemeElementID + "</PreformaDetailSchemeElementID>");
				// SchemeID and PreformedheaderID are written straight from the item, with no
				// empty-element branch, unlike the nullable fields below.
				strXML.AppendLine("<SchemeID>" + item.SchemeID + "</SchemeID>");
				strXML.AppendLine("<PreformedheaderID>" + item.PreformedheaderID + "</PreformedheaderID>");
				strXML.AppendLine("<SpecType>" + Global.ReplaceSepciaCharacterXML(item.SpecType) + "</SpecType>");
				strXML.AppendLine("<ElementSymbol>" + Global.ReplaceSepciaCharacterXML(item.ElementSymbol) + "</ElementSymbol>");
				strXML.AppendLine("<DetectionLimit>" + Global.ReplaceSepciaCharacterXML(item.DetectionLimit) + "</DetectionLimit>");
				strXML.AppendLine("<ResultIncrement>" + Global.ReplaceSepciaCharacterXML(item.ResultIncrement) + "</ResultIncrement>");
				// A missing SignificantFigure becomes an empty element, so the tag is present for
				// every item.
				if (!item.SignificantFigure.HasValue)
				{
					strXML.AppendLine("<SignificantFigure></SignificantFigure>");
				}
				else
				{
					strXML.AppendLine("<SignificantFigure>" + item.SignificantFigure.Value.ToString() + "</SignificantFigure>");
				}

				if (!item.UnitID.HasValue)
				{
					strXML.AppendLine("<UnitID></UnitID>");
				}
				else
				{
					strXML.AppendLine("<UnitID>" + item.UnitID.Value.ToString() + "</UnitID>");
				}

				strXML.AppendLine("<ReportedName>" + Global.ReplaceSepciaCharacterXML(item.ReportedName) + "</ReportedName>");
				// Reported is written from its ToString result with no null branch.
				strXML.AppendLine("<Reported>" + item.Reported.ToString() + "</Reported>");
				if (!item.RepUnitID.HasValue)
				{
					strXML.AppendLine("<RepUnitID></RepUnitID>");
				}
				else
				{
					strXML.AppendLine("<RepUnitID>" + item.RepUnitID.Value.ToString() + "</RepUnitID>");
				}

				strXML.AppendLine("<DisplayFormat>" + Global.ReplaceSepciaCharacterXML(item.DisplayFormat) + "</DisplayFormat>");
				strXML.AppendLine("<ReportedFormat>" + Global.ReplaceSepciaCharacterXML(item.ReportedFormat) + "</ReportedFormat>");
				strXML.AppendLine("<MinDL>" + Global.ReplaceSepciaCharacterXML(item.MinDL) + "</MinDL>");
				strXML.AppendLine("<MinDLDisplay>" + Global.ReplaceSepciaCharacterXML(item.MinDLDisplay) + "</MinDLDisplay>");
				strXML.AppendLine("<MaxDL>" + Global.ReplaceSepciaCharacterXML(item.MaxDL) + "</MaxDL>");
				strXML.AppendLine("<MaxDLDisplay>" + Global.ReplaceSepciaCharacterXML(item.MaxDLDisplay) + "</MaxDLDisplay>");
				if (!item.IsRemoved.HasValue)
				{
					strXML.AppendLine("<IsRemoved></IsRemoved>");
				}
				else
				{
					strXML.AppendLine("<IsRemoved>" + item.IsRemoved.Value.ToString() + "</IsRemoved>");
				}

				if (!item.Flags.HasValue)
				{
					strXML.AppendLine("<Flags></Flags>");
				}
				else
				{
					strXML.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>");
				}

				if (!item.CreatedOn.HasValue)
				{
					strXML.AppendLine("<CreatedOn></CreatedOn>");
				}
				else
				{
					// Uses a 12-hour clock with AM/PM under the invariant culture, so 14:05:09
					// becomes 02:05:09 PM.
					strXML.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
				}

				strXML.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
				if (!item.ModifiedOn.HasValue)
				{
					strXML.AppendLine("<ModifiedOn></ModifiedOn>");
				}
				else
				{
					strXML.AppendLine("<ModifiedOn>" + item.ModifiedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</ModifiedOn>");
				}

				strXML.AppendLine("<ModifiedBy>" + Global.ReplaceSepciaCharacterXML(item.ModifiedBy) + "</ModifiedBy>");
				// ActionRequired goes through the escaping helper here even when it is null or
				// empty, because this method has no separate empty-element branch for it.
				strXML.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
				strXML.AppendLine("</PreformaDetailSchemeElement>");
			}
			strXML.AppendLine("</PreformaDetailSchemeElements>");

			// The repository receives the whole batch as one string, and the list it returns is
			// passed back to the caller.
			return repository.ProcessManyPreformaDetailSchemeElementXML(strXML.ToString());
		}
		/// <summary>
		/// Reads SearchInts[0] to [8] and SearchStrings[0] to [3] by position, so a shorter
		/// collection makes its indexer throw.
		/// </summary>
		public List<PreformaDetailSchemeElement> Search(ServiceObjects.WCFSearchParameter domainObject) {
			int? schemeID = domainObject.SearchInts[0];
			int? preformedheaderID = domainObject.SearchInts[1];
			int? flags = domainObject.SearchInts[2];
			int? specTypeOp = domainObject.SearchInts[4];
			int? elementSymbolOp = domainObject.SearchInts[5];
			int? reportedNameOp = domainObject.SearchInts[6];
			// The created-by operator sits at SearchInts[3], between flags and the specType
			// operator. The modified-by and modified-on operators follow at [7] and [8].
			int? CreatedByOp = domainObject.SearchInts[3];
			int? ModifiedByOp = domainObject.SearchInts[7];
			int? ModifiedOnOp = domainObject.SearchInts[8];
			string specType = domainObject.SearchStrings[0];
			string elementSymbol = domainObject.SearchStrings[1];
			string reportedName = domainObject.SearchStrings[2];
			// createdBy is passed on as raw text, separately from CreatedByOp, and is not combined
			// through StringOp. No text value is read for the modified-by and modified-on
			// operators.
			string createdBy = domainObject.SearchStrings[3];
			// Three text filters are first combined with their operator codes through
			// SearchHelper.StringOp, while the ids and flags go on as nullable ints.
			return repository.GetPreformaDetailSchemeElementSearch(
				schemeID,
				preformedheaderID,
				flags,
				SearchHelper.StringOp(specTypeOp, specType),
				SearchHelper.StringOp(elementSymbolOp, elementSymbol),
				SearchHelper.StringOp(reportedNameOp, reportedName),
				CreatedByOp,
				ModifiedByOp,
				ModifiedOnOp,
				createdBy);
		}

		#endregion
	}
}
