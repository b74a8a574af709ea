/*
 * Provides create, read, update, delete, search and batch XML operations for ReportEventOrder
 * records by forwarding each call to one shared ReportEventOrderRepository. List-based methods
 * loop over their input and make one repository call per element, so results keep the input order,
 * and a failure part way leaves earlier elements already passed on. ProcessManyReportEventOrderXML
 * serialises a whole list into a single XML document and hands it to the repository in one call.
 * Search unpacks positional values from a WCFSearchParameter into the repository's search
 * arguments. The static repository is the only state, and it exists before any instance method can
 * run.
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
    /// Instances carry no fields of their own, so any number of them act on the same repository.
    /// </summary>
    public class ReportEventOrderDataController : IDALDataController<ReportEventOrder>
    {
        #region Attributes

        /// <summary>
        /// Used by every method of this class and assigned only in the static constructor. If that
        /// constructor throws, any later use of the type fails with TypeInitializationException.
        /// </summary>
        static ReportEventOrderRepository repository = null;

        #endregion

        #region Constructor

        /// <summary>
        /// The static constructor runs once per AppDomain, so every instance and every thread
        /// shares the same repository built with the "Oblavan" argument.
        /// </summary>
        static ReportEventOrderDataController()
        {
            repository = new ReportEventOrderRepository("Oblavan");
        }

        #endregion

        #region GetOne

        /// <summary>
        /// Returns whatever the repository yields for this ReportEventOrderID, with no checks here.
        /// </summary>
        public ReportEventOrder GetOne(int ID)
        {
            return repository.GetReportEventOrderByReportEventOrderID(ID);
        }

        #endregion

        #region GetMany

        /// <summary>
        /// Uses the same lookup as GetOne for each id in turn, so the result has one entry per
        /// input id in the same order, duplicates included; e.g. [7, 3, 7] gives three entries. A
        /// null list throws, and an empty list returns an empty list.
        /// </summary>
        public List<ReportEventOrder> GetMany(List<int> ID)
        {
            if (ID == null)
                throw new Exception("You must supply an id for ReportEventOrder.GetMany.");

            List<ReportEventOrder> reporteventorderList = new List<ReportEventOrder>();
            foreach (int item in ID)
            {
                reporteventorderList.Add(repository.GetReportEventOrderByReportEventOrderID(item));
            }
            return reporteventorderList;
        }
        #endregion

        #region GetManyByIDs
        /// <summary>
        /// Use Enum ReportEventOrderGetMany for FieldName
        /// For Batch- "ReportBatchEventID"
        /// For Event- "ReportEventID"
        /// For Batch Event Item- "ReportEventItemID"
        /// </summary>
        public List<ReportEventOrder> GetManyByIDs(string strXMLIDs, ReportEventOrderGetMany FieldName)
        {
            // Null or empty input throws before the repository is reached. The enum value is
            // passed on as its member name from ToString, not as its numeric value.
            if (String.IsNullOrEmpty(strXMLIDs))
                throw new Exception("You must supply an XML containing job ids for JobToProduct.GetManyByIDS.");

            return repository.GetManyReportEventOrderByIDs(strXMLIDs, FieldName.ToString());
        }
        #endregion

        #region GetAll

        public List<ReportEventOrder> GetAll()
        {
            return repository.GetAllFromReportEventOrder();
        }
        #endregion

        #region InsertOne

        /// <summary>
        /// Returns the same reference that was passed in, so the caller sees the object in whatever
        /// state Add leaves it.
        /// </summary>
        public ReportEventOrder InsertOne(ReportEventOrder domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        #endregion

        #region InsertMany

        /// <summary>
        /// Adds items one at a time and collects the same references in a new list. If one Add
        /// throws, the items before it have already been passed to the repository and nothing is
        /// returned. A null list throws from the foreach.
        /// </summary>
        public List<ReportEventOrder> InsertMany(List<ReportEventOrder> domainObject)
        {
            List<ReportEventOrder> values = new List<ReportEventOrder>();
            foreach (ReportEventOrder item in domainObject)
            {
                repository.Add(item);
                values.Add(item);
            }
            return values;
        }
        #endregion

        #region UpdateOne

        public void UpdateOne(ReportEventOrder domainObject)
        {
            repository.Save(domainObject);
        }
        #endregion

        #region UpdateMany

        /// <summary>
        /// Saves items one by one in list order; an exception stops the loop with earlier items
        /// already saved.
        /// </summary>
        public void UpdateMany(List<ReportEventOrder> domainObject)
        {
            foreach (ReportEventOrder item in domainObject)
            {
                repository.Save(item);
            }
        }
        #endregion

        #region DeleteOne

        /// <summary>
        /// Only ReportEventOrderID is read from the object; no other field plays a part in the
        /// removal.
        /// </summary>
        public void DeleteOne(ReportEventOrder domainObject)
        {
            repository.Remove(domainObject.ReportEventOrderID);
        }
        #endregion

        #region DeleteMany

        /// <summary>
        /// Removes by id in list order; an exception part way leaves earlier ids already removed.
        /// </summary>
        public void DeleteMany(List<ReportEventOrder> domainObject)
        {
            foreach (ReportEventOrder item in domainObject)
            {
                repository.Remove(item.ReportEventOrderID);
            }
        }
        #endregion
        /// <summary>
        /// Serialises every item into one XML document with a fixed element order, sends it to the
        /// repository in a single call and returns the repository's list. Nullable numbers without
        /// a value become empty elements, e.g. an item with no ItemOrder yields
        /// &lt;ItemOrder&gt;&lt;/ItemOrder&gt;.
        /// </summary>
        public List<ReportEventOrder> ProcessManyReportEventOrderXML(List<ReportEventOrder> items)
        {
            // The root tag is the builder's initial text, so no line break follows it. An empty
            // list yields just <ReportEventOrders></ReportEventOrders> followed by a line break.
            StringBuilder xmlbuilder = new StringBuilder("<ReportEventOrders>");

            foreach (ReportEventOrder item in items)
            {
                xmlbuilder.AppendLine("<ReportEventOrder>");
                // These four ids are written exactly as ToString gives them, with no HasValue
                // check.
                xmlbuilder.AppendLine("<ReportEventOrderID>" + item.ReportEventOrderID.ToString() + "</ReportEventOrderID>");
                xmlbuilder.AppendLine("<ReportEventItemID>" + item.ReportEventItemID.ToString() + "</ReportEventItemID>");
                xmlbuilder.AppendLine("<ReportEventID>" + item.ReportEventID.ToString() + "</ReportEventID>");
                xmlbuilder.AppendLine("<ReportBatchEventID>" + item.ReportBatchEventID.ToString() + "</ReportBatchEventID>");
                if (!item.ItemOrder.HasValue)
                {
                    xmlbuilder.AppendLine("<ItemOrder></ItemOrder>");
                }
                else
                {
                    xmlbuilder.AppendLine("<ItemOrder>" + item.ItemOrder.Value.ToString() + "</ItemOrder>");
                }
                // The document is built by plain string concatenation, so text values go through
                // Global.ReplaceSepciaCharacterXML before they are embedded.
                xmlbuilder.AppendLine("<BelongsTo>" + Global.ReplaceSepciaCharacterXML(item.BelongsTo) + "</BelongsTo>");
                if (!item.RecordID.HasValue)
                {
                    xmlbuilder.AppendLine("<RecordID></RecordID>");
                }
                else
                {
                    xmlbuilder.AppendLine("<RecordID>" + item.RecordID.Value.ToString() + "</RecordID>");
                }
                xmlbuilder.AppendLine("<SchemeName>" + Global.ReplaceSepciaCharacterXML(item.SchemeName) + "</SchemeName>");
                xmlbuilder.AppendLine("<DigestCode>" + Global.ReplaceSepciaCharacterXML(item.DigestCode) + "</DigestCode>");
                xmlbuilder.AppendLine("<ElementSymbol>" + Global.ReplaceSepciaCharacterXML(item.ElementSymbol) + "</ElementSymbol>");
                if (!item.Flags.HasValue)
                {
                    xmlbuilder.AppendLine("<Flags></Flags>");
                }
                else
                {
                    xmlbuilder.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>");
                }
                xmlbuilder.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                if (!item.CreatedOn.HasValue)
                {
                    xmlbuilder.AppendLine("<CreatedOn></CreatedOn>");
                }
                else
                {
                    // This uses a 12-hour clock with an AM/PM marker and the invariant culture, e.g.
                    // 14:05:09 on 2 March 2020 is written as "2020-03-02 02:05:09 PM". Whatever
                    // reads this must parse the same pattern.
                    xmlbuilder.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                }
                xmlbuilder.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                if (!item.LastUpdatedOn.HasValue)
                {
                    xmlbuilder.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                }
                else
                {
                    // Uses the same 12-hour pattern as CreatedOn, so both timestamps must be
                    // parsed the same way.
                    xmlbuilder.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }
                // ActionRequired also goes through ReplaceSepciaCharacterXML when it has text.
                if (String.IsNullOrEmpty(item.ActionRequired))
                {
                    xmlbuilder.AppendLine("<ActionRequired></ActionRequired>");
                }
                else
                {
                    xmlbuilder.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                }
                xmlbuilder.AppendLine("</ReportEventOrder>");
            }

            xmlbuilder.AppendLine("</ReportEventOrders>");

            return repository.ProcessManyReportEventOrderXML(xmlbuilder.ToString());
        }

        /// <summary>
        /// Reads filters from fixed positions: SearchInts 0 to 8, SearchStrings 0 and 1, and
        /// SearchBigInts 0. Any shorter collection makes the indexing throw before the repository
        /// is called.
        /// </summary>
        public List<ReportEventOrder> Search(WCFSearchParameter domainObject)
        {

            int? ReportEventOrderID = domainObject.SearchInts[0];
            int? ReportEventItemID = domainObject.SearchInts[1];
            int? ReportEventID = domainObject.SearchInts[2];
            int? ReportBatchEventID = domainObject.SearchInts[3];
            int? ItemOrder = domainObject.SearchInts[4];
            int? Flags = domainObject.SearchInts[5];
            int? CreatedBy = domainObject.SearchInts[6];
            int? LastUpdatedBy = domainObject.SearchInts[7];
            int? ActionRequired = domainObject.SearchInts[8];
            string BelongsTo = domainObject.SearchStrings[0];
            string SchemeName = domainObject.SearchStrings[1];
            long? DigestCode = domainObject.SearchBigInts[0];

            // Arguments are positional, so their order must match the repository's parameter list,
            // which differs from the order they are read in. ItemOrder is narrowed to short, so
            // values outside -32768 to 32767 do not arrive unchanged. CreatedBy and BelongsTo go
            // through SearchHelper.StringOp together, and its result fills one argument.
            return repository.GetReportEventOrderSearch(ReportEventOrderID,
                                                      ReportEventItemID,
                                                      ReportEventID,
                                                      ReportBatchEventID,
                                                      ItemOrder.HasValue ? (short)ItemOrder : null,
                                                      SearchHelper.StringOp(CreatedBy, BelongsTo),
                                                      DigestCode,
                                                      Flags,
                                                      LastUpdatedBy,
                                                      ActionRequired, 
													  SchemeName);
        }
    }
}
