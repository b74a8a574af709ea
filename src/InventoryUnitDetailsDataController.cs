/*
 * Exposes InventoryUnitDetails records through the IDALDataController contract, forwarding each
 * call to one InventoryUnitDetailsRepository built in the static constructor and shared by all
 * instances. The list variants repeat the single-record repository calls in input order.
 * ProcessManyInventoryUnitDetailsXML turns a batch into one XML string for a single repository
 * call and returns the list it produces. Search reads a WCFSearchParameter by fixed slot positions
 * and reorders the values into the repository's search arguments.
 */
using System.Text;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class InventoryUnitDetailsDataController : IDALDataController<BraveNor.LIMS.DAL.BusinessEntities.InventoryUnitDetails>
    {
        /// <summary>
        /// One static repository, shared across every instance and thread of this controller.
        /// </summary>
        private static BraveNor.LIMS.DAL.DataAccess.InventoryUnitDetailsRepository repository;
        /// <summary>
        /// Runs once before first use; an exception here surfaces as TypeInitializationException on
        /// this and every later use of the class.
        /// </summary>
        static InventoryUnitDetailsDataController()
        {
            repository = new BraveNor.LIMS.DAL.DataAccess.InventoryUnitDetailsRepository("Oblavan");
        }
        public BraveNor.LIMS.DAL.BusinessEntities.InventoryUnitDetails GetOne(int iD)
        {
            return repository.GetInventoryUnitDetailsByInventoryUnitDetailsID(iD);
        }
        /// <summary>
        /// Rejects a null list with a general Exception. An empty list yields an empty result, and
        /// each ID is looked up separately, so results keep the input order and duplicates.
        /// </summary>
        public System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.InventoryUnitDetails> GetMany(System.Collections.Generic.List<int> iD)
        {
            if (iD == null)
            {
                throw new System.Exception("You must supply an id for InventoryUnitDetails.GetMany.");
            }
            System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.InventoryUnitDetails> ret = new System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.InventoryUnitDetails>();
            foreach (int id in iD)
                ret.Add(repository.GetInventoryUnitDetailsByInventoryUnitDetailsID(id));
            return ret;
        }
        public System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.InventoryUnitDetails> GetAll()
        {
            return repository.GetAllFromInventoryUnitDetails();
        }
        /// <summary>
        /// Returns the caller's own instance after repository.Add, so whatever Add sets on it stays
        /// visible.
        /// </summary>
        public BraveNor.LIMS.DAL.BusinessEntities.InventoryUnitDetails InsertOne(BraveNor.LIMS.DAL.BusinessEntities.InventoryUnitDetails domainObject)
        {
            repository.Add(domainObject);

            return domainObject;
        }
        /// <summary>
        /// Adds items in order and returns the same instances. If an Add throws, the items before
        /// it are already in the repository and no list is returned.
        /// </summary>
        public System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.InventoryUnitDetails> InsertMany(System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.InventoryUnitDetails> domainObject)
        {
            System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.InventoryUnitDetails> objs = new System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.InventoryUnitDetails>();
            foreach (BraveNor.LIMS.DAL.BusinessEntities.InventoryUnitDetails d in domainObject)
            {
                repository.Add(d);
                objs.Add(d);
            }

            return objs;
        }
        public void UpdateOne(BraveNor.LIMS.DAL.BusinessEntities.InventoryUnitDetails domainObject)
        {
            repository.Save(domainObject);
        }
        /// <summary>
        /// Saves each item in turn; a failing Save ends the loop with the earlier items already
        /// saved.
        /// </summary>
        public void UpdateMany(System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.InventoryUnitDetails> domainObject)
        {
            foreach (BraveNor.LIMS.DAL.BusinessEntities.InventoryUnitDetails d in domainObject)
            {
                repository.Save(d);
            }
        }
        /// <summary>
        /// Deletion needs only InventoryUnitDetailsID from the object, and a null object throws
        /// NullReferenceException.
        /// </summary>
        public void DeleteOne(BraveNor.LIMS.DAL.BusinessEntities.InventoryUnitDetails domainObject)
        {
            repository.Remove(domainObject.InventoryUnitDetailsID);
        }
        public void DeleteMany(System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.InventoryUnitDetails> domainObject)
        {
            foreach (BraveNor.LIMS.DAL.BusinessEntities.InventoryUnitDetails d in domainObject)
            {
                repository.Remove(d.InventoryUnitDetailsID);
            }
        }
        /// <summary>
        /// Serializes all items into one document, one InventoryUnitDetails element each with the
        /// same children in a fixed order, and passes it to the repository in one call. With an
        /// empty list the text is only
        /// "&lt;InventoryUnitDetailss&gt;&lt;/InventoryUnitDetailss&gt;" plus a newline.
        /// </summary>
        public System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.InventoryUnitDetails> ProcessManyInventoryUnitDetailsXML(System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.InventoryUnitDetails> items)
        {
            // The root tag comes from the constructor seed, so the first item's start tag shares
            // its line.
            System.Text.StringBuilder sb = new System.Text.StringBuilder("<InventoryUnitDetailss>");
            foreach (BraveNor.LIMS.DAL.BusinessEntities.InventoryUnitDetails item in items)
            {
                sb.AppendLine("<InventoryUnitDetails>");
                sb.AppendLine("<InventoryUnitDetailsID>" + item.InventoryUnitDetailsID.ToString() + "</InventoryUnitDetailsID>");
                // The ID fields are written without a value check; only the nullable fields below
                // get empty elements when they have no value.
                sb.AppendLine("<InventoryID>" + item.InventoryID.ToString() + "</InventoryID>");
                if (!item.CreatedOn.HasValue)
                {
                    sb.AppendLine("<CreatedOn></CreatedOn>");
                }
                else {
                    sb.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", System.Globalization.CultureInfo.InvariantCulture) + "</CreatedOn>");
                }
                // Text fields are routed through Global.ReplaceSepciaCharacterXML before being
                // placed between tags.
                sb.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                sb.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                if (!item.LastUpdatedOn.HasValue)
                {
                    sb.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                }
                else {
                    sb.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", System.Globalization.CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }
                if (!item.DateDisposed.HasValue)
                {
                    sb.AppendLine("<DateDisposed></DateDisposed>");
                }
                else {
                    // Dates use a 12-hour clock plus AM/PM in the invariant culture. For example,
                    // 23:15 becomes "11:15:00 PM".
                    sb.AppendLine("<DateDisposed>" + item.DateDisposed.Value.ToString("yyyy-MM-dd hh:mm:ss tt", System.Globalization.CultureInfo.InvariantCulture) + "</DateDisposed>");
                }
                if (!item.DateOpened.HasValue)
                {
                    sb.AppendLine("<DateOpened></DateOpened>");
                }
                else {
                    sb.AppendLine("<DateOpened>" + item.DateOpened.Value.ToString("yyyy-MM-dd hh:mm:ss tt", System.Globalization.CultureInfo.InvariantCulture) + "</DateOpened>");
                }
                sb.AppendLine("<DisposalMethod>" + Global.ReplaceSepciaCharacterXML(item.DisposalMethod) + "</DisposalMethod>");
                // Active is written as its ToString text with no value check.
                sb.AppendLine("<Active>" + item.Active.ToString() + "</Active>");
                if (!item.Flags.HasValue)
                {
                    sb.AppendLine("<Flags></Flags>");
                }
                else {
                    sb.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>");
                }
                // ActionRequired alone is tested with IsNullOrEmpty, so null and "" both give an
                // empty element and the helper never sees empty text.
                if (string.IsNullOrEmpty(item.ActionRequired))
                {
                    sb.AppendLine("<ActionRequired></ActionRequired>");
                }
                else {
                    sb.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                }
                sb.AppendLine("</InventoryUnitDetails>");
            }
            sb.AppendLine("</InventoryUnitDetailss>");

            // The repository's parsed result is returned unchanged.
            return repository.ProcessManyInventoryUnitDetailsXML(sb.ToString());
        }
        /// <summary>
        /// Uses fixed slots: SearchObjects 0, SearchInts 0 to 4, SearchStrings 0 to 1 and
        /// SearchDates 0 to 1. The SearchObjects entry must be null or a boxed bool, or the
        /// unboxing cast throws InvalidCastException.
        /// </summary>
        public System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.InventoryUnitDetails> Search(BraveNor.LIMS.ServiceObjects.WCFSearchParameter domainObject)
        {
            System.Nullable<bool> _Active = (System.Nullable<bool>)domainObject.SearchObjects[0];
            System.Nullable<int> _InventoryUnitDetailsID = domainObject.SearchInts[0];
            System.Nullable<int> _InventoryID = domainObject.SearchInts[1];
            System.Nullable<int> _DisposalMethodOperation = domainObject.SearchInts[2];
            System.Nullable<int> _Flags = domainObject.SearchInts[3];
            System.Nullable<int> _LastUpdatedBy = domainObject.SearchInts[4];
            string _DisposalMethod = domainObject.SearchStrings[0];
            string _ActionRequired = domainObject.SearchStrings[1];
            // The two SearchDates slots carry the lower and upper DateOpened values for the
            // search.
            System.Nullable<System.DateTime> _DateOpenedMin = domainObject.SearchDates[0];
            System.Nullable<System.DateTime> _DateOpenedMax = domainObject.SearchDates[1];
            // Arguments are positional in the repository's order. Only DisposalMethod is combined
            // with its operation code through SearchHelper.StringOp; ActionRequired is passed as
            // given.
            return repository.GetInventoryUnitDetailsSearch(_InventoryUnitDetailsID, _DateOpenedMin, _DateOpenedMax, SearchHelper.StringOp(_DisposalMethodOperation, _DisposalMethod), _Active, _InventoryID, _Flags, _LastUpdatedBy, _ActionRequired);
        }
    }
}
