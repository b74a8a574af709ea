/*
 * Connects callers to one shared StandardCertRepository for StandardCert records keyed by int.
 * Reads go to the repository by ID, by standard ID plus certificate number, or in bulk through an
 * XML string of IDs paired with a field name. Writes make one repository call per item, except
 * ProcessManyStandardCertXML, which turns the whole list into one XML document for a single call.
 * Search maps positional WCFSearchParameter slots onto the repository's search arguments.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class StandardCertDataController : IDALDataController<StandardCert>
    {
        /// <summary>
        /// Static, so every instance and thread shares this one repository; the class adds no
        /// locking.
        /// </summary>
        private static StandardCertRepository repository;
        /// <summary>
        /// Runs once, before the class is first used. If the repository constructor throws, every
        /// later use of the class throws a TypeInitializationException.
        /// </summary>
        static StandardCertDataController()
        {
            repository = new StandardCertRepository("Oblavan");
        }
        #region GetOne
        /// <summary>
        /// Forwards the int key and returns the repository's result without checking it.
        /// </summary>
        public StandardCert GetOne(int iD)
        {
            return repository.GetStandardCertByStandardCertID(iD);
        }

        /// <summary>
        /// Passes both values through as given; nothing here tests standardCertNo for null or
        /// empty.
        /// </summary>
        public StandardCert GetStandardCertByStandardIDAndCertNo(int standardID, string standardCertNo)
        {
            return repository.GetStandardCertByStandardIDAndCertNo(standardID, standardCertNo);
        }

        /// <summary>
        /// Fetches ids one at a time, so results keep input order, duplicates are fetched twice,
        /// and an empty list makes no repository call.
        /// </summary>
        public List<StandardCert> GetMany(List<int> iD)
        {
            // A null list is the only input rejected here.
            if (iD == null)
                throw new Exception("You must supply an id for StandardCert.GetMany.");

            List<StandardCert> lstObj = new List<StandardCert>();
            foreach (int id in iD)
            {
                lstObj.Add(repository.GetStandardCertByStandardCertID(id));
            }

            return lstObj;
        }
        /// <summary>
        /// FieldName is sent as the text from its enum ToString, which is the member's name; a
        /// value with no named member is sent as its number instead.
        /// </summary>
        public List<StandardCert> GetManyByIDs(string strXMLIDs, StandardCertGetMany FieldName)
        {
            // Null and empty strings are both rejected with a plain Exception. The XML is not
            // parsed or validated here, so a malformed string reaches the repository.
            if (string.IsNullOrEmpty(strXMLIDs))
                throw new Exception("You must supply an XML containing job ids for SpecDataController.GetManyByIDS.");

            return repository.GetManyStandardCertByIDs(strXMLIDs, FieldName.ToString());
        }
        #endregion

        #region GetAll
        public List<StandardCert> GetAll()
        {
            return repository.GetAllFromStandardCert();

        }
        #endregion GetAll

        #region CRUDs
        /// <summary>
        /// Returns the same reference after Add, so the caller sees whatever state the repository
        /// left on it.
        /// </summary>
        public StandardCert InsertOne(StandardCert domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }
        /// <summary>
        /// Adds in list order. An exception part way through leaves the earlier items added, and
        /// nothing here undoes them. A null list throws when the foreach starts.
        /// </summary>
        public List<StandardCert> InsertMany(List<StandardCert> domainObject)
        {
            List<StandardCert> returnList = new List<StandardCert>();
            foreach (StandardCert item in domainObject)
            {
                repository.Add(item);
                returnList.Add(item);
            }
            return returnList;
        }

        /// <summary>
        /// Hands the whole object to Save; no fields are checked here.
        /// </summary>
        public void UpdateOne(StandardCert domainObject)
        {
            repository.Save(domainObject);
        }
        /// <summary>
        /// One Save per item in list order; a failure stops the loop with earlier saves already
        /// made.
        /// </summary>
        public void UpdateMany(List<StandardCert> domainObject)
        {
            foreach (StandardCert item in domainObject)
            {
                repository.Save(item);
            }
        }
        /// <summary>
        /// Only StandardCertID is passed on, so the object's other fields do not matter.
        /// </summary>
        public void DeleteOne(StandardCert domainObject)
        {
            repository.Remove(domainObject.StandardCertID);
        }
        /// <summary>
        /// One Remove call per item, in list order.
        /// </summary>
        public void DeleteMany(List<StandardCert> domainObject)
        {
            foreach (StandardCert item in domainObject)
            {
                repository.Remove(item.StandardCertID);
            }
        }

        /// <summary>
        /// Sends all certificates to the repository as one XML batch. StandardID and StandardCertID
        /// are written directly because they are non-nullable. Nullable fields become empty
        /// elements when unset, and free text is passed through Global.ReplaceSepciaCharacterXML.
        /// </summary>
        public List<StandardCert> ProcessManyStandardCertXML(List<StandardCert> items)
        {
            // Seeding the builder with the root tag means an empty list still yields an opening
            // and closing root pair, and the repository is still called.
            StringBuilder sbXMLDef = new StringBuilder("<StandardCerts>");
            foreach (StandardCert item in items)
            {
                sbXMLDef.AppendLine("<StandardCert>");
                sbXMLDef.AppendLine("<StandardCertID>" + item.StandardCertID.ToString() + "</StandardCertID>");
                sbXMLDef.AppendLine("<StandardID>" + item.StandardID.ToString() + "</StandardID>");
                // StandardCertNo and StandardCertDesc are escaped without a null test, unlike
                // ActionRequired further down.
                sbXMLDef.AppendLine("<StandardCertNo>" + Global.ReplaceSepciaCharacterXML(item.StandardCertNo) + "</StandardCertNo>");
                sbXMLDef.AppendLine("<StandardCertDesc>" + Global.ReplaceSepciaCharacterXML(item.StandardCertDesc) + "</StandardCertDesc>");
                // SequenceNo, like the other nullable numbers, becomes an empty element when null
                // and its plain ToString when set.
                if (item.SequenceNo == null)
                    sbXMLDef.AppendLine("<SequenceNo></SequenceNo>");
                else
                    sbXMLDef.AppendLine("<SequenceNo>" + item.SequenceNo.ToString() + "</SequenceNo>");
                // With the 12-hour pattern, 00:30:15 prints as "12:30:15 AM" and 12:30:15 as
                // "12:30:15 PM", so only the marker tells the two apart. Fractions of a second are
                // dropped.
                if (item.ReceivedDate == null)
                    sbXMLDef.AppendLine("<ReceivedDate></ReceivedDate>");
                else
                    sbXMLDef.AppendLine("<ReceivedDate>" + ((DateTime)item.ReceivedDate).ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</ReceivedDate>");
                if (item.InServiceDate == null)
                    sbXMLDef.AppendLine("<InServiceDate></InServiceDate>");
                else
                    sbXMLDef.AppendLine("<InServiceDate>" + ((DateTime)item.InServiceDate).ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</InServiceDate>");
                if (item.DisposalDate == null)
                    sbXMLDef.AppendLine("<DisposalDate></DisposalDate>");
                else
                    sbXMLDef.AppendLine("<DisposalDate>" + ((DateTime)item.DisposalDate).ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</DisposalDate>");
                // A null link gives an empty LinkedStandardCertID element rather than leaving the
                // element out.
                if (item.LinkedStandardCertID == null)
                    sbXMLDef.AppendLine("<LinkedStandardCertID></LinkedStandardCertID>");
                else
                    sbXMLDef.AppendLine("<LinkedStandardCertID>" + item.LinkedStandardCertID.ToString() + "</LinkedStandardCertID>");
                if (item.Flags == null)
                    sbXMLDef.AppendLine("<Flags></Flags>");
                else
                    sbXMLDef.AppendLine("<Flags>" + item.Flags.ToString() + "</Flags>");
                // CreatedBy, LastUpdatedBy, StandardSupplier, PreparedBy and OtherInfo all go
                // straight to the escape helper, so a null value is handled only by that helper.
                sbXMLDef.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                if (item.CreatedOn == null)
                    sbXMLDef.AppendLine("<CreatedOn></CreatedOn>");
                else
                    sbXMLDef.AppendLine("<CreatedOn>" + ((DateTime)item.CreatedOn).ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                sbXMLDef.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                if (item.LastUpdatedOn == null)
                    sbXMLDef.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                else
                    sbXMLDef.AppendLine("<LastUpdatedOn>" + ((DateTime)item.LastUpdatedOn).ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                sbXMLDef.AppendLine("<StandardSupplier>" + Global.ReplaceSepciaCharacterXML(item.StandardSupplier) + "</StandardSupplier>");
                sbXMLDef.AppendLine("<PreparedBy>" + Global.ReplaceSepciaCharacterXML(item.PreparedBy) + "</PreparedBy>");
                // StandardCount is numeric and written raw. StandardCapacity, written just after
                // it, is text, so only the capacity goes through the escape helper.
                if (item.StandardCount == null)
                    sbXMLDef.AppendLine("<StandardCount></StandardCount>");
                else
                    sbXMLDef.AppendLine("<StandardCount>" + item.StandardCount.ToString() + "</StandardCount>");
                sbXMLDef.AppendLine("<StandardCapacity>" + Global.ReplaceSepciaCharacterXML(item.StandardCapacity) + "</StandardCapacity>");
                if (item.StandardCapacityUnitID == null)
                    sbXMLDef.AppendLine("<StandardCapacityUnitID></StandardCapacityUnitID>");
                else
                    sbXMLDef.AppendLine("<StandardCapacityUnitID>" + item.StandardCapacityUnitID.ToString() + "</StandardCapacityUnitID>");
                sbXMLDef.AppendLine("<OtherInfo>" + Global.ReplaceSepciaCharacterXML(item.OtherInfo) + "</OtherInfo>");
                // Both null and an empty ActionRequired give an empty element without calling the
                // helper.
                if (String.IsNullOrEmpty(item.ActionRequired))
                    sbXMLDef.AppendLine("<ActionRequired></ActionRequired>");
                else
                    sbXMLDef.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");

                sbXMLDef.AppendLine("</StandardCert>");
            }
            // The closing root is followed by a line break, like every other line appended here.
            sbXMLDef.AppendLine("</StandardCerts>");

            // One repository call carries the whole batch, and its returned list is what the
            // caller gets.
            return repository.ProcessManyStandardCertXML(sbXMLDef.ToString());
        }
        /// <summary>
        /// Reads nine SearchInts, three SearchStrings and three SearchDates by fixed index. Any
        /// shorter collection makes the indexing throw. SearchObjects is not read here.
        /// </summary>
        public List<StandardCert> Search(WCFSearchParameter domainObject)
        {
            //Get the searching string here
            //index 0 Int
            int? propStandardCertID = domainObject.SearchInts[0];
            // SearchInts[0] and [1] are ID criteria passed through unchanged; [2] to [8] are
            // RelOpt values.
            int? propStandardID = domainObject.SearchInts[1];
            int? propStandardCertDescRelOpt = domainObject.SearchInts[2];
            int? propStandardSupplierRelOpt = domainObject.SearchInts[3];
            int? propPreparedByRelOpt = domainObject.SearchInts[4];
            // SearchInts[5] and [6] are the values combined with the first two strings by
            // SearchHelper.StringOp in the call below.
            int? propCreatedByRelOpt = domainObject.SearchInts[5];
            int? propLastUpdatedByRelOpt = domainObject.SearchInts[6];
            // SearchInts[3], [4], [7] and [8] go to the repository as plain ints.
            int? propLinkedStandardCertIDRelOpt = domainObject.SearchInts[7];
            int? propOtherInfoRelOpt = domainObject.SearchInts[8];

            //index 0 String
            string propStandardCertNo = domainObject.SearchStrings[0];
            // SearchStrings[0] and [1] reach the repository only through StringOp;
            // SearchStrings[2] is passed raw as the last argument.
            string propStandardCertDesc = domainObject.SearchStrings[1];
            string propStandardSupplier = domainObject.SearchStrings[2];

            //index 0 Date
            DateTime? propReceivedDate = domainObject.SearchDates[0];
            DateTime? propInServiceDate = domainObject.SearchDates[1];
            // The three dates are passed through unchanged, null included.
            DateTime? propDisposalDate = domainObject.SearchDates[2];
            // The (short?) cast keeps null as null. In an unchecked context, a SearchInts[2] value
            // outside the short range wraps, so 70000 arrives as 4464 (70000 - 65536).
            return repository.GetStandardCertSearch(propStandardCertID, propStandardID, SearchHelper.StringOp(propCreatedByRelOpt, propStandardCertNo), SearchHelper.StringOp(propLastUpdatedByRelOpt, propStandardCertDesc), (short?)propStandardCertDescRelOpt, propReceivedDate, propInServiceDate, propDisposalDate, propStandardSupplierRelOpt, propPreparedByRelOpt, propLinkedStandardCertIDRelOpt, propOtherInfoRelOpt, propStandardSupplier);
        }
        #endregion CRUDs
    }
}
