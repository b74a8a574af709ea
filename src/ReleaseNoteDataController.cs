/*
 * Exposes ReleaseNote records through IDALDataController<ReleaseNote> by delegating to one static
 * ReleaseNoteRepository created in the static constructor. Single and batch get, insert, save and
 * delete calls pass straight to the repository, and the batch forms loop item by item in list
 * order. ProcessManyReleaseNoteXML builds one XML document from a list and lets the repository
 * process it in a single call, writing dates in a day, month-name, year layout. Search reads a
 * WCFSearchParameter's ints, strings and dates by fixed index and turns them into the repository's
 * search call.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
namespace BraveNor.LIMS.DAL.BusinessLogic
{
	public  class ReleaseNoteDataController : IDALDataController<ReleaseNote>
	{
		private static ReleaseNoteRepository repository;

		/// <summary>
		/// Runs once, before the first instance is created, so repository is set before any
		/// instance method uses it. If it throws, the runtime raises a TypeInitializationException
		/// and the type stays unusable.
		/// </summary>
		static  ReleaseNoteDataController()
		{
			repository = new ReleaseNoteRepository("Oblavan");
		}

		public ReleaseNote GetOne(int iD)
		{
            return repository.GetReleaseNoteByReleaseNoteID(iD);
        }

		public List<ReleaseNote> GetMany(List<int> iD)
		{
		    if (iD == null)
		    {
		        throw new Exception("You must supply an id for ReleaseNote.GetMany.");
            }
			var results = new List<ReleaseNote>();
            foreach (var item in iD)
            {
                results.Add(repository.GetReleaseNoteByReleaseNoteID(item));
            }

            return results;
        }

		public List<ReleaseNote> GetAll()
		{
		    return repository.GetAllFromReleaseNote();

        }
		public ReleaseNote InsertOne(ReleaseNote domainObject)
		{
			repository.Add(domainObject);
			return domainObject;
		}

		/// <summary>
		/// A null list makes foreach throw. The result is a new list, not the argument, and holds
		/// the same objects in the same order.
		/// </summary>
		public List<ReleaseNote> InsertMany(List<ReleaseNote> domainObject)
		{
			List<ReleaseNote> results = new List<ReleaseNote>();
			foreach (var item in domainObject)
			{
				repository.Add(item);
				results.Add(item);
			}
			return results;
		}

		public void UpdateOne(ReleaseNote domainObject)
		{
			repository.Save(domainObject);
		}

		/// <summary>
		/// No transaction is opened here: if Save throws on one item, items before it stay saved
		/// and the rest are not attempted.
		/// </summary>
		public void UpdateMany(List<ReleaseNote> domainObject)
		{
			foreach (var item in domainObject)
			{
				repository.Save(item);
			}
		}

		public void DeleteOne(ReleaseNote domainObject)
		{
			repository.Remove(domainObject.ReleaseNoteID);
		}

		public void DeleteMany(List<ReleaseNote> domainObject)
		{
			foreach (var item in domainObject)
			{
				repository.Remove(item.ReleaseNoteID);
			}
		}
        /// <summary>
        /// Every ReleaseNote element gets all its children in a fixed order. String fields go
        /// through Global.ReplaceSepciaCharacterXML, and nullable values give empty elements when
        /// null.
        /// </summary>
        public List<ReleaseNote> ProcessManyReleaseNoteXML(List<ReleaseNote> items)
        {
            StringBuilder sb = new StringBuilder("<ReleaseNotes>");
            foreach (ReleaseNote item in items)
            {
                sb.AppendLine("<ReleaseNote>");
                sb.AppendLine("<ReleaseNoteID>" + item.ReleaseNoteID.ToString() + "</ReleaseNoteID>");
                sb.AppendLine("<VersionNo>" + Global.ReplaceSepciaCharacterXML(item.VersionNo) + "</VersionNo>");
                sb.AppendLine("<Description>" + Global.ReplaceSepciaCharacterXML(item.Description) + "</Description>");
                if (item.ReleasedOn == null)
                {
                    sb.AppendLine("<ReleasedOn></ReleasedOn>");
                }
                else
                {
                    // This file formats dates as "dd/MMMM/yyyy hh:mm:ss tt", e.g. "01/March/2024
                    // 02:05:00 PM", unlike the "yyyy-MM-dd" form used for product grades; the month
                    // name comes from the invariant culture.
                    sb.AppendLine("<ReleasedOn>" + item.ReleasedOn.Value.ToString("dd/MMMM/yyyy hh:mm:ss tt", CultureInfo.InvariantCulture) + "</ReleasedOn>");
                }
                sb.AppendLine("<ReleasedBy>" + Global.ReplaceSepciaCharacterXML(item.ReleasedBy) + "</ReleasedBy>");
                sb.AppendLine("<ReleaseNotesFileName>" + Global.ReplaceSepciaCharacterXML(item.ReleaseNotesFileName) + "</ReleaseNotesFileName>");
                if (item.Flags == null)
                {
                    sb.AppendLine("<Flags></Flags>");
                }
                else
                {
                    sb.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>");
                }
                if (item.CreatedOn == null)
                {
                    sb.AppendLine("<CreatedOn></CreatedOn>");
                }
                else
                {
                    // CreatedOn and LastUpdatedOn use the same format as ReleasedOn, so all three
                    // date elements in one document share a layout.
                    sb.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("dd/MMMM/yyyy hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                }
                sb.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                if (item.LastUpdatedOn == null)
                {
                    sb.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                }
                else
                {
                    sb.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("dd/MMMM/yyyy hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }
                sb.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                // ActionRequired is passed through ReplaceSepciaCharacterXML, like the other
                // string fields.
                if (string.IsNullOrEmpty(item.ActionRequired))
                {
                    sb.AppendLine("<ActionRequired></ActionRequired>");
                }
                else
                {
                    sb.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                }
                sb.AppendLine("</ReleaseNote>");
            }
            sb.AppendLine("</ReleaseNotes>");
            return repository.ProcessManyReleaseNoteXML(sb.ToString());
        }

        public List<ReleaseNote> Search(WCFSearchParameter domainObject)
		{
    	    // Ten SearchInts, seven SearchStrings and three SearchDates are read by position.
    	    // Shorter collections make the indexer throw before the repository is reached.
    	    int? releaseNoteID = domainObject.SearchInts[0];
    	    int? lastUpdatedBy = domainObject.SearchInts[1];
    	    int? description = domainObject.SearchInts[2];
    	    int? createdBy = domainObject.SearchInts[3];
    	    int? releasedBy = domainObject.SearchInts[4];
    	    int? active = domainObject.SearchInts[5];
    	    int? division = domainObject.SearchInts[6];
    	    int? ownerID = domainObject.SearchInts[7];
    	    int? lastDivision = domainObject.SearchInts[8];
    	    int? ownerDivision = domainObject.SearchInts[9];
    	    string releasedOn = domainObject.SearchStrings[0];
    	    string lastUpdatedOn = domainObject.SearchStrings[1];
    	    string createdOn = domainObject.SearchStrings[2];
    	    string owner = domainObject.SearchStrings[3];
    	    string releaseNotesFileName = domainObject.SearchStrings[4];
    	    string lastDivisionName = domainObject.SearchStrings[5];
    	    string ownerDivisionName = domainObject.SearchStrings[6];
    	    DateTime? createdOnFrom = domainObject.SearchDates[0];
    	    DateTime? createdOnTo = domainObject.SearchDates[1];
    	    DateTime? lastUpdatedOnFrom = domainObject.SearchDates[2];

		    // Arguments are positional. StringOp pairs each int with a string as written:
		    // description with releasedOn, createdBy with lastUpdatedOn, releasedBy with
		    // createdOn, active with owner, division with releaseNotesFileName, and ownerID with
		    // lastDivisionName. The sixth argument is always null, while lastUpdatedBy,
		    // lastDivision, ownerDivision, ownerDivisionName and the three dates pass unchanged.
		    return repository.GetReleaseNoteSearch(releaseNoteID, SearchHelper.StringOp(description, releasedOn), SearchHelper.StringOp(createdBy, lastUpdatedOn), createdOnFrom, SearchHelper.StringOp(releasedBy, createdOn), null, SearchHelper.StringOp(active, owner), lastUpdatedBy, createdOnTo, SearchHelper.StringOp(division, releaseNotesFileName), lastUpdatedOnFrom, SearchHelper.StringOp(ownerID, lastDivisionName), lastDivision, ownerDivision, ownerDivisionName);
        }

        
	}
}
