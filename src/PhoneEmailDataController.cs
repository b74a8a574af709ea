/*
 * Exposes PhoneEmail records through the generic data controller interface by forwarding each call
 * to one shared static repository. Reads go by a single ID, by a list of IDs, or for all records.
 * Inserts, updates and deletes hand the supplied items to the repository one at a time, in list
 * order. The search method unpacks positional slots of a WCFSearchParameter into the repository's
 * search arguments. The batch method serializes a list of records into one XML string and passes
 * it to the repository in a single call, returning the repository's result.
 */
using System;
using System.Collections.Generic;
using Global = BraveNor.LIMS.DAL.BusinessLogic.Global;
using System.Linq;
using System.Text;
using System.Globalization;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class PhoneEmailDataController : IDALDataController<PhoneEmail>
    {
        /// <summary>
        /// Static, so it is set once by the static constructor before any member runs; every method
        /// of every instance goes through this one object, and any state it holds is shared across
        /// them.
        /// </summary>
        static PhoneEmailRepository repository;

        /// <summary>
        /// The static constructor runs once per AppDomain, so one PhoneEmailRepository built with
        /// "Oblavan" is shared by all instances.
        /// </summary>
        static PhoneEmailDataController()
        {
            repository = new PhoneEmailRepository("Oblavan");
        }

        #region IDALController Members

        /// <summary>
        /// returns single item of PhoneEmail
        /// </summary>
        /// <param name="iD">PhoneEmail ID</param>
        /// <returns></returns>
        public PhoneEmail GetOne(int iD)
        {
            // Returns whatever the repository yields for the ID; nothing here checks for a missing
            // record.
            return repository.GetPhoneEmailByPhoneEmailID(iD);
        }

        /// <summary>
        /// returns a list of PhoneEmail objects based on a list of ids
        /// </summary>
        /// <param name="iD">array of ids</param>
        /// <returns></returns>
        public List<PhoneEmail> GetMany(List<int> iD)
        {
            // A null list throws a plain Exception rather than being treated as empty; an empty
            // list passes and yields an empty result.
            if (iD == null) throw new Exception("You must supply an id for PhoneEmail.GetMany.");

            List<PhoneEmail> results = new List<PhoneEmail>();
            // One repository call per ID, in input order, and every returned value is added, so
            // the result lines up index by index with the input; duplicate IDs such as [5, 5] make
            // two calls and give two entries.
            for (int i = 0; i < iD.Count; i++)
            {
                results.Add(repository.GetPhoneEmailByPhoneEmailID(iD[i]));
            }

            return results;

        }
        /// <summary>
        /// Get All PhoneEmail.
        /// </summary>
        /// <returns></returns>
        public List<PhoneEmail> GetAll()
        {
            return repository.GetAllFromPhoneEmail();
        }

        /// <summary>
        /// inserts one PhoneEmail.
        /// </summary>
        /// <param name="domainObject">object to save</param>
        /// <returns></returns>
        public PhoneEmail InsertOne(PhoneEmail domainObject)
        {
            // Returns the caller's own object after Add, not a fresh copy loaded from the
            // repository.
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// inserts many PhoneEmail objects.
        /// </summary>
        /// <param name="domainObject">list of objects to save</param>
        /// <returns></returns>
        public List<PhoneEmail> InsertMany(List<PhoneEmail> domainObject)
        {
            List<PhoneEmail> results = new List<PhoneEmail>();
            // Items are added one at a time, each in its own call, so an exception part way
            // through leaves the earlier items added and nothing is returned; a null list throws
            // on the foreach.
            foreach (PhoneEmail item in domainObject)
            {
                repository.Add(item);
                results.Add(item);
            }
            return results;
        }

        /// <summary>
        /// updates one PhoneEmail
        /// </summary>
        /// <param name="domainObject">object to update</param>
        public void UpdateOne(PhoneEmail domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// updates many PhoneEmail
        /// </summary>
        /// <param name="domainObject">list of objects to update</param>
        public void UpdateMany(List<PhoneEmail> domainObject)
        {
            // Each item is saved separately in list order; an exception stops the loop with the
            // earlier saves already made.
            foreach (PhoneEmail item in domainObject)
            {
                repository.Save(item);
            }
        }

        /// <summary>
        /// deletes one PhoneEmail
        /// </summary>
        /// <param name="domainObject">object to delete</param>
        public void DeleteOne(PhoneEmail domainObject)
        {
            // Only the ID is passed to Remove; the object's other fields are not used.
            repository.Remove(domainObject.PhoneEmailID);
        }

        /// <summary>
        /// deletes many PhoneEmail
        /// </summary>
        /// <param name="domainObject">list of PhoneEmails to delete</param>
        public void DeleteMany(List<PhoneEmail> domainObject)
        {
            foreach (PhoneEmail item in domainObject)
            {
                repository.Remove(item.PhoneEmailID);
            }
        }

        #endregion

        /// <summary>
        /// Search from GetPhoneEmailSearch
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public List<PhoneEmail> PhoneEmailSearch(WCFSearchParameter domainObject)
        {
            // The slots are positional: SearchObjects[0] must hold a bool or null for the cast to
            // succeed, and SearchInts needs at least eight entries and SearchStrings at least
            // three, or indexing throws.
            bool? pgIsActive = (bool?)domainObject.SearchObjects[0];
            int? pgPhoneEmailID = domainObject.SearchInts[0];
            int? pgPhoneEmailIDOP = domainObject.SearchInts[1];
            int? pgPhoneEmailTypeID = domainObject.SearchInts[2];
            int? pgPhoneEmailTypeIDOP = domainObject.SearchInts[3];
            int? pgLastUpdatedOn = domainObject.SearchInts[4];
            int? pgLastUpdatedOnOP = domainObject.SearchInts[5];
            int? pgLocationID = domainObject.SearchInts[6];
            int? pgLocationIDOP = domainObject.SearchInts[7];
            string pgPhoneEmailName = domainObject.SearchStrings[0];
            string pgPhoneEmailNameOP = domainObject.SearchStrings[1];
            string pgExtension = domainObject.SearchStrings[2];

            // Some values pass straight through while others are first combined by
            // SearchHelper.StringOp; the argument order must match the repository's
            // GetPhoneEmailSearch parameters, since several are int? and would still compile if
            // swapped.
            return repository.GetPhoneEmailSearch(
                pgIsActive,
                pgPhoneEmailID,
                pgPhoneEmailIDOP,
                SearchHelper.StringOp(pgPhoneEmailTypeID, pgPhoneEmailName),
                SearchHelper.StringOp(pgPhoneEmailTypeIDOP, pgPhoneEmailNameOP),
                pgLastUpdatedOn,
                pgLastUpdatedOnOP,
                pgExtension,
                pgLocationID,
                pgLocationIDOP);
        }

        /// <summary>
        /// This method is used to save the multiple PhoneEmailItems.
        /// </summary>
        /// <returns>PhoneEmail</returns>
        public List<PhoneEmail> ProcessManyPhoneEmailXML(List<PhoneEmail> items)
        {
            // The root element opens without a line break; each later element goes on its own line
            // through AppendLine.
            StringBuilder sbPhoneEmailXML = new StringBuilder("<PhoneEmails>");
            foreach (PhoneEmail item in items)
            {
                sbPhoneEmailXML.AppendLine("<PhoneEmail>");
                sbPhoneEmailXML.AppendLine("<PhoneEmailID>" + item.PhoneEmailID.ToString() + "</PhoneEmailID>");
                // Free-text fields pass through Global.ReplaceSepciaCharacterXML before going
                // between tags, while numeric IDs are written with ToString as they are.
                sbPhoneEmailXML.AppendLine("<PhoneEmailName>" + Global.ReplaceSepciaCharacterXML(item.PhoneEmailName) + "</PhoneEmailName>");
                sbPhoneEmailXML.AppendLine("<PhoneEmailTypeID>" + item.PhoneEmailTypeID.ToString() + "</PhoneEmailTypeID>");
                sbPhoneEmailXML.AppendLine("<Extension>" + Global.ReplaceSepciaCharacterXML(item.Extension) + "</Extension>");
                // A null nullable field becomes an empty element rather than being left out, so
                // every PhoneEmail element carries the same set of child tags.
                if (item.Flags == null)
                {
                    sbPhoneEmailXML.AppendLine("<Flags></Flags>");
                }
                else
                {
                    sbPhoneEmailXML.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>");
                }

                if (item.Active == null)
                {
                    sbPhoneEmailXML.AppendLine("<Active></Active>");
                }
                else
                {
                    sbPhoneEmailXML.AppendLine("<Active>" + item.Active.Value.ToString() + "</Active>");
                }

                if (item.LastUpdatedOn == null)
                {
                    sbPhoneEmailXML.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                }
                else
                {
                    // This format uses the invariant culture's full month name and a 12-hour clock
                    // with an AM/PM designator.
                    sbPhoneEmailXML.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("dd/MMMM/yyyy hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }
                sbPhoneEmailXML.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");

                if (item.CreatedOn == null)
                {
                    sbPhoneEmailXML.AppendLine("<CreatedOn></CreatedOn>");
                }
                else
                {
                    // CreatedOn uses the same invariant format string as LastUpdatedOn, so both
                    // fields are written alike whatever the thread's culture.
                    sbPhoneEmailXML.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("dd/MMMM/yyyy hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                }
                sbPhoneEmailXML.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                sbPhoneEmailXML.AppendLine("<LocationID>" + item.LocationID.ToString() + "</LocationID>");
                // Unlike the other text fields, ActionRequired is checked with IsNullOrEmpty
                // first, so both null and an empty string give an empty element.
                if (string.IsNullOrEmpty(item.ActionRequired))
                {
                    sbPhoneEmailXML.AppendLine("<ActionRequired></ActionRequired>");
                }
                else
                {
                    sbPhoneEmailXML.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                }
                sbPhoneEmailXML.AppendLine("</PhoneEmail>");
            }
            sbPhoneEmailXML.AppendLine("</PhoneEmails>");

            // The whole batch goes to the repository as one string in one call, and the list the
            // repository returns is what this method returns, not the input items.
            return repository.ProcessManyPhoneEmailXML(sbPhoneEmailXML.ToString());
        }
    }
}
