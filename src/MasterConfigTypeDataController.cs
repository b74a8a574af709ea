/*
 * Gives the service layer create, read, update, delete and search access to MasterConfigType
 * records by forwarding every call to one MasterConfigTypeRepository held in a static field. The
 * single-record methods make one repository call each. The list methods loop over their input and
 * repeat the matching single-record call per item, in list order. ProcessManyMasterConfigTypeXML
 * instead packs the whole list into one XML string for a single repository call. Search unpacks
 * fixed positions of a WCFSearchParameter into the repository's search arguments.
 */
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class MasterConfigTypeDataController : IDALDataController<MasterConfigType>
    {
        /// <summary>
        /// Static, so every controller instance shares this one repository object; the static
        /// constructor assigns it once, before the type is first used.
        /// </summary>
        static MasterConfigTypeRepository repository;

        static MasterConfigTypeDataController()
        {
            // The string argument is handed to the repository unchanged and is the same value the
            // other controllers here pass to their repositories.
            repository = new MasterConfigTypeRepository("Oblavan");
        }

		#region IDALDataController Methods
        public MasterConfigType GetOne(int iD)
        {
            return repository.GetMasterConfigTypeByMasterConfigTypeID(iD);
        }

        /// <summary>
        /// Results come back in the order of the ids, with one repository lookup per id. A repeated
        /// id is looked up and added again, an empty list gives an empty result, and whatever the
        /// lookup returns for an id is added as it is.
        /// </summary>
        public List<MasterConfigType> GetMany(List<int> iD)
        {
            // A null list fails here with a general System.Exception carrying this message, before
            // any lookup runs.
            if (iD == null) throw new System.Exception("You must supply an id for MasterConfigType.GetMany.");
            List<MasterConfigType> rv = new List<MasterConfigType>();

            foreach (int item in iD)
            {
                rv.Add(repository.GetMasterConfigTypeByMasterConfigTypeID(item));
            }

            return rv;
        }

        public List<MasterConfigType> GetAll()
        {
            return repository.GetAllFromMasterConfigType();
        }

        /// <summary>
        /// Returns the very instance it was given, so whatever Add sets on the object is what the
        /// caller sees.
        /// </summary>
        public MasterConfigType InsertOne(MasterConfigType domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Each item is added and then appended, so the result holds the same instances in input
        /// order. If Add throws, the loop stops and later items are neither added nor returned.
        /// </summary>
        public List<MasterConfigType> InsertMany(List<MasterConfigType> domainObject)
        {
            List<MasterConfigType> rv = new List<MasterConfigType>();
            foreach (MasterConfigType item in domainObject)
            {
                repository.Add(item);
                rv.Add(item);
            }
            return rv;
        }

        public void UpdateOne(MasterConfigType domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Items are saved one at a time in list order; an exception from Save ends the loop, so
        /// later items are not saved.
        /// </summary>
        public void UpdateMany(List<MasterConfigType> domainObject)
        {
            foreach (MasterConfigType item in domainObject)
            {
                repository.Save(item);
            }
        }

        /// <summary>
        /// Only the ID is read from the object; its other fields play no part in the removal.
        /// </summary>
        public void DeleteOne(MasterConfigType domainObject)
        {
            repository.Remove(domainObject.MasterConfigTypeID);
        }

        public void DeleteMany(List<MasterConfigType> domainObject)
        {
            foreach (MasterConfigType item in domainObject)
            {
                repository.Remove(item.MasterConfigTypeID);
            }
        }
		#endregion IDALDataController Methods

		#region Custom Methods
        public List<MasterConfigType> ProcessManyMasterConfigTypeXML(List<MasterConfigType> items)
        {
            // The root opening tag goes into the constructor without a line break, so the first
            // child tag follows it on the same line. An empty list yields just the root element.
            StringBuilder sbxml = new StringBuilder("<MasterConfigTypes>");
            foreach (MasterConfigType item in items)
            {
                sbxml.AppendLine("<MasterConfigType>");
                sbxml.AppendLine(string.Concat("<MasterConfigTypeID>", item.MasterConfigTypeID.ToString(), "</MasterConfigTypeID>"));
                sbxml.AppendLine(string.Concat("<Name>", Global.ReplaceSepciaCharacterXML(item.Name), "</Name>"));
                sbxml.AppendLine(string.Concat("<Description>", Global.ReplaceSepciaCharacterXML(item.Description), "</Description>"));
                // A missing nullable value becomes an empty element rather than being left out, so
                // each record carries the same child elements. A set bool is written as True or
                // False.
                if (!item.Active.HasValue) { sbxml.AppendLine("<Active></Active>"); }
                else sbxml.AppendLine(string.Concat("<Active>", item.Active.Value.ToString(), "</Active>"));
                if (!item.Flags.HasValue) { sbxml.AppendLine("<Flags></Flags>"); }
                else sbxml.AppendLine(string.Concat("<Flags>", item.Flags.Value.ToString(), "</Flags>"));
                sbxml.AppendLine(string.Concat("<CreatedBy>", Global.ReplaceSepciaCharacterXML(item.CreatedBy), "</CreatedBy>"));
                // Dates use the invariant culture and a 12-hour clock with an AM/PM marker, so a
                // time of 14:05:09 is written as 02:05:09 PM, whatever the server's culture.
                if (!item.CreatedOn.HasValue) { sbxml.AppendLine("<CreatedOn></CreatedOn>"); }
                else sbxml.AppendLine(string.Concat("<CreatedOn>", item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture), "</CreatedOn>"));
                sbxml.AppendLine(string.Concat("<LastUpdatedBy>", Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy), "</LastUpdatedBy>"));
                if (!item.LastUpdatedOn.HasValue) { sbxml.AppendLine("<LastUpdatedOn></LastUpdatedOn>"); }
                else sbxml.AppendLine(string.Concat("<LastUpdatedOn>", item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture), "</LastUpdatedOn>"));
                // Like the other text fields, this value is passed through
                // ReplaceSepciaCharacterXML before it is written.
                if (string.IsNullOrEmpty(item.ActionRequired)) sbxml.AppendLine("<ActionRequired></ActionRequired>");
                else sbxml.AppendLine(string.Concat("<ActionRequired>", Global.ReplaceSepciaCharacterXML(item.ActionRequired), "</ActionRequired>"));
                sbxml.AppendLine("</MasterConfigType>");
            }
            sbxml.AppendLine("</MasterConfigTypes>");
            // The whole batch goes to the repository in one call, and the list it returns is what
            // the caller gets.
            return repository.ProcessManyMasterConfigTypeXML(sbxml.ToString());
        }

        public List<MasterConfigType> Search(WCFSearchParameter domainObject)
        {
            // The slots are positional, so the caller must fill SearchObjects, SearchInts and
            // SearchStrings at least up to the indexes read here. A null object slot casts to a
            // null bool?, while a boxed value of another type throws InvalidCastException.
            bool? active = (bool?)domainObject.SearchObjects[0];
            int? masterConfigTypeID = domainObject.SearchInts[0];
            int? masterConfigTypeIDOp = domainObject.SearchInts[1];
            int? nameOp = domainObject.SearchInts[2];
            int? flags = domainObject.SearchInts[3];
            int? flagsOp = domainObject.SearchInts[4];
            string name = domainObject.SearchStrings[0];
            string description = domainObject.SearchStrings[1];
            string nameRaw = domainObject.SearchStrings[2];
            // The name is paired with its operator; description and nameRaw are passed through
            // without one.
            return repository.GetMasterConfigTypeSearch(masterConfigTypeID, masterConfigTypeIDOp, SearchHelper.StringOp(nameOp, name), description, active, flags, flagsOp, nameRaw);
        }
		#endregion Custom Methods
    }
}
