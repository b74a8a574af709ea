/*
 * Moves HistoricalData records between callers and HistoricalDataRepository, using long IDs as
 * keys. The single-record and list operations forward to one repository call per record. Every
 * controller instance works through one static repository. ProcessManyHistoricalDataXML flattens a
 * list of records into one XML document, writing every field in a fixed order and an empty element
 * for each absent value, then hands the text to the repository in a single call. Search unpacks
 * fixed slots of a WCFSearchParameter into typed filters, pairs most string filters with their
 * mode ints through SearchHelper.StringOp, and passes everything to one repository search.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
	/// <summary>
	/// This class is used to provide business logic between DataAccess and BusinessEntities
	/// and provide other method not included in the BaseDataController
	/// </summary>
	public class HistoricalDataDataController : IDALDataBigIntController<HistoricalData>
	{
		/// <summary>
		/// Static, so every controller instance reads and writes through this same repository
		/// object.
		/// </summary>
		static HistoricalDataRepository repository;
		/// <summary>
		/// Runs once, before the type is first used, so the repository exists before any instance
		/// method can reach it.
		/// </summary>
		static HistoricalDataDataController()
		{
			// The constructor argument is passed through unchanged; what it selects is decided
			// inside the repository.
			repository = new HistoricalDataRepository("Oblavan");
		}
		/// <summary>
		/// This method is used to Get one HistoricalData object.
		/// </summary>
		/// <param name="ID">HistoricalDataID</param>
		public HistoricalData GetOne(long iD)
		{
			return repository.GetHistoricalDataByHistoricalDataID(iD);
		}

		/// <summary>
		/// This method is used to get multiple HistoricalData objects.
		/// </summary>
		/// <param name="ID">List of HistoricalDataIDs</param>
		public List<HistoricalData> GetMany(List<long> iD)
		{
			// A null list is rejected with a plain Exception, while an empty list passes and
			// yields an empty result.
			if (iD == null)
				throw new Exception("You must supply an id for HistoricalData.GetMany.");
			List<HistoricalData> HistoricalDataHistoricalDatas = new List<HistoricalData>();
			// One repository lookup per ID, in list order; a duplicated ID is fetched twice and
			// appears twice in the result.
			foreach (long id in iD)
				HistoricalDataHistoricalDatas.Add(repository.GetHistoricalDataByHistoricalDataID(id));
			return HistoricalDataHistoricalDatas;
		}

		public List<HistoricalData> GetAll()
		{
			return repository.GetAllFromHistoricalData();
		}

		/// <summary>
		/// This method is used to Insert one HistoricalData object.
		/// </summary>
		/// <param name="domainObject">HistoricalData object</param>
		public HistoricalData InsertOne(HistoricalData domainObject)
		{
			// Returns the same reference it received, so any value Add writes onto the object is
			// visible to the caller.
			repository.Add(domainObject);
			return domainObject;
		}

		/// <summary>
		/// This method is used to Insert multiple HistoricalData objects.
		/// </summary>
		/// <param name="domainObject">List of HistoricalData objects</param>
		public List<HistoricalData> InsertMany(List<HistoricalData> domainObject)
		{
			List<HistoricalData> domainObjectHistoricalData = new List<HistoricalData>();
			// A null list throws at the foreach; if Add throws, the loop stops and later records
			// are never passed on.
			foreach (HistoricalData record in domainObject)
			{
				repository.Add(record);
				// The result holds the same object references as the input, in the same order, not
				// copies of the records.
				domainObjectHistoricalData.Add(record);
			}
			return domainObjectHistoricalData;
		}

		/// <summary>
		/// This method is used Update on HistoricalData object.
		/// </summary>
		/// <param name="domainObject">HistoricalData object</param>
		public void UpdateOne(HistoricalData domainObject)
		{
			repository.Save(domainObject);
		}

		/// <summary>
		/// This method is used Update on multiple HistoricalData objects.
		/// </summary>
		/// <param name="domainObject">List of HistoricalData objects</param>
		public void UpdateMany(List<HistoricalData> domainObject)
		{
			// One Save per record in list order; an exception ends the loop and leaves the later
			// records unsaved by this call.
			foreach (var record in domainObject)
				repository.Save(record);
		}

		/// <summary>
		/// This method is used Delete on one HistoricalData object.
		/// </summary>
		/// <param name="domainObject">HistoricalData object</param>
		public void DeleteOne(HistoricalData domainObject)
		{
			// Only the ID reaches the repository, so the object's other fields play no part in the
			// delete.
			repository.Remove(domainObject.HistoricalDataID);
		}

		/// <summary>
		/// This method is used Delete on multiple HistoricalData objects.
		/// </summary>
		/// <param name="domainObject">List of HistoricalData objects</param>
		public void DeleteMany(List<HistoricalData> domainObject)
		{
			// Each record is removed by its own repository call, in list order.
			foreach (var record in domainObject)
				repository.Remove(record.HistoricalDataID);
		}

		/// <summary>
		/// This method is used to ProcessManyHistoricalDataXML HistoricalData objects.
		/// </summary>
		/// /// <param name="items">HistoricalData objects</param>
		public List<HistoricalData> ProcessManyHistoricalDataXML(List<HistoricalData> items)
		{
			// The root start tag is the builder's initial content, so no line break follows it. An
			// empty list yields just the root start and end tags, which are still sent to the
			// repository.
			StringBuilder xmlHistoricalDatas = new StringBuilder("<HistoricalDatas>");
			foreach (HistoricalData historicalData in items)
			{
				xmlHistoricalDatas.AppendLine("<HistoricalData>");
				// Non-nullable numeric fields are written with plain ToString. String fields go
				// through Global.ReplaceSepciaCharacterXML before they are placed between tags.
				xmlHistoricalDatas.AppendLine("<HistoricalDataID>" + historicalData.HistoricalDataID.ToString() +
						 "</HistoricalDataID>");
				xmlHistoricalDatas.AppendLine("<DivisionID>" + historicalData.DivisionID.ToString() +
						 "</DivisionID>");
				xmlHistoricalDatas.AppendLine("<LocationID>" + historicalData.LocationID.ToString() +
						 "</LocationID>");
				xmlHistoricalDatas.AppendLine("<ClientID>" + historicalData.ClientID.ToString() +
						 "</ClientID>");
				xmlHistoricalDatas.AppendLine("<ProductID>" + historicalData.ProductID.ToString() +
						 "</ProductID>");
				xmlHistoricalDatas.AppendLine("<ProductSubCategory>" +
						 Global.ReplaceSepciaCharacterXML(historicalData.ProductSubCategory) + "</ProductSubCategory>");
				xmlHistoricalDatas.AppendLine("<GradeID>" + historicalData.GradeID.ToString() +
						 "</GradeID>");
				xmlHistoricalDatas.AppendLine("<SchemeID>" + historicalData.SchemeID.ToString() +
						 "</SchemeID>");
				xmlHistoricalDatas.AppendLine("<ElementName>" + Global.ReplaceSepciaCharacterXML(historicalData.ElementName) +
						 "</ElementName>");
				// A null nullable field is written as an empty element, so every record carries
				// the same elements in the same order.
				if (historicalData.PreformedHeaderID == null)
					xmlHistoricalDatas.AppendLine("<PreformedHeaderID></PreformedHeaderID>");
				else
					xmlHistoricalDatas.AppendLine("<PreformedHeaderID>" + historicalData.PreformedHeaderID.Value.ToString() +
							 "</PreformedHeaderID>");
				if (historicalData.UnitID == null)
					xmlHistoricalDatas.AppendLine("<UnitID></UnitID>");
				else
					xmlHistoricalDatas.AppendLine("<UnitID>" + historicalData.UnitID.Value.ToString() +
							 "</UnitID>");
				xmlHistoricalDatas.AppendLine("<Calculation>" + Global.ReplaceSepciaCharacterXML(historicalData.Calculation) +
						 "</Calculation>");
				xmlHistoricalDatas.AppendLine("<PrepWeight>" + Global.ReplaceSepciaCharacterXML(historicalData.PrepWeight) +
						 "</PrepWeight>");
				xmlHistoricalDatas.AppendLine("<PilotType>" + Global.ReplaceSepciaCharacterXML(historicalData.PilotType) +
						 "</PilotType>");
				xmlHistoricalDatas.AppendLine("<PilotFrequency>" + Global.ReplaceSepciaCharacterXML(historicalData.PilotFrequency) +
						 "</PilotFrequency>");
				// Dates use the invariant culture with a 12-hour clock and an AM/PM marker, so a
				// time of 14:05:09 is written as 02:05:09 PM.
				if (historicalData.LastPilotDate == null)
					xmlHistoricalDatas.AppendLine("<LastPilotDate></LastPilotDate>");
				else
					xmlHistoricalDatas.AppendLine("<LastPilotDate>" + historicalData.LastPilotDate.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) +
							 "</LastPilotDate>");
				xmlHistoricalDatas.AppendLine("<IsPilotFirstSample>" + historicalData.IsPilotFirstSample.ToString() +
						 "</IsPilotFirstSample>");
				// Limit and result values use ToString with the invariant culture, so the decimal
				// separator does not depend on the thread culture.
				if (historicalData.LCL == null)
					xmlHistoricalDatas.AppendLine("<LCL></LCL>");
				else
					xmlHistoricalDatas.AppendLine("<LCL>" + historicalData.LCL.Value.ToString(CultureInfo.InvariantCulture) +
							 "</LCL>");
				if (historicalData.LCLWarning == null)
					xmlHistoricalDatas.AppendLine("<LCLWarning></LCLWarning>");
				else
					xmlHistoricalDatas.AppendLine("<LCLWarning>" + historicalData.LCLWarning.Value.ToString(CultureInfo.InvariantCulture) +
							 "</LCLWarning>");
				if (historicalData.UCL == null)
					xmlHistoricalDatas.AppendLine("<UCL></UCL>");
				else
					xmlHistoricalDatas.AppendLine("<UCL>" + historicalData.UCL.Value.ToString(CultureInfo.InvariantCulture) +
							 "</UCL>");
				if (historicalData.UCLWarning == null)
					xmlHistoricalDatas.AppendLine("<UCLWarning></UCLWarning>");
				else
					xmlHistoricalDatas.AppendLine("<UCLWarning>" + historicalData.UCLWarning.Value.ToString(CultureInfo.InvariantCulture) +
							 "</UCLWarning>");
				xmlHistoricalDatas.AppendLine("<Active>" + historicalData.Active.ToString() +
						 "</Active>");
				if (historicalData.Flags == null)
					xmlHistoricalDatas.AppendLine("<Flags></Flags>");
				else
					xmlHistoricalDatas.AppendLine("<Flags>" + historicalData.Flags.Value.ToString() +
							 "</Flags>");
				if (historicalData.CreatedOn == null)
					xmlHistoricalDatas.AppendLine("<CreatedOn></CreatedOn>");
				else
					xmlHistoricalDatas.AppendLine("<CreatedOn>" + historicalData.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) +
							 "</CreatedOn>");
				xmlHistoricalDatas.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(historicalData.CreatedBy) +
						 "</CreatedBy>");
				if (historicalData.LastUpdatedOn == null)
					xmlHistoricalDatas.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
				else
					xmlHistoricalDatas.AppendLine("<LastUpdatedOn>" + historicalData.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) +
							 "</LastUpdatedOn>");
				xmlHistoricalDatas.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(historicalData.LastUpdatedBy) +
						 "</LastUpdatedBy>");
				// Result and statistic values follow the same rule as the limits above: invariant
				// culture, or an empty element when null.
				if (historicalData.TotalResult == null)
					xmlHistoricalDatas.AppendLine("<TotalResult></TotalResult>");
				else
					xmlHistoricalDatas.AppendLine("<TotalResult>" + historicalData.TotalResult.Value.ToString(CultureInfo.InvariantCulture) +
							 "</TotalResult>");
				if (historicalData.EvaluatedResult == null)
					xmlHistoricalDatas.AppendLine("<EvaluatedResult></EvaluatedResult>");
				else
					xmlHistoricalDatas.AppendLine("<EvaluatedResult>" + historicalData.EvaluatedResult.Value.ToString(CultureInfo.InvariantCulture) +
							 "</EvaluatedResult>");
				if (historicalData.STDDEV == null)
					xmlHistoricalDatas.AppendLine("<STDDEV></STDDEV>");
				else
					xmlHistoricalDatas.AppendLine("<STDDEV>" + historicalData.STDDEV.Value.ToString(CultureInfo.InvariantCulture) +
							 "</STDDEV>");
				if (historicalData.MeanValue == null)
					xmlHistoricalDatas.AppendLine("<MeanValue></MeanValue>");
				else
					xmlHistoricalDatas.AppendLine("<MeanValue>" + historicalData.MeanValue.Value.ToString(CultureInfo.InvariantCulture) +
							 "</MeanValue>");
				// Unlike the other string fields, ActionRequired is tested with IsNullOrEmpty
				// first. Null and empty both give an empty element without calling
				// ReplaceSepciaCharacterXML.
				if (string.IsNullOrEmpty(historicalData.ActionRequired))
					xmlHistoricalDatas.AppendLine("<ActionRequired></ActionRequired>");
				else
					xmlHistoricalDatas.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(historicalData.ActionRequired) +
							 "</ActionRequired>");
				if (historicalData.DepartmentID == null)
					xmlHistoricalDatas.AppendLine("<DepartmentID></DepartmentID>");
				else
					xmlHistoricalDatas.AppendLine("<DepartmentID>" + historicalData.DepartmentID.Value.ToString() +
							 "</DepartmentID>");
				xmlHistoricalDatas.AppendLine("</HistoricalData>");
			}
			xmlHistoricalDatas.AppendLine("</HistoricalDatas>");
			// The whole batch reaches the repository as one string in one call, and the returned
			// list comes from the repository, not from items.
			return repository.ProcessManyHistoricalDataXML(xmlHistoricalDatas.ToString());
		}

		/// <summary>
		/// Filters are read by fixed position, so the caller must fill SearchObjects, SearchInts,
		/// SearchStrings, SearchBigInts and SearchDates in exactly this slot order.
		/// </summary>
		public List<HistoricalData> Search(WCFSearchParameter domainObject)
		{
			// Each cast unboxes an object slot: a null slot becomes a null filter, and a slot
			// holding a boxed value of another type throws InvalidCastException.
			bool? resultIsWarning = (bool?)domainObject.SearchObjects[0];
			decimal? totalResultGTE = (decimal?)domainObject.SearchObjects[1];
			decimal? totalResultLTE = (decimal?)domainObject.SearchObjects[2];
			decimal? evaluatedResultGTE = (decimal?)domainObject.SearchObjects[3];
			decimal? evaluatedResultLTE = (decimal?)domainObject.SearchObjects[4];
			bool? isActive = (bool?)domainObject.SearchObjects[5];
			// These four status filters start at false rather than null, and they keep that value
			// for a caller whose SearchObjects array stops at six slots.
			bool? isNew = false;
			bool? isApproved = false;
			bool? isNotApproved = false;
			bool? isAmended = false;

			// Slots 6 to 8 are read together once the array holds more than six entries.
			if (domainObject.SearchObjects.Length > 6)
			{
				isNew = (bool?)domainObject.SearchObjects[6];
				isApproved = (bool?)domainObject.SearchObjects[7];
				isNotApproved = (bool?)domainObject.SearchObjects[8];
			}

			// Slot 9 is read on its own condition, so with exactly nine entries isAmended stays
			// false.
			if (domainObject.SearchObjects.Length > 9)
				isAmended = (bool?)domainObject.SearchObjects[9];

			// The int slots mix ID filters with the partial* values, and most partial* values are
			// used only as the first argument to SearchHelper.StringOp beside their matching
			// string.
			int? divisionID = domainObject.SearchInts[0];
			int? locationID = domainObject.SearchInts[1];
			int? clientID = domainObject.SearchInts[2];
			int? productID = domainObject.SearchInts[3];
			int? gradeID = domainObject.SearchInts[4];
			int? schemeID = domainObject.SearchInts[5];
			int? preformedHeaderID = domainObject.SearchInts[6];
			int? unitID = domainObject.SearchInts[7];
			int? isPilotFirstSample = domainObject.SearchInts[8];
			int? partialProductCategory = domainObject.SearchInts[9];
			int? partialElementName = domainObject.SearchInts[10];
			int? partialProductSubCategory = domainObject.SearchInts[11];
			int? partialPilotType = domainObject.SearchInts[12];
			int? partialPilotFrequency = domainObject.SearchInts[13];
			int? partialCreatedBy = domainObject.SearchInts[14];
			int? historicalDataID = domainObject.SearchInts[15];
			int? partialLastUpdatedBy = domainObject.SearchInts[16];
			int? departmentID = domainObject.SearchInts[17];

			string productCategory = domainObject.SearchStrings[0];
			string elementName = domainObject.SearchStrings[1];
			string productSubCategory = domainObject.SearchStrings[2];
			string pilotType = domainObject.SearchStrings[3];
			string pilotFrequency = domainObject.SearchStrings[4];
			string createdBy = domainObject.SearchStrings[5];
			string lastUpdatedBy = domainObject.SearchStrings[6];

			// Job is filtered through the first big-int slot, the only filter here that takes a
			// long.
			long? jobID = domainObject.SearchBigInts[0];

			DateTime? lastPilotDate = domainObject.SearchDates[0];

			// divisionID is narrowed to short? for the repository, and historicalDataID and
			// departmentID are passed in the reverse of the order they were read.
			// partialLastUpdatedBy and lastUpdatedBy go through as two separate arguments instead
			// of one StringOp result.
			return repository.GetHistoricalDataSearch(jobID, (short?)divisionID, locationID,
			clientID, productID, SearchHelper.StringOp(partialProductCategory, productCategory), gradeID,
			schemeID, SearchHelper.StringOp(partialElementName, elementName), preformedHeaderID, unitID,
			SearchHelper.StringOp(partialProductSubCategory, productSubCategory), SearchHelper.StringOp(partialPilotType, pilotType),
			SearchHelper.StringOp(partialPilotFrequency, pilotFrequency), SearchHelper.StringOp(partialCreatedBy, createdBy),
			lastPilotDate, resultIsWarning, totalResultGTE, totalResultLTE, evaluatedResultGTE, evaluatedResultLTE,
			isActive, isPilotFirstSample, departmentID, historicalDataID, partialLastUpdatedBy, lastUpdatedBy,
			isNew, isApproved, isNotApproved, isAmended);
		}
	}
}
