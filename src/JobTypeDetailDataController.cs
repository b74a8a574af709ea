/*
 * Provides the data controller for job type detail records. They are keyed by int rather than
 * Int64, so the class implements IDALDataController. Each method forwards to one static
 * JobTypeDetailRepository built once by the static constructor, and list methods loop in order
 * with one repository call per element. The batch method writes the list as a single XML document
 * for the repository, and Search maps a positional parameter object onto the repository's search
 * arguments.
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

	public class JobTypeDetailDataController : IDALDataController<BraveNor.LIMS.DAL.BusinessEntities.JobTypeDetail>
	{
		#region Private Fields 
		/// <summary>
		/// Shared by all instances, and assigned only in the static constructor.
		/// </summary>
		static JobTypeDetailRepository repository;
		#endregion


		#region Constructor
		static JobTypeDetailDataController()
		{
		repository = new JobTypeDetailRepository("Oblavan");
		}
		#endregion


		#region Methods

		#region GetOne
		public BraveNor.LIMS.DAL.BusinessEntities.JobTypeDetail GetOne(int iD)
		{
		return repository.GetJobTypeDetailByJobTypeDetailID(iD);
		}
		#endregion

		#region GetMany
		public List<BraveNor.LIMS.DAL.BusinessEntities.JobTypeDetail> GetMany(List<int> iD)
		{
		// A null list throws; an empty list returns an empty list without calling the repository.
		if (iD == null)
{
	throw new Exception("You must supply an id for JobTypeDetail.GetMany.");
}

		List<BraveNor.LIMS.DAL.BusinessEntities.JobTypeDetail> list = new List<BraveNor.LIMS.DAL.BusinessEntities.JobTypeDetail>();

		// Order and duplicates of iD carry into the result, one lookup per key.
		foreach (int i in iD)
		{
		list.Add(repository.GetJobTypeDetailByJobTypeDetailID(i));
		}

		return list;

		}
		#endregion


		#region GetAll
		public List<BraveNor.LIMS.DAL.BusinessEntities.JobTypeDetail> GetAll()
		{
		return repository.GetAllFromJobTypeDetail();

		}
		#endregion

		#region Insert
		public BraveNor.LIMS.DAL.BusinessEntities.JobTypeDetail InsertOne(BraveNor.LIMS.DAL.BusinessEntities.JobTypeDetail domainObject)
		{
		repository.Add(domainObject);
		return domainObject;
		}
		public List<BraveNor.LIMS.DAL.BusinessEntities.JobTypeDetail> InsertMany(List<BraveNor.LIMS.DAL.BusinessEntities.JobTypeDetail> domainObject)
		{
		// Returns the caller's own objects in input order. An exception from Add stops the loop,
		// and earlier adds are not undone.
		List<BraveNor.LIMS.DAL.BusinessEntities.JobTypeDetail> Added = new List<BraveNor.LIMS.DAL.BusinessEntities.JobTypeDetail>();
		foreach (BraveNor.LIMS.DAL.BusinessEntities.JobTypeDetail item in domainObject)
		{
		repository.Add(item);
		Added.Add(item);
		}
		return Added;
		}
		#endregion

		#region Update
		public void UpdateOne(BraveNor.LIMS.DAL.BusinessEntities.JobTypeDetail domainObject)
		{
		repository.Save(domainObject);
		}
		public void UpdateMany(List<BraveNor.LIMS.DAL.BusinessEntities.JobTypeDetail> domainObject)
		{
		foreach (BraveNor.LIMS.DAL.BusinessEntities.JobTypeDetail item in domainObject)
		{
		repository.Save(item);
		}
		}
		#endregion

		#region Delete
		public void DeleteOne(BraveNor.LIMS.DAL.BusinessEntities.JobTypeDetail domainObject)
		{
		// Deletion needs only JobTypeDetailID from the object.
		repository.Remove(domainObject.JobTypeDetailID);
		}

		public void DeleteMany(List<BraveNor.LIMS.DAL.BusinessEntities.JobTypeDetail> domainObject)
		{
		foreach (BraveNor.LIMS.DAL.BusinessEntities.JobTypeDetail item in domainObject)
		{
		repository.Remove(item.JobTypeDetailID);
		}
		}
		#endregion
		#endregion

		#region InsertUpdateDeleteMany

		#region ProcessManyJobTypeDetailXml


		public List<BraveNor.LIMS.DAL.BusinessEntities.JobTypeDetail> ProcessManyJobTypeDetailXML(List<BraveNor.LIMS.DAL.BusinessEntities.JobTypeDetail> items)
		{
			// The root tag seeds the builder, so an empty list produces just the root's opening
			// and closing tags.
			StringBuilder XMLbuilder = new StringBuilder("<JobTypeDetails>");

			foreach (JobTypeDetail businessEntity in items)
			{

				XMLbuilder.AppendLine("<JobTypeDetail>");

				// The ID fields are written without a null check, while Prefix, Suffix and the
				// other text fields pass through Global.ReplaceSepciaCharacterXML.
				XMLbuilder.AppendLine("<JobTypeDetailID>" + businessEntity.JobTypeDetailID.ToString() + "</JobTypeDetailID>");
				XMLbuilder.AppendLine("<JobTypeID>" + businessEntity.JobTypeID.ToString() + "</JobTypeID>");
				XMLbuilder.AppendLine("<LocationID>" + businessEntity.LocationID.ToString() + "</LocationID>");
				XMLbuilder.AppendLine("<Prefix>" + Global.ReplaceSepciaCharacterXML(businessEntity.Prefix) + "</Prefix>");
				XMLbuilder.AppendLine("<Suffix>" + Global.ReplaceSepciaCharacterXML(businessEntity.Suffix) + "</Suffix>");
				// A missing Flags value becomes an empty element, so every record keeps the same
				// child elements.
				if (businessEntity.Flags == null)
				{
					XMLbuilder.AppendLine("<Flags></Flags>");
				}
				else
				{
					XMLbuilder.AppendLine("<Flags>" + businessEntity.Flags.Value.ToString() + "</Flags>");
				}

				XMLbuilder.AppendLine("<BelongsTo>" + Global.ReplaceSepciaCharacterXML(businessEntity.BelongsTo) + "</BelongsTo>");
				if (businessEntity.LastUpdatedOn == null)
				{
					XMLbuilder.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
				}
				else
				{
					// 12-hour clock with an AM/PM designator under invariant culture, the same
					// format as CreatedOn below.
					XMLbuilder.AppendLine("<LastUpdatedOn>" + businessEntity.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
				}
				XMLbuilder.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(businessEntity.LastUpdatedBy) + "</LastUpdatedBy>");
				if (businessEntity.CreatedOn == null)
				{
					XMLbuilder.AppendLine("<CreatedOn></CreatedOn>");
				}
				else
				{
					XMLbuilder.AppendLine("<CreatedOn>" + businessEntity.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
				}
				XMLbuilder.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(businessEntity.CreatedBy) + "</CreatedBy>");

				// Null and empty ActionRequired both give an empty element.
				if (string.IsNullOrEmpty(businessEntity.ActionRequired))
				{
					XMLbuilder.AppendLine("<ActionRequired></ActionRequired>");
				}
				else
				{
					XMLbuilder.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(businessEntity.ActionRequired) + "</ActionRequired>");
				}

				XMLbuilder.AppendLine("</JobTypeDetail>");
			}

			XMLbuilder.AppendLine("</JobTypeDetails>");

			// The repository receives the batch as one string, and its returned list is passed
			// back.
			return repository.ProcessManyJobTypeDetailXML(XMLbuilder.ToString());
		}

		#endregion

		#endregion

		#region Search
		/// <summary>
		/// Expects at least six ints and two strings, read by fixed position. There is no Int64
		/// block because this entity uses int keys.
		/// </summary>
		public List<BraveNor.LIMS.DAL.BusinessEntities.JobTypeDetail> Search(WCFSearchParameter domainObject)
		{

		int? Top = domainObject.SearchInts[0];
		int? JobTypeDetailID = domainObject.SearchInts[1];
		int? JobTypeID = domainObject.SearchInts[2];
		int? LocationID = domainObject.SearchInts[3];
		int? Flags = domainObject.SearchInts[4];
		int? SortOrder = domainObject.SearchInts[5];

		string Fields = domainObject.SearchStrings[0];
		string BelongsTo = domainObject.SearchStrings[1];

		// LocationID is paired with Fields through SearchHelper.StringOp. Top and JobTypeDetailID
		// come before it, and JobTypeID, Flags, SortOrder and BelongsTo follow it unchanged.
		return repository.GetJobTypeDetailSearch(Top, JobTypeDetailID, SearchHelper.StringOp(LocationID, Fields), JobTypeID, Flags, SortOrder, BelongsTo);
		}

		#endregion


	}
}
