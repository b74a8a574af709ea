/*
 * Exposes SampleType storage through a repository shared by every instance, giving single and list
 * forms of read, insert, update and delete, each list form making one repository call per item.
 * ProcessManySampleTypeXML turns a list of sample types into one XML document and hands it to the
 * repository in a single call, returning the repository's list. Search reads filters from fixed
 * positions in a WCFSearchParameter and passes them on to the repository's search.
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
    public class SampleTypeDataController : IDALDataController<SampleType>
	{
		/// <summary>
		/// Created once by the static constructor and shared by all instances.
		/// </summary>
		private static SampleTypeRepository repository;

		static SampleTypeDataController()
		{
			repository = new SampleTypeRepository("Oblavan");
		}

		public SampleType GetOne(int iD)
		{
			return repository.GetSampleTypeBySampleTypeID(iD);
		}

		/// <summary>
		/// A null list throws; an empty list returns an empty list, and each ID, duplicates
		/// included, is looked up once in input order.
		/// </summary>
		public List<SampleType> GetMany(List<int> iD)
		{
			if (iD == null)
				throw new Exception("You must supply an id for SampleType.GetMany.");

			List<SampleType> resultItems = new List<SampleType>();

			foreach(int thisID in iD)
				resultItems.Add(repository.GetSampleTypeBySampleTypeID(thisID));

			return resultItems;
		}

		public List<SampleType> GetAll()
		{
			return repository.GetAllFromSampleType();
		}

		/// <summary>
		/// Returns the reference passed to Add, not a record read back from storage.
		/// </summary>
		public SampleType InsertOne(SampleType domainObject)
		{
			repository.Add(domainObject);
			return domainObject;
		}

		/// <summary>
		/// An exception from one Add stops the loop, leaving earlier items already passed to Add; a
		/// null list throws at the foreach.
		/// </summary>
		public List<SampleType> InsertMany(List<SampleType> domainObject)
		{
			List<SampleType> resultItems = new List<SampleType>();

			foreach(SampleType thisItem in domainObject)
			{
				repository.Add(thisItem);
				resultItems.Add(thisItem);
			}

			return resultItems;
		}

		public void UpdateOne(SampleType domainObject)
		{
			repository.Save(domainObject);
		}

		public void UpdateMany(List<SampleType> domainObject)
		{
			foreach (SampleType item in domainObject)
			{
				repository.Save(item);
			}
		}

		public void DeleteOne(SampleType domainObject)
		{
			repository.Remove(domainObject.SampleTypeID);
		}

		public void DeleteMany(List<SampleType> domainObject)
		{
			foreach(SampleType thisItem in domainObject)
			{
				repository.Remove(thisItem.SampleTypeID);
			}
		}

        public List<SampleType> ProcessManySampleTypeXML(List<SampleType> items)
        {
            // Unlike the note XML method, this takes no DbTransaction, so none is supplied to the
            // repository call.
            StringBuilder stringBuilder = new StringBuilder("<SampleTypes>");
            foreach (var thisItem in items)
            {
                // SampleTypeName, SampleTypeDescription, LastUpdatedBy and CreatedBy are always
                // escaped, even when empty; nullable values such as Active, the dates, DivisionID
                // and Flags become empty elements when missing.
                stringBuilder.AppendLine("<SampleType>");

                //SampleTypeID
                stringBuilder.AppendLine("<SampleTypeID>" + thisItem.SampleTypeID.ToString() + "</SampleTypeID>");

                //LocationID
                stringBuilder.AppendLine("<LocationID>" + thisItem.LocationID.ToString() + "</LocationID>");

                //SampleTypeName
                stringBuilder.AppendLine("<SampleTypeName>" + Global.ReplaceSepciaCharacterXML(thisItem.SampleTypeName) + "</SampleTypeName>");

                //SampleTypeDescription
                stringBuilder.AppendLine("<SampleTypeDescription>" + Global.ReplaceSepciaCharacterXML(thisItem.SampleTypeDescription) + "</SampleTypeDescription>");

                //Active
                if (!thisItem.Active.HasValue)
                {
                    stringBuilder.AppendLine("<Active></Active>");
                }
                else
                {
                    // A bool prints as True or False, so an active type gives
                    // <Active>True</Active>.
                    stringBuilder.AppendLine("<Active>" + thisItem.Active.Value.ToString() + "</Active>");
                }

                //LastUpdatedOn
                if (!thisItem.LastUpdatedOn.HasValue)
                {
                    stringBuilder.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                }
                else
                {
                    // Dates use the same 12-hour layout as the note XML, so a time of 09:30:00 is
                    // written as 09:30:00 AM after the date.
                    stringBuilder.AppendLine("<LastUpdatedOn>" + thisItem.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }

                //LastUpdatedBy
                stringBuilder.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(thisItem.LastUpdatedBy) + "</LastUpdatedBy>");

                //CreatedOn
                if (!thisItem.CreatedOn.HasValue)
                {
                    stringBuilder.AppendLine("<CreatedOn></CreatedOn>");
                }
                else
                {
                    stringBuilder.AppendLine("<CreatedOn>" + thisItem.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                }

                //CreatedBy
                stringBuilder.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(thisItem.CreatedBy) + "</CreatedBy>");

                //DivisionID
                if (thisItem.DivisionID == null)
                {
                    stringBuilder.AppendLine("<DivisionID></DivisionID>");
                }
                else
                {
                    // A DivisionID of 7 is written as <DivisionID>7</DivisionID>; a null one takes
                    // the branch above.
                    stringBuilder.AppendLine("<DivisionID>" + thisItem.DivisionID.Value.ToString() + "</DivisionID>");
                }

                //Flags
                if (thisItem.Flags == null)
                {
                    stringBuilder.AppendLine("<Flags></Flags>");
                }
                else
                {
                    stringBuilder.AppendLine("<Flags>" + thisItem.Flags.Value.ToString() + "</Flags>");
                }

                //ActionRequired
                if (String.IsNullOrEmpty(thisItem.ActionRequired))
                {
                    stringBuilder.AppendLine("<ActionRequired></ActionRequired>");
                }
                else
                {
                    // This field is escaped like the other text fields.
                    stringBuilder.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(thisItem.ActionRequired) + "</ActionRequired>");
                }

                stringBuilder.AppendLine("</SampleType>");
            }
            stringBuilder.AppendLine("</SampleTypes>");

            // The returned list comes from the repository, not from the items passed in.
            return repository.ProcessManySampleTypeXML(stringBuilder.ToString());
        }

        public List<SampleType> Search(WCFSearchParameter domainObject)
		{
			// SearchObjects[0] must be null or a boxed bool, or the cast throws; null leaves the
			// active flag unset.
			bool? dbActive = (bool?)domainObject.SearchObjects[0];

			// The int positions follow the caller's layout: [2] holds the active operator, [3] and
			// [4] the name and description operators, [5] the division and [6] the flags operator;
			// SearchStrings holds name, description and flags in that order.
			int? SampleTypeID = domainObject.SearchInts[0];
			int? LocationID = domainObject.SearchInts[1];
			int? SampleTypeNameOp = domainObject.SearchInts[3];
			int? SampleTypeDescriptionOp = domainObject.SearchInts[4];
			int? ActiveOp = domainObject.SearchInts[2];
			int? DivisionID = domainObject.SearchInts[5];
			int? FlagsOp = domainObject.SearchInts[6];

			string SampleTypeName = domainObject.SearchStrings[0];
			string SampleTypeDescription = domainObject.SearchStrings[1];
			string Flags = domainObject.SearchStrings[2];


			// Name and description are combined with their operators; ActiveOp is narrowed to
			// short, and the flags operator and flags text go through unchanged.
			return repository.GetSampleTypeSearch(SampleTypeID, LocationID, SearchHelper.StringOp(SampleTypeNameOp, SampleTypeName),
				SearchHelper.StringOp(SampleTypeDescriptionOp, SampleTypeDescription), dbActive, (short?)ActiveOp, DivisionID, FlagsOp, Flags);
		}
	}
}
