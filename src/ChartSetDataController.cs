using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
	/// <summary>ChartSet data business logic controller.</summary>
	public class ChartSetDataController : IDALDataBigIntController<BraveNor.LIMS.DAL.BusinessEntities.ChartSet>
	{
		/// <summary>Data repository.</summary>
		private static ChartSetRepository repository = null;

		/// <summary>Static initializer.</summary>
		static ChartSetDataController()
		{
			// The static constructor runs once per AppDomain, so every instance of this controller
			// shares this one repository and the connection name passed here.
			repository = new ChartSetRepository("Oblavan");
		}

		/// <summary>Gets a single ChartSet.</summary>
		/// <param name="iD">ChartSet ID.</param>
		/// <returns>ChartSet.</returns>
		public BraveNor.LIMS.DAL.BusinessEntities.ChartSet GetOne(long iD)
		{
			return repository.GetChartSetByChartSetID(iD);
		}

		/// <summary>Gets a list of ChartSets using a list of IDs.</summary>
		/// <param name="iD">ChartSet IDs</param>
		/// <returns>List of ChartSets.</returns>
		public List<BraveNor.LIMS.DAL.BusinessEntities.ChartSet> GetMany(List<long> iD)
		{
			// A null list throws, but an empty list returns an empty result without touching the
			// repository.
			if (iD == null) throw new Exception("You must supply an id for ChartSet.GetMany.");

			List<BraveNor.LIMS.DAL.BusinessEntities.ChartSet> results = new List<BraveNor.LIMS.DAL.BusinessEntities.ChartSet>();
			foreach (long id in iD)
			{
				// Each ID costs one repository call, and the results keep the order of the IDs,
				// including duplicates. Whatever the repository returns for a missing ID is added
				// as is.
				results.Add(repository.GetChartSetByChartSetID(id));
			}
			return results;
		}

		/// <summary>Gets all records from table as list.</summary>
		/// <returns>List of ChartSets.</returns>
		public List<BraveNor.LIMS.DAL.BusinessEntities.ChartSet> GetAll()
		{
			return repository.GetAllFromChartSet();
		}

		/// <summary>Inserts a ChartSet.</summary>
		/// <param name="domainObject">ChartSet object.</param>
		/// <returns>Newly created instance of ChartSet.</returns>
		public BraveNor.LIMS.DAL.BusinessEntities.ChartSet InsertOne(BraveNor.LIMS.DAL.BusinessEntities.ChartSet domainObject)
		{
			// The same object is returned after Add. Any key the repository sets on it is visible
			// to the caller.
			repository.Add(domainObject);
			return domainObject;
		}

		/// <summary>Inserts a list of ChartSets.</summary>
		/// <param name="domainObject">List of ChartSets.</param>
		/// <returns></returns>
		public List<BraveNor.LIMS.DAL.BusinessEntities.ChartSet> InsertMany(List<BraveNor.LIMS.DAL.BusinessEntities.ChartSet> domainObject)
		{
			List<BraveNor.LIMS.DAL.BusinessEntities.ChartSet> results = new List<BraveNor.LIMS.DAL.BusinessEntities.ChartSet>();
			foreach (BraveNor.LIMS.DAL.BusinessEntities.ChartSet obj in domainObject)
			{
				// There is no transaction around the loop. If one Add fails, the items before it
				// stay inserted and the rest are skipped.
				repository.Add(obj);
				results.Add(obj);
			}
			return results;
		}

		/// <summary>Updates a ChartSet.</summary>
		/// <param name="domainObject">ChartSet object.</param>
		public void UpdateOne(BraveNor.LIMS.DAL.BusinessEntities.ChartSet domainObject)
		{
			repository.Save(domainObject);
		}

		/// <summary>Updates a list of ChartSets.</summary>
		/// <param name="domainObject">List of ChartSets.</param>
		public void UpdateMany(List<BraveNor.LIMS.DAL.BusinessEntities.ChartSet> domainObject)
		{
			// Saves run one by one. A failure stops the loop with the earlier items already saved.
			foreach (BraveNor.LIMS.DAL.BusinessEntities.ChartSet obj in domainObject)
			{
				repository.Save(obj);
			}
		}

		/// <summary>Deletes a ChartSet.</summary>
		/// <param name="domainObject">ChartSet object.</param>
		public void DeleteOne(BraveNor.LIMS.DAL.BusinessEntities.ChartSet domainObject)
		{
			// Only ChartSetID is used to delete. The other fields of the object are ignored.
			repository.Remove(domainObject.ChartSetID);
		}

		/// <summary>Deletes a list of ChartSets.</summary>
		/// <param name="domainObject">List of ChartSets.</param>
		public void DeleteMany(List<BraveNor.LIMS.DAL.BusinessEntities.ChartSet> domainObject)
		{
			foreach (BraveNor.LIMS.DAL.BusinessEntities.ChartSet obj in domainObject)
			{
				repository.Remove(obj.ChartSetID);
			}
		}

		/// <summary>Processes a list of ChartSets using custom XML.</summary>
		/// <param name="items">List of ChartSets.</param>
		/// <returns>List of ChartSets.</returns>
		public List<BraveNor.LIMS.DAL.BusinessEntities.ChartSet> ProcessManyChartSetXML(List<BraveNor.LIMS.DAL.BusinessEntities.ChartSet> items)
		{
			// This is used if the developer wants to send list of ChartSets to a stored procedure.
			StringBuilder xml = new StringBuilder("<ChartSets>");
			// The root opens without a line break and each element is followed by one. With an
			// empty list the output is just the empty root pair.
			foreach (BraveNor.LIMS.DAL.BusinessEntities.ChartSet item in items)
			{
				xml.AppendLine("<ChartSet>");
				// The ID is written bare. Names and descriptions below go through the XML
				// character replacement so that markup characters in text cannot break the
				// document.
				xml.AppendLine("<ChartSetID>" + item.ChartSetID.ToString() + "</ChartSetID>");
				xml.AppendLine("<ChartSetName>" + Global.ReplaceSepciaCharacterXML(item.ChartSetName) + "</ChartSetName>");
				xml.AppendLine("<Description>" + Global.ReplaceSepciaCharacterXML(item.Description) + "</Description>");
				
				// Foreign Keys
				if (item.SchemeID == null)
					xml.AppendLine("<SchemeID></SchemeID>");
				else
					xml.AppendLine("<SchemeID>" + item.SchemeID.Value.ToString() + "</SchemeID>");
				// A null foreign key is written as an empty element rather than being left out, so
				// every ChartSet element keeps the same set of children.
				if (item.ChartStatusID == null)
					xml.AppendLine("<ChartStatusID></ChartStatusID>");
				else
					xml.AppendLine("<ChartStatusID>" + item.ChartStatusID.Value.ToString() + "</ChartStatusID>");
				if (item.StandardID == null)
					xml.AppendLine("<StandardID></StandardID>");
				else
					xml.AppendLine("<StandardID>" + item.StandardID.Value.ToString() + "</StandardID>");
				if (item.InstrumentID == null)
					xml.AppendLine("<InstrumentID></InstrumentID>");
				else
					xml.AppendLine("<InstrumentID>" + item.InstrumentID.Value.ToString() + "</InstrumentID>");
				if (item.AssessmentStatusID == null)
					xml.AppendLine("<AssessmentStatusID></AssessmentStatusID>");
				else
					xml.AppendLine("<AssessmentStatusID>" + item.AssessmentStatusID.Value.ToString() + "</AssessmentStatusID>");
				if (item.DivisionID == null)
					xml.AppendLine("<DivisionID></DivisionID>");
				else
					xml.AppendLine("<DivisionID>" + item.DivisionID.Value.ToString() + "</DivisionID>");
				if (item.LocationID == null)
					xml.AppendLine("<LocationID></LocationID>");
				else
					xml.AppendLine("<LocationID>" + item.LocationID.Value.ToString() + "</LocationID>");
				
				// Boolean
				if (item.Active == null)
					xml.AppendLine("<Active></Active>");
				else
					xml.AppendLine("<Active>" + item.Active.Value.ToString() + "</Active>");
				
				// Active is written via bool.ToString, so the stored procedure receives "True" or
				// "False", not 1 or 0.
				if (item.ChartConfigurationID == null)
					xml.AppendLine("<ChartConfigurationID></ChartConfigurationID>");
				else
					xml.AppendLine("<ChartConfigurationID>" + item.ChartConfigurationID.Value.ToString() + "</ChartConfigurationID>");
				if (item.Flags == null)
					xml.AppendLine("<Flags></Flags>");
				else
					xml.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>");
				// The dates use a 12-hour clock with an AM/PM marker and the full month name, so
				// the procedure must parse that exact layout. Month names and the marker follow the
				// invariant culture.
				if (item.CreatedOn == null)
					xml.AppendLine("<CreatedOn></CreatedOn>");
				else
					xml.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("dd/MMMM/yyyy hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
				xml.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
				if (item.LastUpdatedOn == null)
					xml.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
				else
					xml.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("dd/MMMM/yyyy hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
				xml.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
				if (item.LockedOn == null)
					xml.AppendLine("<LockedOn></LockedOn>");
				else
					xml.AppendLine("<LockedOn>" + item.LockedOn.Value.ToString("dd/MMMM/yyyy hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LockedOn>");
				xml.AppendLine("<LockedBy>" + Global.ReplaceSepciaCharacterXML(item.LockedBy) + "</LockedBy>");

				// ActionRequired goes through the same character replacement the other text
				// fields get.
				if (string.IsNullOrEmpty(item.ActionRequired))
					xml.AppendLine("<ActionRequired></ActionRequired>");
				else
					xml.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");

				xml.AppendLine("</ChartSet>");
			}
			xml.AppendLine("</ChartSets>");
			// The repository returns the records produced by the stored procedure, not the list
			// that was passed in.
			return repository.ProcessManyChartSetXML(xml.ToString());
		}

		/// <summary>Enables consumer to perform a custom search.</summary>
		/// <param name="domainObject">Custom search criteria.</param>
		/// <returns>List of ChartSets.</returns>
		public List<BraveNor.LIMS.DAL.BusinessEntities.ChartSet> Search(BraveNor.LIMS.ServiceObjects.WCFSearchParameter domainObject)
		{
			// Cast search objects.
			bool? active = (bool?)domainObject.SearchObjects[0];
			// SearchInts positions are fixed by the caller. Index 0 is the chart status and index
			// 8 is the description operator. Reordering these reads silently swaps filters and
			// does not throw.
			int? chartStatusID = domainObject.SearchInts[0];
			int? chartConfigurationID = domainObject.SearchInts[1];
			int? schemeID = domainObject.SearchInts[2];
			int? instrumentID = domainObject.SearchInts[3];
			int? standardID = domainObject.SearchInts[4];
			int? assessmentStatusID = domainObject.SearchInts[5];
			int? divisionID = domainObject.SearchInts[6];
			int? locationID = domainObject.SearchInts[7];
			int? descriptionOperatorID = domainObject.SearchInts[8];
			int? lockedByOperatorID = domainObject.SearchInts[9];
			int? lastUpdatedByOperatorID = domainObject.SearchInts[10];
			int? instrumentOperatorID = domainObject.SearchInts[11];
			int? assessmentStatusOperatorID = domainObject.SearchInts[12];
			string description = domainObject.SearchStrings[0];
			string lockedBy = domainObject.SearchStrings[1];
			string lastUpdatedBy = domainObject.SearchStrings[2];
			string chartSetName = domainObject.SearchStrings[3];
			// ChartSet IDs are long, so the ID and the locked-on ticks come from SearchBigInts
			// rather than SearchInts.
			long? chartSetID = domainObject.SearchBigInts[0];
			long? lockedOnTicks = domainObject.SearchBigInts[1];

			// Send them against the repository.
			return repository.GetChartSetSearch(
				chartSetID, // 1
				SearchHelper.StringOp(descriptionOperatorID, description), // 2
				SearchHelper.StringOp(lockedByOperatorID, lockedBy), // 3
				SearchHelper.StringOp(lastUpdatedByOperatorID, lastUpdatedBy), // 4
				chartStatusID, // 5
				chartConfigurationID, // 6
				schemeID, // 7
				instrumentID, // 8
				standardID, // 9
				assessmentStatusID == null ? null : (short)assessmentStatusID, // 10
				divisionID, // 11
				active, // 12
				lockedOnTicks, // 13
				locationID, // 14
				instrumentOperatorID, // 15
				assessmentStatusOperatorID, // 16
				chartSetName // 17
				);
		}
	}
}
