/*
 * Connects callers to a ControlLimitRepository for ControlLimit records. Single-item and list
 * create, read, update and delete calls go straight to the repository, one item per repository
 * call. A bulk path serializes a whole list into one XML string for a single repository call.
 * Search unpacks a positional WCFSearchParameter into the repository's search arguments. One
 * static repository, built by the static constructor, serves every instance and method, so
 * instances carry no state of their own.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Records are addressed by long keys through this interface, and ControlLimitID is the key
    /// handed to Remove when deleting.
    /// </summary>
    public class ControlLimitDataController : IDALDataBigIntController<ControlLimit>
    {
        #region Property Members
        /// <summary>
        /// Shared by every instance of the controller; it is assigned once by the static
        /// constructor, which runs before any member of this class is first used.
        /// </summary>
        private static ControlLimitRepository repository;
        #endregion

        #region Business Methods
        /// <summary>
        /// Sends the whole list in one repository call and returns the list the repository
        /// produces, not the input list. An empty list yields only the root's opening and closing
        /// tags; a null list throws at the foreach.
        /// </summary>
        public List<ControlLimit> ProcessManyControlLimitXML(List<ControlLimit> items)
        {
            StringBuilder xmlBuilder = new StringBuilder(@"<ControlLimits>");
            foreach (var item in items)
            {
                xmlBuilder.AppendLine(@"<ControlLimit>");
                xmlBuilder.AppendLine(@"<ControlLimitID>" + item.ControlLimitID.ToString() + "</ControlLimitID>");
                // A missing nullable number, flag or timestamp is written as an empty element, so
                // each ControlLimit element normally keeps the same set of children.
                if (!item.ControlLimitSetID.HasValue)
                    xmlBuilder.AppendLine(@"<ControlLimitSetID></ControlLimitSetID>");
                else
                    xmlBuilder.AppendLine(@"<ControlLimitSetID>" + item.ControlLimitSetID.Value.ToString() + "</ControlLimitSetID>");
                // Only text fields are run through Global.ReplaceSepciaCharacterXML; numbers,
                // booleans and timestamps are written as formatted, with no further processing.
                xmlBuilder.AppendLine(@"<Name>" + Global.ReplaceSepciaCharacterXML(item.Name) + "</Name>");
                if (!item.LimitTypeID.HasValue)
                    xmlBuilder.AppendLine(@"<LimitTypeID></LimitTypeID>");
                else
                    xmlBuilder.AppendLine(@"<LimitTypeID>" + item.LimitTypeID.Value.ToString() + "</LimitTypeID>");
                // Unlike the other nullable fields, a null Value writes no element at all instead
                // of an empty one, so the consumer must accept its absence.
                if (item.Value.HasValue)
                {
                    // Decimal ToString uses the invariant culture, so the decimal separator
                    // does not depend on the thread's culture settings.
                    xmlBuilder.AppendLine(@"<Value>" + item.Value.Value.ToString(CultureInfo.InvariantCulture) + "</Value>");
                }
                // bool.ToString writes True or False, so that is the text the repository receives
                // here.
                if (!item.Active.HasValue)
                    xmlBuilder.AppendLine(@"<Active></Active>");
                else
                    xmlBuilder.AppendLine(@"<Active>" + item.Active.Value.ToString() + "</Active>");
                if (!item.Flags.HasValue)
                    xmlBuilder.AppendLine(@"<Flags></Flags>");
                else
                    xmlBuilder.AppendLine(@"<Flags>" + item.Flags.Value.ToString() + "</Flags>");
                // The pattern uses a 12-hour clock with an AM/PM designator, so under the
                // invariant culture 14:05:09 is written as 02:05:09 PM; the tt part is what
                // separates afternoon times from morning ones.
                if (!item.CreatedOn.HasValue)
                    xmlBuilder.AppendLine(@"<CreatedOn></CreatedOn>");
                else
                    xmlBuilder.AppendLine(@"<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                xmlBuilder.AppendLine(@"<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                if (!item.LastUpdatedOn.HasValue)
                    xmlBuilder.AppendLine(@"<LastUpdatedOn></LastUpdatedOn>");
                else
                    xmlBuilder.AppendLine(@"<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                xmlBuilder.AppendLine(@"<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                // ActionRequired passes through
                // Global.ReplaceSepciaCharacterXML like the other text fields.
                if (string.IsNullOrEmpty(item.ActionRequired))
                    xmlBuilder.AppendLine(@"<ActionRequired></ActionRequired>");
                else
                    xmlBuilder.AppendLine(@"<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                xmlBuilder.AppendLine(@"</ControlLimit>");
            }
            xmlBuilder.AppendLine(@"</ControlLimits>");
            return repository.ProcessManyControlLimitXML(xmlBuilder.ToString());
        }

        #endregion

        #region Constructors
        /// <summary>
        /// Runs once, before the class is first used, and creates the repository with a fixed
        /// string argument. If that constructor throws, the type fails to initialize and every
        /// later use of this class throws TypeInitializationException.
        /// </summary>
        static ControlLimitDataController()
        {
            repository = new ControlLimitRepository("Oblavan");
        }
        #endregion

        #region BigInt
        /// <summary>
        /// Passes the key straight through; what comes back for an unknown key is decided by the
        /// repository.
        /// </summary>
        public ControlLimit GetOne(long iD)
        {
            return repository.GetControlLimitByControlLimitID(iD);
        }

        /// <summary>
        /// Makes one repository lookup per id, in list order, so the result has one entry per input
        /// id, duplicates included. An empty list returns an empty list without touching the
        /// repository.
        /// </summary>
        public List<ControlLimit> GetMany(List<long> iD)
        {
            // Only a null list is rejected here, and it is rejected with a plain Exception.
            if (iD == null)
            {
                throw new Exception("You must supply an id for ControlLimit.GetMany.");
            }
            else
            {
                List<ControlLimit> results = new List<ControlLimit>();
                foreach (var item in iD)
                {
                    results.Add(repository.GetControlLimitByControlLimitID(item));
                }
                return results;
            }
        }

        public List<ControlLimit> GetAll()
        {
            return repository.GetAllFromControlLimit();
        }

        /// <summary>
        /// Returns the same instance it was given, not a copy.
        /// </summary>
        public ControlLimit InsertOne(ControlLimit domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Items are added one at a time with no batching. If Add throws partway through, the
        /// earlier items have already reached the repository and no list is returned.
        /// </summary>
        public List<ControlLimit> InsertMany(List<ControlLimit> domainObject)
        {
            List<ControlLimit> results = new List<ControlLimit>();
            foreach (var item in domainObject)
            {
                repository.Add(item);
                results.Add(item);
            }
            return results;
        }

        public void UpdateOne(ControlLimit domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Save is called once per item; a failure ends the loop with the earlier items already
        /// saved.
        /// </summary>
        public void UpdateMany(List<ControlLimit> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Save(item);
            }
        }

        /// <summary>
        /// Only ControlLimitID is read; the rest of the object plays no part in the delete.
        /// </summary>
        public void DeleteOne(ControlLimit domainObject)
        {
            repository.Remove(domainObject.ControlLimitID);
        }

        public void DeleteMany(List<ControlLimit> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Remove(item.ControlLimitID);
            }
        }
        #endregion

        #region Search

        /// <summary>
        /// The four collections are read by position, so the caller must pack values in exactly the
        /// order given in the comments below. A collection with too few entries makes the index
        /// lookup throw.
        /// </summary>
        public List<ControlLimit> Search(WCFSearchParameter domainObject)
        {
            //searchObject = { Value, Active };
            decimal? Value = (decimal?)domainObject.SearchObjects[0];
            bool? Active = (bool?)domainObject.SearchObjects[1];
            //searchInt = { ControlLimitSetID, LimitTypeID, Name_op, Flags, CreatedBy_op };
            int? ControlLimitSetID = domainObject.SearchInts[0];
            int? LimitTypeID = domainObject.SearchInts[1];
            int? Name_op = domainObject.SearchInts[2];
            int? Flags = domainObject.SearchInts[3];
            int? CreatedBy_op = domainObject.SearchInts[4];
            //searchString = { Name, CreatedBy };
            string Name = domainObject.SearchStrings[0];
            string CreatedBy = domainObject.SearchStrings[1];
            //searchBigInt = { beginPK, endPK };
            long? beginPK = domainObject.SearchBigInts[0];
            long? endPK = domainObject.SearchBigInts[1];

            // SearchHelper.StringOp merges Name and its operator code into one argument, while
            // CreatedBy_op and CreatedBy are passed separately. The filters follow the
            // repository's parameter order, not the order in which they were read.
            return repository.GetControlLimitSearch(beginPK,
            endPK,
            SearchHelper.StringOp(Name_op, Name),
            ControlLimitSetID,
            Value,
            Active,
            LimitTypeID,
            Flags,
            CreatedBy_op,
            CreatedBy);
        }

        #endregion
    }
}
