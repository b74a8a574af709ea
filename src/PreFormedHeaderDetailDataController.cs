/*
 * Provides the same repository-backed create, read, update and delete pattern for
 * PreFormedHeaderDetail records, plus lookups by parent header id, a bulk operation and a
 * positional search. ProcessManyPreFormedHeaderDetailXML serialises a list of details into one XML
 * string, with one PreFormedHeaderDetail element per item. It hands that string to the repository
 * in a single call and returns the list the repository produces. Search unpacks a
 * WCFSearchParameter by fixed index into ints, strings and one date and forwards them in the
 * repository's argument order. All methods share one static repository that the static constructor
 * creates once.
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
    public class PreFormedHeaderDetailDataController : IDALDataController<PreFormedHeaderDetail>
    {
        /// <summary>
        /// A single repository shared by every instance and thread, set once before first use.
        /// </summary>
        private static PreFormedHeaderDetailRepository repository;
        static PreFormedHeaderDetailDataController()
        {
            repository = new PreFormedHeaderDetailRepository("Oblavan");
        }

        public PreFormedHeaderDetail GetOne(int iD)
        {
            return repository.GetPreFormedHeaderDetailByPreFormedHeaderDetailID(iD);
        }

        /// <summary>
        /// Takes a header id and returns a list, in contrast to GetOne, which takes a detail id and
        /// returns one item.
        /// </summary>
        public List<PreFormedHeaderDetail> GetManyByPreformedHeaderID(int iD)
        {
            return repository.GetPreFormedHeaderDetailByPreFormedHeaderID(iD);
        }


        /// <summary>
        /// The id string is passed on unchanged. Unlike
        /// PreFormedHeaderDataController.GetMany(string), there is no null or empty check here, so
        /// such input reaches the repository.
        /// </summary>
        public List<PreFormedHeaderDetail> GetManyByPreformedHeaderIDs(string iDs)
        {
            return repository.GetPreFormedHeaderDetailByPreFormedHeaderIDs(iDs);
        }
        public List<PreFormedHeaderDetail> GetMany(List<int> iD)
        {
            // A null list throws and an empty list returns an empty list. Each id makes one
            // repository lookup, with order and duplicates kept.
            if (iD == null)
            {
                throw new Exception("You must supply an id for PreFormedHeaderDetail.GetMany.");
            }

            var retVal = new List<PreFormedHeaderDetail>();
            foreach (var id in iD)
            {
                retVal.Add(repository.GetPreFormedHeaderDetailByPreFormedHeaderDetailID(id));
            }
            return retVal;
        }

        public List<PreFormedHeaderDetail> GetAll()
        {
            return repository.GetAllFromPreFormedHeaderDetail();
        }

        /// <summary>
        /// Returns the argument instance itself, not a reloaded copy.
        /// </summary>
        public PreFormedHeaderDetail InsertOne(PreFormedHeaderDetail domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        public List<PreFormedHeaderDetail> InsertMany(List<PreFormedHeaderDetail> domainObject)
        {
            var retVal = new List<PreFormedHeaderDetail>();
            // Items are added one at a time; if one Add throws, the earlier Add calls have already
            // run and the exception propagates.
            foreach (var item in domainObject)
            {
                repository.Add(item);
                retVal.Add(item);
            }
            return retVal;
        }

        public void UpdateOne(PreFormedHeaderDetail domainObject)
        {
            repository.Save(domainObject);

        }

        public void UpdateMany(List<PreFormedHeaderDetail> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Save(item);
            }
        }

        public void DeleteOne(PreFormedHeaderDetail domainObject)
        {

            // Only the detail id is read from the object; a null object throws before the
            // repository call.
            repository.Remove(domainObject.PreFormedHeaderDetailID);

        }

        public void DeleteMany(List<PreFormedHeaderDetail> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Remove(item.PreFormedHeaderDetailID);
            }
        }

        /// <summary>
        /// The whole list reaches the repository as one XML document in one call. An empty list
        /// still produces a root element with no children, and a null list throws at foreach.
        /// </summary>
        public List<PreFormedHeaderDetail> ProcessManyPreFormedHeaderDetailXML(List<PreFormedHeaderDetail> items)
        {
            // The constructor writes the opening root tag without a line break, so the first
            // AppendLine output follows it on the same line.
            var itemsXML = new StringBuilder("<PreFormedHeaderDetails>");
            foreach (var item in items)
            {
                itemsXML.AppendLine("<PreFormedHeaderDetail>");
                itemsXML.AppendLine("<PreFormedHeaderDetailID>" + item.PreFormedHeaderDetailID.ToString() + "</PreFormedHeaderDetailID>");
                itemsXML.AppendLine("<PreFormedHeaderID>" + item.PreFormedHeaderID.ToString() + "</PreFormedHeaderID>");
                // Text fields pass through Global.ReplaceSepciaCharacterXML before being placed
                // between tags, while id and numeric fields are written directly with ToString.
                itemsXML.AppendLine("<BelongsTo>" + Global.ReplaceSepciaCharacterXML(item.BelongsTo) + "</BelongsTo>");
                itemsXML.AppendLine("<RecordID>" + item.RecordID.ToString() + "</RecordID>");
                itemsXML.AppendLine("<DigestCode>" + Global.ReplaceSepciaCharacterXML(item.DigestCode) + "</DigestCode>");
                // Null nullable values become empty elements rather than being left out, so every
                // item carries the same 17 child elements in the same order.
                if (item.PreFormedHeaderDetailTypeID == null)
                {
                    itemsXML.AppendLine("<PreFormedHeaderDetailTypeID></PreFormedHeaderDetailTypeID>");
                }
                else
                {
                    itemsXML.AppendLine("<PreFormedHeaderDetailTypeID>" + item.PreFormedHeaderDetailTypeID.Value.ToString() + "</PreFormedHeaderDetailTypeID>");
                }
                // The date uses the 12-hour "hh" with an AM/PM designator "tt". Both use the
                // invariant culture, so the reader on the storage side must parse the same form.
                itemsXML.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                // As an example of the format above, a LastUpdatedOn time of 14:05:09 is written
                // as 02:05:09 PM.
                itemsXML.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                if (item.CatchWeight == null)
                {
                    itemsXML.AppendLine("<CatchWeight></CatchWeight>");
                }
                else
                {
                    // The number uses the invariant culture's format, so the decimal separator
                    // does not follow the thread culture.
                    itemsXML.AppendLine("<CatchWeight>" + item.CatchWeight.Value.ToString(CultureInfo.InvariantCulture) + "</CatchWeight>");
                }
                itemsXML.AppendLine("<Product>" + Global.ReplaceSepciaCharacterXML(item.Product) + "</Product>");
                if (item.InvoiceGroupID == null)
                {
                    itemsXML.AppendLine("<InvoiceGroupID></InvoiceGroupID>");
                }
                else
                {
                    itemsXML.AppendLine("<InvoiceGroupID>" + item.InvoiceGroupID.Value.ToString() + "</InvoiceGroupID>");
                }
                itemsXML.AppendLine("<InvoiceBasis>" + Global.ReplaceSepciaCharacterXML(item.InvoiceBasis) + "</InvoiceBasis>");
                itemsXML.AppendLine("<DetailDesc>" + Global.ReplaceSepciaCharacterXML(item.DetailDesc) + "</DetailDesc>");
                itemsXML.AppendLine("<StandardRevNo>" + Global.ReplaceSepciaCharacterXML(item.StandardRevNo) + "</StandardRevNo>");
                if (item.SequenceNo == null)
                {
                    itemsXML.AppendLine("<SequenceNo></SequenceNo>");
                }
                else
                {
                    itemsXML.AppendLine("<SequenceNo>" + item.SequenceNo.Value.ToString() + "</SequenceNo>");
                }
                if (item.RetestCount == null)
                {
                    itemsXML.AppendLine("<RetestCount></RetestCount>");
                }
                else
                {
                    itemsXML.AppendLine("<RetestCount>" + item.RetestCount.Value.ToString() + "</RetestCount>");
                }
                // Only ActionRequired is tested with IsNullOrEmpty: null and empty both give an
                // empty element, and only non-empty text reaches the replace helper.
                if (string.IsNullOrEmpty(item.ActionRequired))
                {
                    itemsXML.AppendLine("<ActionRequired></ActionRequired>");
                }
                else
                {
                    itemsXML.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                }
                itemsXML.AppendLine("</PreFormedHeaderDetail>");
            }
            itemsXML.AppendLine("</PreFormedHeaderDetails>");
            // The returned list comes from the repository's processing of the XML, not from the
            // input list.
            return repository.ProcessManyPreFormedHeaderDetailXML(itemsXML.ToString());
        }

        public List<PreFormedHeaderDetail> Search(WCFSearchParameter domainObject)
        {
            // SearchInts must hold at least 12 elements, SearchStrings at least 6 and SearchDates
            // at least one. No slot is optional here, so shorter collections throw.
            var iFuelsuppliercontactid = domainObject.SearchInts[0];
            var iLabTechnicianid = domainObject.SearchInts[1];
            var iPortAgentid = domainObject.SearchInts[2];
            var IPartOfVesselid = domainObject.SearchInts[3];
            var iFuelSupprierid = domainObject.SearchInts[4];
            var iRecordid = domainObject.SearchInts[5];
            var iPreformedHeaderid = domainObject.SearchInts[6];
            var iMaterialGradeid = domainObject.SearchInts[7];
            var iMaterialTypeid = domainObject.SearchInts[8];
            var iGradeid = domainObject.SearchInts[9];
            var iPreformedHeaderDetailTypeid = domainObject.SearchInts[10];
            var iMMTGradeid = domainObject.SearchInts[11];

            var sFuelsuppliercontact = domainObject.SearchStrings[0];
            var sFuelsupplierCode = domainObject.SearchStrings[1];
            var sFuelsupplierOffice = domainObject.SearchStrings[2];
            var sLastUpdatedBy = domainObject.SearchStrings[3];
            var sStandardRevNo = domainObject.SearchStrings[4];
            var sSamplingDetailsFirstLine = domainObject.SearchStrings[5];

            var LastUpdatedOn = domainObject.SearchDates[0];

            // Ids and strings are paired by position through SearchHelper.StringOp, for instance
            // SearchInts[5] with SearchStrings[0] and SearchInts[6] with SearchStrings[1]. The
            // date goes seventh in the repository call.
            return repository.GetPreFormedHeaderDetailSearch(iFuelsuppliercontactid, iLabTechnicianid,
                                                             SearchHelper.StringOp(iRecordid, sFuelsuppliercontact),
                                                             iPortAgentid,
                                                             SearchHelper.StringOp(iPreformedHeaderid, sFuelsupplierCode),
                                                             IPartOfVesselid, LastUpdatedOn,
                                                             SearchHelper.StringOp(iMaterialGradeid, sFuelsupplierOffice),
                                                             SearchHelper.StringOp(iMaterialTypeid, sLastUpdatedBy),
                                                             iFuelSupprierid,
                                                             SearchHelper.StringOp(iGradeid, sStandardRevNo),
                                                             iPreformedHeaderDetailTypeid, iMMTGradeid,
                                                             sSamplingDetailsFirstLine);
        }
    }
}
