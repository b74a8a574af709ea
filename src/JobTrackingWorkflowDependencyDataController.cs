/*
 * Gives job tracking workflow dependency records the same controller surface as the other data
 * controllers. Every operation forwards to one static JobTrackingWorkflowDependencyRepository
 * created by the static constructor. Single-item methods map directly onto repository calls, and
 * the Many methods repeat them per element in list order without undoing earlier calls if one
 * fails. The class adds a by-field lookup that passes its arguments straight through, and a batch
 * path that builds one XML document from a list and sends it to the repository in a single call.
 */
#region Using Directives
using System;
using System.Collections.Generic;

using BraveNor.LIMS.DAL.BusinessEntities;

using BraveNor.LIMS.DAL.DataAccess;

using BraveNor.LIMS.ServiceObjects;

using System.Data.SqlClient;

using System.Text;

using System.Globalization;

#endregion

namespace BraveNor.LIMS.DAL.BusinessLogic
{

	public class JobTrackingWorkflowDependencyDataController : IDALDataBigIntController<BraveNor.LIMS.DAL.BusinessEntities.JobTrackingWorkflowDependency>
	{
		#region Private Fields 
		/// <summary>
		/// Shared by all instances, and assigned once in the static constructor before first use.
		/// </summary>
		static JobTrackingWorkflowDependencyRepository repository;
		#endregion


		#region Constructor
		static JobTrackingWorkflowDependencyDataController()
		{
		repository = new JobTrackingWorkflowDependencyRepository("Oblavan");
		}
		#endregion


		#region Methods

		#region GetOne
		public BraveNor.LIMS.DAL.BusinessEntities.JobTrackingWorkflowDependency GetOne(Int64 iD)
		{
		return repository.GetJobTrackingWorkflowDependencyByJobTrackingWorkflowDependencyID(iD);
		}
		#endregion

		#region GetMany
		public List<BraveNor.LIMS.DAL.BusinessEntities.JobTrackingWorkflowDependency> GetMany(List<Int64> iD)
		{
		// Only a null list is rejected; an empty list returns an empty result with no repository
		// calls.
		if (iD == null)
{
	throw new Exception("You must supply an id for JobTrackingWorkflowDependency.GetMany.");
}

		List<BraveNor.LIMS.DAL.BusinessEntities.JobTrackingWorkflowDependency> list = new List<BraveNor.LIMS.DAL.BusinessEntities.JobTrackingWorkflowDependency>();

		// The result keeps input order and duplicates, with one repository lookup per key.
		foreach (Int64 i in iD)
		{
		list.Add(repository.GetJobTrackingWorkflowDependencyByJobTrackingWorkflowDependencyID(i));
		}

		return list;

		}
		#endregion


		#region GetAll
		public List<BraveNor.LIMS.DAL.BusinessEntities.JobTrackingWorkflowDependency> GetAll()
		{
		return repository.GetAllFromJobTrackingWorkflowDependency();

		}
		#endregion

		#region GetManyByField
		/// <summary>
		/// No checking or transformation happens here; xmlFields, searchField and extraParameter
		/// reach the repository exactly as given.
		/// </summary>
		public List<BraveNor.LIMS.DAL.BusinessEntities.JobTrackingWorkflowDependency> GetManyJobTrackingWorkflowDependenciesByField(string xmlFields, string searchField, string extraParameter = "")
		{
		return repository.GetManyJobTrackingWorkflowDependenciesByField(xmlFields, searchField, extraParameter);

		}
		#endregion

		#region Insert
		public BraveNor.LIMS.DAL.BusinessEntities.JobTrackingWorkflowDependency InsertOne(BraveNor.LIMS.DAL.BusinessEntities.JobTrackingWorkflowDependency domainObject)
		{
		repository.Add(domainObject);
		return domainObject;
		}
		public List<BraveNor.LIMS.DAL.BusinessEntities.JobTrackingWorkflowDependency> InsertMany(List<BraveNor.LIMS.DAL.BusinessEntities.JobTrackingWorkflowDependency> domainObject)
		{
		// Returns the caller's own objects in input order. If an Add throws, the items already
		// added stay added.
		List<BraveNor.LIMS.DAL.BusinessEntities.JobTrackingWorkflowDependency> Added = new List<BraveNor.LIMS.DAL.BusinessEntities.JobTrackingWorkflowDependency>();
		foreach (BraveNor.LIMS.DAL.BusinessEntities.JobTrackingWorkflowDependency item in domainObject)
		{
		repository.Add(item);
		Added.Add(item);
		}
		return Added;
		}
		#endregion

		#region Update
		public void UpdateOne(BraveNor.LIMS.DAL.BusinessEntities.JobTrackingWorkflowDependency domainObject)
		{
		repository.Save(domainObject);
		}
		public void UpdateMany(List<BraveNor.LIMS.DAL.BusinessEntities.JobTrackingWorkflowDependency> domainObject)
		{
		foreach (BraveNor.LIMS.DAL.BusinessEntities.JobTrackingWorkflowDependency item in domainObject)
		{
		repository.Save(item);
		}
		}
		#endregion

		#region Delete
		public void DeleteOne(BraveNor.LIMS.DAL.BusinessEntities.JobTrackingWorkflowDependency domainObject)
		{
		// Removal uses only the key, so other fields on domainObject are ignored.
		repository.Remove(domainObject.JobTrackingWorkflowDependencyID);
		}

		public void DeleteMany(List<BraveNor.LIMS.DAL.BusinessEntities.JobTrackingWorkflowDependency> domainObject)
		{
		foreach (BraveNor.LIMS.DAL.BusinessEntities.JobTrackingWorkflowDependency item in domainObject)
		{
		repository.Remove(item.JobTrackingWorkflowDependencyID);
		}
		}
		#endregion
		#endregion

		#region InsertUpdateDeleteMany

		#region ProcessManyJobTrackingWorkflowDependencyXml


		public List<BraveNor.LIMS.DAL.BusinessEntities.JobTrackingWorkflowDependency> ProcessManyJobTrackingWorkflowDependencyXML(List<BraveNor.LIMS.DAL.BusinessEntities.JobTrackingWorkflowDependency> items)
		{
			// The root tag starts the builder. An empty list yields only the opening and closing
			// root tags.
			StringBuilder XMLbuilder = new StringBuilder("<JobTrackingWorkflowDependencys>");

			foreach (JobTrackingWorkflowDependency businessEntity in items)
			{

				XMLbuilder.AppendLine("<JobTrackingWorkflowDependency>");

				// The ID-like fields are written with ToString and no null check, while the text
				// fields pass through Global.ReplaceSepciaCharacterXML.
				XMLbuilder.AppendLine("<JobTrackingWorkflowDependencyID>" + businessEntity.JobTrackingWorkflowDependencyID.ToString() + "</JobTrackingWorkflowDependencyID>");
				XMLbuilder.AppendLine("<JobTrackingWorkflowID>" + businessEntity.JobTrackingWorkflowID.ToString() + "</JobTrackingWorkflowID>");
				XMLbuilder.AppendLine("<StatusID>" + businessEntity.StatusID.ToString() + "</StatusID>");
				XMLbuilder.AppendLine("<BelongsTo>" + Global.ReplaceSepciaCharacterXML(businessEntity.BelongsTo) + "</BelongsTo>");
				XMLbuilder.AppendLine("<RecordID>" + Global.ReplaceSepciaCharacterXML(businessEntity.RecordID) + "</RecordID>");
				XMLbuilder.AppendLine("<Description>" + Global.ReplaceSepciaCharacterXML(businessEntity.Description) + "</Description>");
				XMLbuilder.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(businessEntity.CreatedBy) + "</CreatedBy>");
				// A null CreatedOn gives an empty element. Otherwise it uses the 12-hour
				// invariant-culture format, so 14:05:09 becomes 02:05:09 PM.
				if (businessEntity.CreatedOn == null)
				{
					XMLbuilder.AppendLine("<CreatedOn></CreatedOn>");
				}
				else
				{
					XMLbuilder.AppendLine("<CreatedOn>" + businessEntity.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
				}

				// Null and empty both become an empty element. Any other value is written with
				// the same replacement applied to the other string fields.
				if (string.IsNullOrEmpty(businessEntity.ActionRequired))
				{
					XMLbuilder.AppendLine("<ActionRequired></ActionRequired>");
				}
				else
				{
					XMLbuilder.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(businessEntity.ActionRequired) + "</ActionRequired>");
				}

				XMLbuilder.AppendLine("</JobTrackingWorkflowDependency>");
			}

			XMLbuilder.AppendLine("</JobTrackingWorkflowDependencys>");

			// The whole batch is sent as one string, and the returned list comes from the
			// repository.
			return repository.ProcessManyJobTrackingWorkflowDependencyXML(XMLbuilder.ToString());
		}

		#endregion

		#endregion

		#region Search
		/// <summary>
		/// Reads six ints, four strings and two Int64 values by fixed position; shorter collections
		/// throw on indexing.
		/// </summary>
		public List<BraveNor.LIMS.DAL.BusinessEntities.JobTrackingWorkflowDependency> Search(WCFSearchParameter domainObject)
		{

		int? Top = domainObject.SearchInts[0];
		int? Flags = domainObject.SearchInts[1];
		int? TopOpt = domainObject.SearchInts[2];
		int? FlagsOpt = domainObject.SearchInts[3];
		int? Sort = domainObject.SearchInts[4];
		int? SortOrder = domainObject.SearchInts[5];

		string Fields = domainObject.SearchStrings[0];
		string FieldsOpts = domainObject.SearchStrings[1];
		string SearchText = domainObject.SearchStrings[2];
		string SearchBelongsTo = domainObject.SearchStrings[3];

		Int64? JobTrackingWorkflowID = domainObject.SearchBigInts[0];
		Int64? RecordID = domainObject.SearchBigInts[1];

		// By position, the two Int64 values and Top go in raw. Then Flags is paired with Fields,
		// TopOpt with FieldsOpts and FlagsOpt with SearchText through SearchHelper.StringOp. Sort,
		// SortOrder and SearchBelongsTo follow raw.
		return repository.GetJobTrackingWorkflowDependencySearch(JobTrackingWorkflowID, RecordID, Top, SearchHelper.StringOp(Flags, Fields), SearchHelper.StringOp(TopOpt, FieldsOpts), SearchHelper.StringOp(FlagsOpt, SearchText), Sort, SortOrder, SearchBelongsTo);
		}

		#endregion


	}
}
