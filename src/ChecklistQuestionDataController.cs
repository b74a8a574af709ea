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
	/// <summary>ChecklistQuestion data business logic controller.</summary>
	public class ChecklistQuestionDataController : IDALDataController<BraveNor.LIMS.DAL.BusinessEntities.ChecklistQuestion>
	{
		/// <summary>Data repository.</summary>
		private static ChecklistQuestionRepository repository = null;

		/// <summary>Static initializer.</summary>
		static ChecklistQuestionDataController()
		{
			// The repository is created once in the static constructor and shared by all instances
			// of this controller.
			repository = new ChecklistQuestionRepository("Oblavan");
		}

		/// <summary>Gets a single ChecklistQuestion.</summary>
		/// <param name="iD">ChecklistQuestion ID.</param>
		/// <returns>ChecklistQuestion.</returns>
		public BraveNor.LIMS.DAL.BusinessEntities.ChecklistQuestion GetOne(int iD)
		{
			return repository.GetChecklistQuestionByChecklistQuestionID(iD);
		}

		/// <summary>Gets a list of ChecklistQuestions using a list of IDs.</summary>
		/// <param name="iD">ChecklistQuestion IDs</param>
		/// <returns>List of ChecklistQuestions.</returns>
		public List<BraveNor.LIMS.DAL.BusinessEntities.ChecklistQuestion> GetMany(List<int> iD)
		{
			// A null ID list throws, and an empty one yields an empty list.
			if (iD == null) throw new Exception("You must supply an id for ChecklistQuestion.GetMany.");

			List<BraveNor.LIMS.DAL.BusinessEntities.ChecklistQuestion> results = new List<BraveNor.LIMS.DAL.BusinessEntities.ChecklistQuestion>();
			foreach (int id in iD)
			{
				// There is one lookup per ID, kept in input order, with duplicates repeated.
				results.Add(repository.GetChecklistQuestionByChecklistQuestionID(id));
			}
			return results;
		}

		/// <summary>Gets all records from table as list.</summary>
		/// <returns>List of ChecklistQuestions.</returns>
		public List<BraveNor.LIMS.DAL.BusinessEntities.ChecklistQuestion> GetAll()
		{
			return repository.GetAllFromChecklistQuestion();
		}

		/// <summary>Inserts a ChecklistQuestion.</summary>
		/// <param name="domainObject">ChecklistQuestion object.</param>
		/// <returns>Newly created instance of ChecklistQuestion.</returns>
		public BraveNor.LIMS.DAL.BusinessEntities.ChecklistQuestion InsertOne(BraveNor.LIMS.DAL.BusinessEntities.ChecklistQuestion domainObject)
		{
			// The caller gets back the same object it passed, after the repository's Add.
			repository.Add(domainObject);
			return domainObject;
		}

		/// <summary>Inserts a list of ChecklistQuestions.</summary>
		/// <param name="domainObject">List of ChecklistQuestions.</param>
		/// <returns></returns>
		public List<BraveNor.LIMS.DAL.BusinessEntities.ChecklistQuestion> InsertMany(List<BraveNor.LIMS.DAL.BusinessEntities.ChecklistQuestion> domainObject)
		{
			List<BraveNor.LIMS.DAL.BusinessEntities.ChecklistQuestion> results = new List<BraveNor.LIMS.DAL.BusinessEntities.ChecklistQuestion>();
			foreach (BraveNor.LIMS.DAL.BusinessEntities.ChecklistQuestion obj in domainObject)
			{
				// Items are inserted one at a time with no transaction. An exception leaves the
				// earlier items stored.
				repository.Add(obj);
				results.Add(obj);
			}
			return results;
		}

		/// <summary>Updates a ChecklistQuestion.</summary>
		/// <param name="domainObject">ChecklistQuestion object.</param>
		public void UpdateOne(BraveNor.LIMS.DAL.BusinessEntities.ChecklistQuestion domainObject)
		{
			repository.Save(domainObject);
		}

		/// <summary>Updates a list of ChecklistQuestions.</summary>
		/// <param name="domainObject">List of ChecklistQuestions.</param>
		public void UpdateMany(List<BraveNor.LIMS.DAL.BusinessEntities.ChecklistQuestion> domainObject)
		{
			foreach (BraveNor.LIMS.DAL.BusinessEntities.ChecklistQuestion obj in domainObject)
			{
				repository.Save(obj);
			}
		}

		/// <summary>Deletes a ChecklistQuestion.</summary>
		/// <param name="domainObject">ChecklistQuestion object.</param>
		public void DeleteOne(BraveNor.LIMS.DAL.BusinessEntities.ChecklistQuestion domainObject)
		{
			repository.Remove(domainObject.ChecklistQuestionID);
		}

		/// <summary>Deletes a list of ChecklistQuestions.</summary>
		/// <param name="domainObject">List of ChecklistQuestions.</param>
		public void DeleteMany(List<BraveNor.LIMS.DAL.BusinessEntities.ChecklistQuestion> domainObject)
		{
			foreach (BraveNor.LIMS.DAL.BusinessEntities.ChecklistQuestion obj in domainObject)
			{
				// Only ChecklistQuestionID is used for each delete, and earlier deletes persist if
				// a later one fails.
				repository.Remove(obj.ChecklistQuestionID);
			}
		}

		/// <summary>Processes a list of ChecklistQuestions using custom XML.</summary>
		/// <param name="items">List of ChecklistQuestions.</param>
		/// <returns>List of ChecklistQuestions.</returns>
		public List<BraveNor.LIMS.DAL.BusinessEntities.ChecklistQuestion> ProcessManyChecklistQuestionXML(List<BraveNor.LIMS.DAL.BusinessEntities.ChecklistQuestion> items)
		{
			// This is used if the developer wants to send list of ChecklistQuestions to a stored procedure.
			StringBuilder xml = new StringBuilder("<ChecklistQuestions>");
			foreach (BraveNor.LIMS.DAL.BusinessEntities.ChecklistQuestion item in items)
			{
				xml.AppendLine("<ChecklistQuestion>");
				xml.AppendLine("<ChecklistQuestionID>" + item.ChecklistQuestionID.ToString() + "</ChecklistQuestionID>");
				// The question text is escaped so that markup characters stay as character data.
				xml.AppendLine("<Question>" + Global.ReplaceSepciaCharacterXML(item.Question) + "</Question>");
				
				// Boolean
				xml.AppendLine("<Active>" + item.Active.ToString() + "</Active>");
				
				if (item.Flags == null)
					xml.AppendLine("<Flags></Flags>");
				else
					xml.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>");
				if (item.CreatedOn == null)
					xml.AppendLine("<CreatedOn></CreatedOn>");
				else
					xml.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
				xml.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
				// LastUpdatedBy is written before LastUpdatedOn here, the reverse of the other
				// entities. Element order only matters if the procedure reads by position.
				xml.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
				if (item.LastUpdatedOn == null)
					xml.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
				else
					xml.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
				// DivisionID is non-nullable here and always written with its value, although the
				// search narrows it to short.
				xml.AppendLine("<DivisionID>" + item.DivisionID.ToString() + "</DivisionID>");

				// ActionRequired is escaped like the other strings.
				if (string.IsNullOrEmpty(item.ActionRequired))
					xml.AppendLine("<ActionRequired></ActionRequired>");
				else
					xml.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");

				xml.AppendLine("</ChecklistQuestion>");
			}
			xml.AppendLine("</ChecklistQuestions>");
			return repository.ProcessManyChecklistQuestionXML(xml.ToString());
		}

		/// <summary>Enables consumer to perform a custom search.</summary>
		/// <param name="domainObject">Custom search criteria.</param>
		/// <returns>List of ChecklistQuestions.</returns>
		public List<BraveNor.LIMS.DAL.BusinessEntities.ChecklistQuestion> Search(BraveNor.LIMS.ServiceObjects.WCFSearchParameter domainObject)
		{
			// Cast search objects.
			bool? active = (bool?)domainObject.SearchObjects[0];
			// The caller must fill ints 0–4 and strings 0–1 in exactly this order. A shorter array
			// throws when indexed.
			int? checklistQuestionID = domainObject.SearchInts[0];
			int? divisionID = domainObject.SearchInts[1];
			int? questionOperatorID = domainObject.SearchInts[2];
			int? createdOnOperatorID = domainObject.SearchInts[3];
			int? activeOperatorID = domainObject.SearchInts[4];
			string question = domainObject.SearchStrings[0];
			string createdBy = domainObject.SearchStrings[1];

			// Send them against the repository.
			return repository.GetChecklistQuestionSearch(
				SearchHelper.StringOp(questionOperatorID, question), // 1
				active, // 2
				checklistQuestionID, // 3
				divisionID == null ? null : (short)divisionID, // 4
				createdOnOperatorID, // 5
				activeOperatorID, // 6
				createdBy // 7
				);
		}
	}
}
