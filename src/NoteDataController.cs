/*
 * Exposes Note storage through a repository shared by every instance, with single and list forms
 * of read, insert, update and delete. Several insert, delete and XML methods take an optional
 * DbTransaction that is passed to the repository, so the caller can group the work. Search unpacks
 * a WCFSearchParameter by fixed array positions and pairs each text filter with its operator
 * through SearchHelper.StringOp. ProcessManyNoteXML serialises a batch of notes into one XML
 * document and lets the repository process it in a single call.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System.Text;
using System.Globalization;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
	public class NoteDataController : IDALDataController<Note>
	{
		private static NoteRepository repository;

		static NoteDataController()
		{
			repository = new NoteRepository("Oblavan");
		}

		public Note GetOne(int iD)
		{
			return repository.GetNoteByNoteID(iD);
		}

        public Note GetOneByLocationID(int iD)
        {
            return repository.GetNoteByLocationID(iD);
        }

        /// <summary>
        /// A null list throws; an empty list gives an empty result, and each ID, duplicates
        /// included, costs one lookup with the input order kept.
        /// </summary>
        public List<Note> GetMany(List<int> iD)
		{
			if (iD == null)
				throw new Exception("You must supply an id for Note.GetMany.");

			List<Note> resultItems = new List<Note>();

			foreach (int thisID in iD)
				resultItems.Add(repository.GetNoteByNoteID(thisID));

			return resultItems;
		}

		public List<Note> GetMany(List<long> iD)
		{
			if (iD == null)
				throw new Exception("You must supply an id for Note.GetMany.");

			List<Note> resultItems = new List<Note>();

			foreach (long thisID in iD)
			{
				// Each long is narrowed to int before the lookup, so IDs must lie within the int
				// range to reach the intended note.
				int thistmpID = (int)thisID;
				resultItems.Add(repository.GetNoteByNoteID(thistmpID));
			}

			return resultItems;
		}


		public List<Note> GetAll()
		{
			return repository.GetAllFromNote();
		}

		public Note InsertOne(Note domainObject)
		{
			// The null argument means no transaction; the InsertMany overload taking a
			// DbTransaction is the route for transactional inserts.
			repository.Add(domainObject, null);
			return domainObject;
		}

		public List<Note> InsertMany(List<Note> domainObject)
		{
			List<Note> resultItems = new List<Note>();

			foreach (Note thisItem in domainObject)
			{
                repository.Add(thisItem, null);
				resultItems.Add(thisItem);
			}

			return resultItems;
		}

		/// <summary>
		/// Every item uses the same transaction, and nothing here commits or rolls it back, so that
		/// stays with the caller that owns dbTransaction.
		/// </summary>
		public List<Note> InsertMany(List<Note> domainObject, DbTransaction dbTransaction)
		{
			List<Note> resultItems = new List<Note>();

			foreach (Note thisItem in domainObject)
			{
				repository.Add(thisItem, dbTransaction);
				resultItems.Add(thisItem);
			}

			return resultItems;
		}

		public void UpdateOne(Note domainObject)
		{
			repository.Save(domainObject);
		}

		public void UpdateMany(List<Note> domainObject)
		{
			foreach (Note item in domainObject)
			{
				repository.Save(item);
			}
		}

		public void DeleteOne(Note domainObject)
		{
			repository.Remove(domainObject.NoteID);
		}

		public void DeleteMany(List<Note> domainObject)
		{
			foreach (Note thisItem in domainObject)
			{
				repository.Remove(thisItem.NoteID);
			}
		}

		/// <summary>
		/// Unlike DeleteMany(List&lt;Note&gt;), this takes raw IDs and needs no loaded Note
		/// objects.
		/// </summary>
		public void DeleteMany(List<long> noteIds)
		{
			foreach (long noteId in noteIds)
			{
				repository.Remove(noteId);
			}
		}
		public void DeleteByBelongsToAndNoteType(string belongsTo, int noteTypeId, DbTransaction dbTransaction = null)
		{
			repository.RemoveByBelongsToAndNoteType(belongsTo, noteTypeId, dbTransaction);
		}

        #region OnScreenDataTable
        /// <summary>
        /// Get all Notes that belong to the given item
        /// </summary>
        /// <param name="belongsTo"></param>
        /// <returns></returns>
        public List<Note> SearchByBelongsToAndNoteType(string belongsTo)
        {
            // Only the sixth argument, the belongs-to filter, is set; it is passed as given,
            // without an operator from SearchHelper.StringOp, and every other filter is null.
            return repository.GetNoteSearch(
                    null
                    , null
                    , null
                    , null
                    , null
                    , belongsTo
                    , null
                    , null
                    , null
                    , null
                    , null
                    , null
                );
        }

        public List<Note> SearchByBelongsToListAndNoteType(List<string> belongsTos, int? noteTypeIds)
        {
            // The keys are joined with commas, so ["A1", "B2"] becomes "A1,B2"; an empty list
            // gives an empty string and a null list throws.
            string belongsString = String.Join(",", belongsTos);
            return repository.GetSearchByBelongsToListAndNoteType(belongsString, noteTypeIds);
        }
        #endregion

        public List<Note> Search(WCFSearchParameter domainObject)
		{
			// Positions follow the caller's layout, not field order: SearchInts[2] is the note
			// text operator, [3] the belongs-to operator, [6] the note type and [7] the flags. The
			// arrays must hold at least eight ints, four dates and four strings, or the indexing
			// throws.
			int? NoteID = domainObject.SearchInts[0];
			int? LocationID = domainObject.SearchInts[1];
			int? NoteTypeID = domainObject.SearchInts[6];
			int? BelongsToOp = domainObject.SearchInts[3];
			int? NoteTextOp = domainObject.SearchInts[2];
			int? CreatedByOp = domainObject.SearchInts[4];
			int? LastUpdatedByOp = domainObject.SearchInts[5];
			int? Flags = domainObject.SearchInts[7];

			DateTime? CreatedOnStartDate = domainObject.SearchDates[0];
			DateTime? CreatedOnEndDate = domainObject.SearchDates[1];
			DateTime? LastUpdatedOnStartDate = domainObject.SearchDates[2];
			DateTime? LastUpdatedOnEndDate = domainObject.SearchDates[3];    

			string NoteText = domainObject.SearchStrings[0];
			string BelongsTo = domainObject.SearchStrings[1];
			string CreatedBy = domainObject.SearchStrings[2];
			string LastUpdatedBy = domainObject.SearchStrings[3];

			// Each text value is combined with its operator before the call, while IDs, flags and
			// date ranges go to the repository as they are.
			return repository.GetNoteSearch(NoteID, LocationID, NoteTypeID, Flags, SearchHelper.StringOp(NoteTextOp, NoteText),
				SearchHelper.StringOp(BelongsToOp, BelongsTo), SearchHelper.StringOp(CreatedByOp, CreatedBy), SearchHelper.StringOp(LastUpdatedByOp, LastUpdatedBy), CreatedOnStartDate, CreatedOnEndDate, LastUpdatedOnStartDate, LastUpdatedOnEndDate);
		}

		public List<Note> ProcessManyNoteXML(List<Note> notes, DbTransaction dbTransaction = null)
		{
			// The builder starts with the open root tag; each note then adds one line per element,
			// and the closing root tag ends the document.
			StringBuilder stringBuilder = new StringBuilder("<Notes>");
			foreach (var thisItem in notes)
			{
				stringBuilder.AppendLine("<Note>");

				//Note ID
				stringBuilder.AppendLine("<NoteID>" + thisItem.NoteID.ToString() + "</NoteID>");

				//LocationID
				stringBuilder.AppendLine("<LocationID>" + thisItem.LocationID.ToString() + "</LocationID>");

				//BelongsTo
				if (String.IsNullOrEmpty(thisItem.BelongsTo))
				{
					// A null or empty BelongsTo becomes an empty element; any other value goes
					// through Global.ReplaceSepciaCharacterXML before being placed between the
					// tags. NoteText and ActionRequired follow the same rule.
					stringBuilder.AppendLine("<BelongsTo></BelongsTo>");
				}
				else
				{
					stringBuilder.AppendLine("<BelongsTo>" + Global.ReplaceSepciaCharacterXML(thisItem.BelongsTo) + "</BelongsTo>");
				}

				//NoteTypeID
				stringBuilder.AppendLine("<NoteTypeID>" + thisItem.NoteTypeID.ToString() + "</NoteTypeID>");

				//NoteText
				if (String.IsNullOrEmpty(thisItem.NoteText))
				{
					stringBuilder.AppendLine("<NoteText></NoteText>");
				}
				else
				{
					stringBuilder.AppendLine("<NoteText>" + Global.ReplaceSepciaCharacterXML(thisItem.NoteText) + "</NoteText>");
				}

				//Flags
				if (!thisItem.Flags.HasValue)
				{
					// A missing Flags value becomes an empty element rather than being left out,
					// so every Note element has the same child elements; CreatedOn and
					// LastUpdatedOn do the same.
					stringBuilder.AppendLine("<Flags></Flags>");
				}
				else
				{
					stringBuilder.AppendLine("<Flags>" + thisItem.Flags.ToString() + "</Flags>");
				}

				//CreatedBy
				stringBuilder.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(thisItem.CreatedBy) + "</CreatedBy>");

				//CreatedOn
				if (!thisItem.CreatedOn.HasValue)
				{
					stringBuilder.AppendLine("<CreatedOn></CreatedOn>");
				}
				else
				{
					// The format uses a 12-hour clock with an AM/PM marker. For example, 14:05:09
					// on 2 March of a given year becomes "yyyy-03-02 02:05:09 PM" with the year
					// filled in. The AM/PM text follows the invariant culture.
					stringBuilder.AppendLine("<CreatedOn>" + thisItem.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
				}

				//LastUpdatedBy
				stringBuilder.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(thisItem.LastUpdatedBy) + "</LastUpdatedBy>");

				//LastUpdatedOn
				if (!thisItem.LastUpdatedOn.HasValue)
				{
					stringBuilder.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
				}
				else
				{
					// LastUpdatedOn uses the same 12-hour format as CreatedOn, so both dates in a
					// note share one layout.
					stringBuilder.AppendLine("<LastUpdatedOn>" + thisItem.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
				}

				//ActionRequired
				if (String.IsNullOrEmpty(thisItem.ActionRequired))
				{
					stringBuilder.AppendLine("<ActionRequired></ActionRequired>");
				}
				else
				{
					// ActionRequired uses the same special-character replacement as the other
					// text fields.
					stringBuilder.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(thisItem.ActionRequired) + "</ActionRequired>");
				}

				stringBuilder.AppendLine("</Note>");
			}
			stringBuilder.AppendLine("</Notes>");

			// The whole batch reaches the repository as one string, with the optional transaction
			// passed along.
			return repository.ProcessManyNoteXML(stringBuilder.ToString(), dbTransaction);
		}

		/// <summary>
		/// Passes its arguments straight to the repository; extraParameter defaults to an empty
		/// string and dbTransaction to none.
		/// </summary>
		public List<Note> GetManyNotesByField(string xmlFields, string searchField, string extraParameter = "", DbTransaction dbTransaction = null)
        {
			return repository.GetManyNotesByField(xmlFields, searchField, extraParameter, dbTransaction);
        }
	}
}
