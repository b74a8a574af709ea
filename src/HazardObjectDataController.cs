using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Text;
using System.Globalization;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
	/// <summary>
	/// This class is used to provide business logic between DataAccess and BusinessEntities
	/// and provide other method not included in the BaseDataController
	/// </summary>
	public class HazardObjectDataController : IDALDataController<HazardObject>
	{
		/// <summary>
		/// A single repository is shared by every instance of this controller and every thread that
		/// uses it. The static constructor creates it once per application domain, before first
		/// use. If that constructor throws, every later use of the type raises
		/// TypeInitializationException.
		/// </summary>
		static HazardObjectRepository repository;
		static HazardObjectDataController()
		{
			repository = new HazardObjectRepository("Oblavan");
		}
		/// <summary>
		/// This method is used to Get one HazardObject object.
		/// </summary>
		/// <param name="ID">HazardObjectID</param>
		public HazardObject GetOne(int iD)
		{
			return repository.GetHazardObjectByHazardObjectID(iD);
		}

		/// <summary>
		/// This method is used to get multiple HazardObject objects.
		/// </summary>
		/// <param name="ID">List of HazardObjectIDs</param>
		public List<HazardObject> GetMany(List<int> iD)
		{
			// A null list is rejected here. An empty list returns an empty list without touching
			// the repository.
			if (iD == null)
				throw new Exception("You must supply an id for HazardObject.GetMany.");
			List<HazardObject> HazardObjectHazardObjects = new List<HazardObject>();
			// This makes one repository call per id, in input order. Duplicate ids are fetched
			// again and appear twice in the result.
			foreach (int id in iD)
				HazardObjectHazardObjects.Add(repository.GetHazardObjectByHazardObjectID(id));
			return HazardObjectHazardObjects;
		}

		/// <summary>
		/// This method is used to GetManyByJobID HazardObject objects.
		/// </summary>
		/// <param name="jobId">jobId </param>
		public List<HazardObject> GetManyByJobID(long jobId)
		{
			// Job links are stored as BelongsTo "Job" with the job id as text in RecordID. For
			// example, jobId 42 is looked up as RecordID "42".
			return repository.GetManyHazardObjectByBelongsTo("Job", jobId.ToString());
		}

		public List<HazardObject> GetAll()
		{
			return repository.GetAllFromHazardObject();
		}

		/// <summary>
		/// This method is used to Insert one HazardObject object.
		/// </summary>
		/// <param name="domainObject">HazardObject object</param>
		public HazardObject InsertOne(HazardObject domainObject)
		{
			// The same instance passed in is returned, so any values the repository sets on it
			// during Add are visible to the caller.
			repository.Add(domainObject);
			return domainObject;
		}

		/// <summary>
		/// This method is used to Insert multiple HazardObject objects.
		/// </summary>
		/// <param name="domainObject">List of HazardObject objects</param>
		public List<HazardObject> InsertMany(List<HazardObject> domainObject)
		{
			List<HazardObject> domainObjectHazardObject = new List<HazardObject>();
			// Records are added one by one. If an Add fails part way, the earlier records remain
			// added unless the caller's own transaction rolls them back.
			foreach (HazardObject record in domainObject)
			{
				repository.Add(record);
				domainObjectHazardObject.Add(record);
			}
			return domainObjectHazardObject;
		}

		/// <summary>
		/// This method is used to Insert multiple HazardObject objects.
		/// </summary>
		/// <param name="domainObject">List of HazardObject objects</param>
		/// <param name="dbTransaction">dbTransaction to be used</param>
		public List<HazardObject> InsertMany(List<HazardObject> domainObject, DbTransaction dbTransaction)
		{
			List<HazardObject> domainObjectHazardObject = new List<HazardObject>();
			// Every Add takes part in the caller's transaction. Nothing is committed here, so the
			// caller owns the commit or rollback.
			foreach (HazardObject record in domainObject)
			{
				repository.Add(record, dbTransaction);
				domainObjectHazardObject.Add(record);
			}
			return domainObjectHazardObject;
		}
		/// <summary>
		/// This method is used Update on HazardObject object.
		/// </summary>
		/// <param name="domainObject">HazardObject object</param>
		public void UpdateOne(HazardObject domainObject)
		{
			repository.Save(domainObject);
		}

		/// <summary>
		/// This method is used Update on multiple HazardObject objects.
		/// </summary>
		/// <param name="domainObject">List of HazardObject objects</param>
		public void UpdateMany(List<HazardObject> domainObject)
		{
			foreach (var record in domainObject)
				repository.Save(record);
		}

		/// <summary>
		/// This method is used Delete on one HazardObject object.
		/// </summary>
		/// <param name="domainObject">HazardObject object</param>
		public void DeleteOne(HazardObject domainObject)
		{
			// Only the id is used, so a null record throws before the repository is called.
			repository.Remove(domainObject.HazardObjectID);
		}

		/// <summary>
		/// This method is used to Delete  HazardObject object by BelongsTo and RecordId.
		/// </summary>
		/// <param name="belongsTo">BelongsTo</param>
		/// <param name="recordId">RecordId</param>
		/// <param name="dbTransaction">dbTransaction to be used</param>
		public void DeleteByBelongsToAndRecordID(string belongsTo, string recordId, DbTransaction dbTransaction = null)
		{
			// When dbTransaction is left null, the repository receives null.
			repository.RemoveByBelongsToAndRecordID(belongsTo, recordId, dbTransaction);
		}

		/// <summary>
		/// This method is used Delete on multiple HazardObject objects.
		/// </summary>
		/// <param name="domainObject">List of HazardObject objects</param>
		public void DeleteMany(List<HazardObject> domainObject)
		{
			foreach (var record in domainObject)
				repository.Remove(record.HazardObjectID);
		}

		/// <summary>
		/// This method is used to GetManyHazardObjectsByField HazardObject objects.
		/// </summary>
		/// <param name="xmlFields">List of  fields</param>
		/// <param name="searchField">searchField</param>
		/// <param name="extraParameter">extraParameter</param>
		public List<HazardObject> GetManyHazardObjectsByField(string xmlFields, string searchField, string extraParameter = "")
		{
			return repository.GetManyHazardObjectsByField(xmlFields, searchField, extraParameter);
		}

		/// <summary>
		/// This method is used to ProcessManyHazardObjectXML HazardObject objects.
		/// </summary>
		/// /// <param name="items">HazardObject objects</param>
		/// <param name="dbTransaction">dbTransaction to be used</param>
		public List<HazardObject> ProcessManyHazardObjectXML(List<HazardObject> items, DbTransaction dbTransaction = null)
		{
			// The root opening tag is added without a line break, and each element after it ends
			// with one. The repository receives the whole batch as one XML document.
			StringBuilder xmlHazardObjects = new StringBuilder("<HazardObjects>");
			foreach (HazardObject hazardObject in items)
			{
				xmlHazardObjects.AppendLine("<HazardObject>");
				// Element names and their order form the contract with the repository's XML
				// handling. Renaming or dropping one changes what the database reads.
				xmlHazardObjects.AppendLine("<HazardObjectID>" + hazardObject.HazardObjectID.ToString() +
						 "</HazardObjectID>");
				xmlHazardObjects.AppendLine("<HazardID>" + hazardObject.HazardID.ToString() +
						 "</HazardID>");
				xmlHazardObjects.AppendLine("<NoteID>" + hazardObject.NoteID.ToString() +
						 "</NoteID>");
				// Free-text values go through Global.ReplaceSepciaCharacterXML before being
				// embedded. Numeric ids, bools and dates are written directly.
				xmlHazardObjects.AppendLine("<Severity>" + Global.ReplaceSepciaCharacterXML(hazardObject.Severity) +
						 "</Severity>");
				xmlHazardObjects.AppendLine("<BelongsTo>" + Global.ReplaceSepciaCharacterXML(hazardObject.BelongsTo) +
						 "</BelongsTo>");
				xmlHazardObjects.AppendLine("<RecordID>" + Global.ReplaceSepciaCharacterXML(hazardObject.RecordID) +
						 "</RecordID>");
				// bool.ToString writes "True" or "False".
				xmlHazardObjects.AppendLine("<Active>" + hazardObject.Active.ToString() +
						 "</Active>");
				// A null nullable value becomes an empty element rather than a missing one, so
				// every record has the same set of elements.
				if (hazardObject.Flags == null)
					xmlHazardObjects.AppendLine("<Flags></Flags>");
				else
					xmlHazardObjects.AppendLine("<Flags>" + hazardObject.Flags.Value.ToString() +
							 "</Flags>");
				if (hazardObject.CreatedOn == null)
					xmlHazardObjects.AppendLine("<CreatedOn></CreatedOn>");
				else
					xmlHazardObjects.AppendLine("<CreatedOn>" + hazardObject.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) +
							 "</CreatedOn>");
				xmlHazardObjects.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(hazardObject.CreatedBy) +
						 "</CreatedBy>");
				if (hazardObject.LastUpdatedOn == null)
					xmlHazardObjects.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
				else
					xmlHazardObjects.AppendLine("<LastUpdatedOn>" + hazardObject.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) +
							 "</LastUpdatedOn>");
				xmlHazardObjects.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(hazardObject.LastUpdatedBy) +
						 "</LastUpdatedBy>");
				// Null and empty text are treated alike and both produce an empty element.
				if (string.IsNullOrEmpty(hazardObject.ActionRequired))
					xmlHazardObjects.AppendLine("<ActionRequired></ActionRequired>");
				else
					xmlHazardObjects.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(hazardObject.ActionRequired) +
							 "</ActionRequired>");
				xmlHazardObjects.AppendLine("</HazardObject>");
			}
			xmlHazardObjects.AppendLine("</HazardObjects>");
			return repository.ProcessManyHazardObjectXML(xmlHazardObjects.ToString(), dbTransaction);
		}

		/// <summary>
		/// Search arguments are positional. SearchObjects[0] and SearchInts[0..7] must be present,
		/// and SearchStrings[0..3] as well, or an IndexOutOfRangeException is thrown.
		/// </summary>
		public List<HazardObject> Search(WCFSearchParameter domainObject)
		{
			// Unboxing to bool? accepts only a boxed bool or null. Any other boxed type throws
			// InvalidCastException.
			bool? isActive = (bool?)domainObject.SearchObjects[0];
			int? hazardObjectID = domainObject.SearchInts[0];
			int? hazardID = domainObject.SearchInts[1];
			int? partialCode = domainObject.SearchInts[2];
			// The "Op" ints choose how SearchHelper.StringOp combines each string criterion. Each
			// one is paired with the string at the matching position.
			int? belongsToOp = domainObject.SearchInts[3];
			int? recordIDOp = domainObject.SearchInts[4];
			int? severityOp = domainObject.SearchInts[5];
			int? partialDescription = domainObject.SearchInts[6];
			int? noteID = domainObject.SearchInts[7];
			string belongsTo = domainObject.SearchStrings[0];
			string recordID = domainObject.SearchStrings[1];
			string severity = domainObject.SearchStrings[2];
			// actionRequired is passed through unchanged, without an operator.
			string actionRequired = domainObject.SearchStrings[3];

			return repository.GetHazardObjectSearch(hazardObjectID, hazardID,
				SearchHelper.StringOp(belongsToOp, belongsTo), SearchHelper.StringOp(recordIDOp, recordID),
				SearchHelper.StringOp(severityOp, severity), isActive, partialCode, partialDescription,
			noteID, actionRequired);
		}
	}
}
