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
	/// <summary>ChecklistDetail data business logic controller.</summary>
	public class ChecklistDetailDataController : IDALDataController<BraveNor.LIMS.DAL.BusinessEntities.ChecklistDetail>
	{
		/// <summary>Data repository.</summary>
		private static ChecklistDetailRepository repository = null;

		/// <summary>Static initializer.</summary>
		static ChecklistDetailDataController()
		{
			// The static constructor runs once, so all ChecklistDetail controllers share this
			// single repository and its connection name.
			repository = new ChecklistDetailRepository("Oblavan");
		}

		/// <summary>Gets a single ChecklistDetail.</summary>
		/// <param name="iD">ChecklistDetail ID.</param>
		/// <returns>ChecklistDetail.</returns>
		public BraveNor.LIMS.DAL.BusinessEntities.ChecklistDetail GetOne(int iD)
		{
			// ChecklistDetail uses int keys, unlike ChartSet's long keys, because this class
			// implements the int-keyed controller interface.
			return repository.GetChecklistDetailByChecklistDetailID(iD);
		}

		/// <summary>Gets a list of ChecklistDetails using a list of IDs.</summary>
		/// <param name="iD">ChecklistDetail IDs</param>
		/// <returns>List of ChecklistDetails.</returns>
		public List<BraveNor.LIMS.DAL.BusinessEntities.ChecklistDetail> GetMany(List<int> iD)
		{
			// A null list throws, but an empty list returns an empty result.
			if (iD == null) throw new Exception("You must supply an id for ChecklistDetail.GetMany.");

			List<BraveNor.LIMS.DAL.BusinessEntities.ChecklistDetail> results = new List<BraveNor.LIMS.DAL.BusinessEntities.ChecklistDetail>();
			foreach (int id in iD)
			{
				// One repository call is made per ID. The output keeps the input order and any
				// duplicates.
				results.Add(repository.GetChecklistDetailByChecklistDetailID(id));
			}
			return results;
		}

		/// <summary>Gets all records from table as list.</summary>
		/// <returns>List of ChecklistDetails.</returns>
		public List<BraveNor.LIMS.DAL.BusinessEntities.ChecklistDetail> GetAll()
		{
			return repository.GetAllFromChecklistDetail();
		}

		/// <summary>Inserts a ChecklistDetail.</summary>
		/// <param name="domainObject">ChecklistDetail object.</param>
		/// <returns>Newly created instance of ChecklistDetail.</returns>
		public BraveNor.LIMS.DAL.BusinessEntities.ChecklistDetail InsertOne(BraveNor.LIMS.DAL.BusinessEntities.ChecklistDetail domainObject)
		{
			// The passed object itself is returned, with whatever the repository changed on it.
			repository.Add(domainObject);
			return domainObject;
		}

		/// <summary>Inserts a list of ChecklistDetails.</summary>
		/// <param name="domainObject">List of ChecklistDetails.</param>
		/// <returns></returns>
		public List<BraveNor.LIMS.DAL.BusinessEntities.ChecklistDetail> InsertMany(List<BraveNor.LIMS.DAL.BusinessEntities.ChecklistDetail> domainObject)
		{
			List<BraveNor.LIMS.DAL.BusinessEntities.ChecklistDetail> results = new List<BraveNor.LIMS.DAL.BusinessEntities.ChecklistDetail>();
			foreach (BraveNor.LIMS.DAL.BusinessEntities.ChecklistDetail obj in domainObject)
			{
				// There is no transaction here, so a failure partway leaves the earlier rows
				// inserted.
				repository.Add(obj);
				results.Add(obj);
			}
			return results;
		}

		/// <summary>Updates a ChecklistDetail.</summary>
		/// <param name="domainObject">ChecklistDetail object.</param>
		public void UpdateOne(BraveNor.LIMS.DAL.BusinessEntities.ChecklistDetail domainObject)
		{
			repository.Save(domainObject);
		}

		/// <summary>Updates a list of ChecklistDetails.</summary>
		/// <param name="domainObject">List of ChecklistDetails.</param>
		public void UpdateMany(List<BraveNor.LIMS.DAL.BusinessEntities.ChecklistDetail> domainObject)
		{
			foreach (BraveNor.LIMS.DAL.BusinessEntities.ChecklistDetail obj in domainObject)
			{
				repository.Save(obj);
			}
		}

		/// <summary>Deletes a ChecklistDetail.</summary>
		/// <param name="domainObject">ChecklistDetail object.</param>
		public void DeleteOne(BraveNor.LIMS.DAL.BusinessEntities.ChecklistDetail domainObject)
		{
			repository.Remove(domainObject.ChecklistDetailID);
		}

		/// <summary>Deletes a list of ChecklistDetails.</summary>
		/// <param name="domainObject">List of ChecklistDetails.</param>
		public void DeleteMany(List<BraveNor.LIMS.DAL.BusinessEntities.ChecklistDetail> domainObject)
		{
			foreach (BraveNor.LIMS.DAL.BusinessEntities.ChecklistDetail obj in domainObject)
			{
				// Deletion is by ChecklistDetailID alone, one call per item, with no rollback if a
				// later call fails.
				repository.Remove(obj.ChecklistDetailID);
			}
		}

		/// <summary>Processes a list of ChecklistDetails using custom XML.</summary>
		/// <param name="items">List of ChecklistDetails.</param>
		/// <returns>List of ChecklistDetails.</returns>
		public List<BraveNor.LIMS.DAL.BusinessEntities.ChecklistDetail> ProcessManyChecklistDetailXML(List<BraveNor.LIMS.DAL.BusinessEntities.ChecklistDetail> items)
		{
			// This is used if the developer wants to send list of ChecklistDetails to a stored procedure.
			StringBuilder xml = new StringBuilder("<ChecklistDetails>");
			foreach (BraveNor.LIMS.DAL.BusinessEntities.ChecklistDetail item in items)
			{
				xml.AppendLine("<ChecklistDetail>");
				xml.AppendLine("<ChecklistDetailID>" + item.ChecklistDetailID.ToString() + "</ChecklistDetailID>");
				xml.AppendLine("<BelongsTo>" + Global.ReplaceSepciaCharacterXML(item.BelongsTo) + "</BelongsTo>");
				// RecordID is a string here, so it is escaped, while QuestionID on the next line
				// is numeric and written bare.
				xml.AppendLine("<RecordID>" + Global.ReplaceSepciaCharacterXML(item.RecordID) + "</RecordID>");
				xml.AppendLine("<QuestionID>" + item.QuestionID.ToString() + "</QuestionID>");
				xml.AppendLine("<Answer>" + Global.ReplaceSepciaCharacterXML(item.Answer) + "</Answer>");
				
				// Boolean
				xml.AppendLine("<Active>" + item.Active.ToString() + "</Active>");
				
				if (item.Flags == null)
					xml.AppendLine("<Flags></Flags>");
				else
					xml.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>");
				// This file uses a year-first date with a 12-hour clock and AM/PM, a different
				// layout from the ChartSet XML. The receiving procedure must match it.
				if (item.CreatedOn == null)
					xml.AppendLine("<CreatedOn></CreatedOn>");
				else
					xml.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
				xml.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
				if (item.LastUpdatedOn == null)
					xml.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
				else
					xml.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
				xml.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");

				// ActionRequired is escaped like the other text fields.
				if (string.IsNullOrEmpty(item.ActionRequired))
					xml.AppendLine("<ActionRequired></ActionRequired>");
				else
					xml.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");

				xml.AppendLine("</ChecklistDetail>");
			}
			// Only the closing root tag ends with a line break. The opening root shares a line
			// with the first element.
			xml.AppendLine("</ChecklistDetails>");
			return repository.ProcessManyChecklistDetailXML(xml.ToString());
		}

		/// <summary>Enables consumer to perform a custom search.</summary>
		/// <param name="domainObject">Custom search criteria.</param>
		/// <returns>List of ChecklistDetails.</returns>
		public List<BraveNor.LIMS.DAL.BusinessEntities.ChecklistDetail> Search(BraveNor.LIMS.ServiceObjects.WCFSearchParameter domainObject)
		{
			// Cast search objects.
			bool? active = (bool?)domainObject.SearchObjects[0];
			// These reads rely on the caller's fixed positions: ints 0–6, strings 0–3, and
			// SearchObjects[0] for the active flag.
			int? checklistQuestionID = domainObject.SearchInts[0];
			int? flags = domainObject.SearchInts[1];
			int? belongsToOperatorID = domainObject.SearchInts[2];
			int? recordIDOperatorID = domainObject.SearchInts[3];
			int? answerOperatorID = domainObject.SearchInts[4];
			// This operator and the ID on the next line are passed to the repository separately,
			// not combined through StringOp.
			int? checklistDetailOperatorID = domainObject.SearchInts[5];
			int? checklistDetailID = domainObject.SearchInts[6];
			string belongsTo = domainObject.SearchStrings[0];
			string recordID = domainObject.SearchStrings[1];
			string answer = domainObject.SearchStrings[2];
			string createdBy = domainObject.SearchStrings[3];

			// Send them against the repository.
			return repository.GetChecklistDetailSearch(
				SearchHelper.StringOp(belongsToOperatorID, belongsTo), // 1
				SearchHelper.StringOp(recordIDOperatorID, recordID), // 2
				checklistQuestionID, // 3
				SearchHelper.StringOp(answerOperatorID, answer), // 4
				active, // 5
				flags, // 6
				checklistDetailOperatorID, // 7
				checklistDetailID, // 8
				createdBy // 9
				);
		}
	}
}
