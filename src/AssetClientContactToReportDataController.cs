/*
 * Handles AssetClientContactToReport records through one static repository shared by all
 * instances, implementing the IDALDataController operations as direct forwards or per-item loops.
 * Search turns a WCFSearchParameter's positional arrays into the repository's filter arguments. A
 * batch method serialises a whole list into a single XML string under an Asset root for the
 * repository to process, and returns the list the repository gives back.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class AssetClientContactToReportDataController : IDALDataController<AssetClientContactToReport>
    {
        /// <summary>
        /// Created once by the static constructor; if that throws, every later use of the type
        /// raises TypeInitializationException.
        /// </summary>
        private static AssetClientContactToReportRepository repository;
        
        static AssetClientContactToReportDataController()
        {
            repository = new AssetClientContactToReportRepository("Oblavan");
        }
        
        public AssetClientContactToReport GetOne(int iD)
        {
            return repository.GetAssetClientContactToReportByAssetClientContactToReportID(iD);
        }
        
        public List<AssetClientContactToReport> GetMany(List<int> iD)
        {
            if(iD == null)
            {
                throw new Exception("You must supply an id for AssetClientContactToReport.GetMany.");
            }
            
            List<AssetClientContactToReport> list = new List<AssetClientContactToReport>();
            
            // Keeps input order with one entry per ID; an empty list returns an empty list.
            foreach (int id in iD)
            {
                list.Add(repository.GetAssetClientContactToReportByAssetClientContactToReportID(id));
            }
            
            return list;
        }
        
        public List<AssetClientContactToReport> GetAll()
        {
            return repository.GetAllFromAssetClientContactToReport();
        }

        public AssetClientContactToReport InsertOne(AssetClientContactToReport domainObject)
        {
            // Returns the object passed in, not a re-read copy.
            repository.Add(domainObject);
            return domainObject;

        }
        
        public List<AssetClientContactToReport> InsertMany(List<AssetClientContactToReport> domainObject)
        {
            List<AssetClientContactToReport> list = new List<AssetClientContactToReport>();
            
            // A throw from Add stops the loop, leaving earlier items added and returning nothing.
            foreach (var item in domainObject)
            {
                repository.Add(item);
                list.Add(item);
            }
            
            return list;
        }
        
        public void UpdateOne(AssetClientContactToReport domainObject)
        {
            repository.Save(domainObject);
        }
        
        public void UpdateMany(List<AssetClientContactToReport> domainObject)
        {
            // Saves run one per item, in list order.
            foreach (var item in domainObject)
            {
                repository.Save(item);
            }
        }
        
        public void DeleteOne(AssetClientContactToReport domainObject)
        {
            // Removal is keyed on AssetClientContactToReportID alone.
            repository.Remove(domainObject.AssetClientContactToReportID);
        }
        
        public void DeleteMany(List<AssetClientContactToReport> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Remove(item.AssetClientContactToReportID);
            }   
        }

        public List<AssetClientContactToReport> Search(WCFSearchParameter domainObject)
        {
            // SearchObjects[0] must be null or a boxed bool. SearchInts needs at least 7 entries
            // and SearchStrings at least 3, or indexing throws.
            bool? Active = (bool?)domainObject.SearchObjects[0];
            int? ClientContactID = domainObject.SearchInts[0];
            int? ReportID = domainObject.SearchInts[1];
            int? RecordID = domainObject.SearchInts[2];
            int? BelongsTo = domainObject.SearchInts[3];
            int? SequenceNo = domainObject.SearchInts[4];
            int? Flags = domainObject.SearchInts[5];
            int? AssetClientContactToReportID = domainObject.SearchInts[6];
            string CreatedBy = domainObject.SearchStrings[0];
            string LastUpdatedBy = domainObject.SearchStrings[1];
            string ActionRequired = domainObject.SearchStrings[2];
            
            // The call reads the arrays directly. SearchInts[3] and [4] are the operator codes
            // that StringOp pairs with SearchStrings[0] and [1], and SearchStrings[2] is passed as
            // plain text. Active sits between SearchInts[2] and SearchInts[5] in the argument
            // list.
            return repository.GetAssetClientContactToReportSearch(domainObject.SearchInts[0], SearchHelper.StringOp(domainObject.SearchInts[3], domainObject.SearchStrings[0]), SearchHelper.StringOp(domainObject.SearchInts[4], domainObject.SearchStrings[1]), domainObject.SearchInts[1], domainObject.SearchInts[2], Active, domainObject.SearchInts[5], domainObject.SearchInts[6], domainObject.SearchStrings[2]);
        }

        #region ProcessManyAssetClientContactToReportXML
        /// <summary>
        /// This method returns a list of AssetClientContactToReport
        /// </summary>
        /// <param name="assetClientContactToReports">List<AssetClientContactToReport> to insert/update</param>
        /// <returns>List<AssetClientContactToReport> list of AssetClientContactToReport</returns>
        public List<AssetClientContactToReport> ProcessManyAssetClientContactToReportXML(List<AssetClientContactToReport> assetClientContactToReports)
        {
            // The root element is Asset, not the plural of the item name. An empty list produces
            // just that start and end tag, and a null list throws at the foreach.
            StringBuilder builder = new StringBuilder("<Asset>");
            foreach (var assetClientContactToReport in assetClientContactToReports)
            {
                builder.AppendLine("<AssetClientContactToReport>");
                // The ID is always written. Each optional field below writes an empty element when
                // it is null or empty, so every child tag appears for every item.
                builder.AppendLine("<AssetClientContactToReportID>" + assetClientContactToReport.AssetClientContactToReportID.ToString() + "</AssetClientContactToReportID>");
                // BelongsTo and RecordID are tested with IsNullOrEmpty, so both null and an empty
                // string give an empty element and skip the helper.
                if (string.IsNullOrEmpty(assetClientContactToReport.BelongsTo)) { builder.AppendLine("<BelongsTo></BelongsTo>"); }
                else { builder.AppendLine("<BelongsTo>" + Global.ReplaceSepciaCharacterXML(assetClientContactToReport.BelongsTo) + "</BelongsTo>"); }
                if (string.IsNullOrEmpty(assetClientContactToReport.RecordID)) { builder.AppendLine("<RecordID></RecordID>"); }
                else { builder.AppendLine("<RecordID>" + Global.ReplaceSepciaCharacterXML(assetClientContactToReport.RecordID) + "</RecordID>"); }
                // These fields call ToString() without .Value; for a nullable that has a value,
                // this gives the same text as the underlying value.
                if (assetClientContactToReport.ClientContactID == null) { builder.AppendLine("<ClientContactID></ClientContactID>"); }
                else { builder.AppendLine("<ClientContactID>" + assetClientContactToReport.ClientContactID.ToString() + "</ClientContactID>"); }
                if (assetClientContactToReport.ReportID == null) { builder.AppendLine("<ReportID></ReportID>"); }
                else { builder.AppendLine("<ReportID>" + assetClientContactToReport.ReportID.ToString() + "</ReportID>"); }
                if (assetClientContactToReport.SequenceNo == null) { builder.AppendLine("<SequenceNo></SequenceNo>"); }
                else { builder.AppendLine("<SequenceNo>" + assetClientContactToReport.SequenceNo.ToString() + "</SequenceNo>"); }
                if (assetClientContactToReport.Active == null) { builder.AppendLine("<Active></Active>"); }
                else { builder.AppendLine("<Active>" + assetClientContactToReport.Active.ToString() + "</Active>"); }
                if (assetClientContactToReport.Flags == null) { builder.AppendLine("<Flags></Flags>"); }
                else { builder.AppendLine("<Flags>" + assetClientContactToReport.Flags.ToString() + "</Flags>"); }
                // CreatedBy and LastUpdatedBy go to Global.ReplaceSepciaCharacterXML without a
                // null or empty check, unlike the other text fields.
                builder.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(assetClientContactToReport.CreatedBy) + "</CreatedBy>");
                // The dates use a 12-hour clock plus AM/PM, so 14:05 becomes "02:05:00 PM",
                // whatever the current culture.
                if (assetClientContactToReport.CreatedOn == null) { builder.AppendLine("<CreatedOn></CreatedOn>"); }
                else { builder.AppendLine("<CreatedOn>" + assetClientContactToReport.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>"); }
                builder.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(assetClientContactToReport.LastUpdatedBy) + "</LastUpdatedBy>");
                if (assetClientContactToReport.LastUpdatedOn == null) { builder.AppendLine("<LastUpdatedOn></LastUpdatedOn>"); }
                else { builder.AppendLine("<LastUpdatedOn>" + assetClientContactToReport.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>"); }
                if (string.IsNullOrEmpty(assetClientContactToReport.ActionRequired)) { builder.AppendLine("<ActionRequired></ActionRequired>"); }
                else { builder.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(assetClientContactToReport.ActionRequired) + "</ActionRequired>"); }
                builder.AppendLine("</AssetClientContactToReport>");
            }
            builder.AppendLine("</Asset>");
            // The full document goes to the repository in one call, and the list it returns is
            // passed back unchanged.
            return repository.ProcessManyAssetClientContactToReportXML(builder.ToString());
        }
        #endregion
    }
}
