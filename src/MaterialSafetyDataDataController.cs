/*
 * Gives the service layer create, read, update, delete and search access to MaterialSafetyData
 * records through one MaterialSafetyDataRepository shared by all instances. The CRUD methods
 * forward straight to the repository, and the list variants repeat the single-item call per
 * element, in order. ProcessManyMaterialSafetyDataXML serialises a list into one XML document of
 * optional ids, text fields, flags, audit stamps and status, then sends it to the repository in
 * one call. Search maps a positional WCFSearchParameter onto the repository's search signature,
 * pairing some text filters with operators.
 */
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class MaterialSafetyDataDataController : IDALDataController<MaterialSafetyData>
    {
        /// <summary>
        /// Shared across all controller instances. The static constructor sets it once, so every
        /// call in this class reaches the same repository object.
        /// </summary>
        static MaterialSafetyDataRepository repository;

        static MaterialSafetyDataDataController()
        {
            // Passed unchanged to the repository constructor, as in the other controllers here.
            repository = new MaterialSafetyDataRepository("Oblavan");
        }

		#region IDALDataController Methods
        public MaterialSafetyData GetOne(int iD)
        {
            return repository.GetMaterialSafetyDataByMaterialSafetyDataID(iD);
        }

        /// <summary>
        /// One lookup per id, in list order, with each result appended as returned. Duplicate ids
        /// give duplicate lookups and entries, and an empty list returns an empty list.
        /// </summary>
        public List<MaterialSafetyData> GetMany(List<int> iD)
        {
            // Only null is rejected, and with a general System.Exception; an empty list passes
            // this check.
            if (iD == null) throw new System.Exception("You must supply an id for MaterialSafetyData.GetMany.");
            List<MaterialSafetyData> rv = new List<MaterialSafetyData>();

            foreach (int item in iD)
            {
                rv.Add(repository.GetMaterialSafetyDataByMaterialSafetyDataID(item));
            }

            return rv;
        }

        public List<MaterialSafetyData> GetAll()
        {
            return repository.GetAllFromMaterialSafetyData();
        }

        /// <summary>
        /// The caller gets back the same object it passed in, including any change Add made to it.
        /// </summary>
        public MaterialSafetyData InsertOne(MaterialSafetyData domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Returns the same instances in input order. An exception from Add stops the loop, so
        /// items after that point are not added and no list is returned.
        /// </summary>
        public List<MaterialSafetyData> InsertMany(List<MaterialSafetyData> domainObject)
        {
            List<MaterialSafetyData> rv = new List<MaterialSafetyData>();
            foreach (MaterialSafetyData item in domainObject)
            {
                repository.Add(item);
                rv.Add(item);
            }
            return rv;
        }

        public void UpdateOne(MaterialSafetyData domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Each item is saved on its own call to Save, in list order; a thrown exception leaves the
        /// remaining items unsaved.
        /// </summary>
        public void UpdateMany(List<MaterialSafetyData> domainObject)
        {
            foreach (MaterialSafetyData item in domainObject)
            {
                repository.Save(item);
            }
        }

        /// <summary>
        /// Removal goes by MaterialSafetyDataID alone, so the rest of the object may hold any
        /// values.
        /// </summary>
        public void DeleteOne(MaterialSafetyData domainObject)
        {
            repository.Remove(domainObject.MaterialSafetyDataID);
        }

        public void DeleteMany(List<MaterialSafetyData> domainObject)
        {
            foreach (MaterialSafetyData item in domainObject)
            {
                repository.Remove(item.MaterialSafetyDataID);
            }
        }
		#endregion IDALDataController Methods

		#region Custom Methods
        public List<MaterialSafetyData> ProcessManyMaterialSafetyDataXML(List<MaterialSafetyData> items)
        {
            // The root tag is written without a trailing line break, so the first record tag sits
            // on the same line. With no items the result is just the opening and closing root
            // tags.
            StringBuilder sbxml = new StringBuilder("<MaterialSafetyDatas>");
            foreach (MaterialSafetyData item in items)
            {
                sbxml.AppendLine("<MaterialSafetyData>");
                sbxml.AppendLine(string.Concat("<MaterialSafetyDataID>", item.MaterialSafetyDataID.ToString(), "</MaterialSafetyDataID>"));
                // Each nullable field is written as an empty element when it has no value, so the
                // element set per record stays fixed.
                if (!item.LocationID.HasValue) { sbxml.AppendLine("<LocationID></LocationID>"); }
                else sbxml.AppendLine(string.Concat("<LocationID>", item.LocationID.Value.ToString(), "</LocationID>"));
                if (!item.DivisionID.HasValue) { sbxml.AppendLine("<DivisionID></DivisionID>"); }
                else sbxml.AppendLine(string.Concat("<DivisionID>", item.DivisionID.Value.ToString(), "</DivisionID>"));
                // Each free-text field goes through Global.ReplaceSepciaCharacterXML before it is
                // placed between tags.
                sbxml.AppendLine(string.Concat("<BelongsTo>", Global.ReplaceSepciaCharacterXML(item.BelongsTo), "</BelongsTo>"));
                sbxml.AppendLine(string.Concat("<RecordID>", Global.ReplaceSepciaCharacterXML(item.RecordID), "</RecordID>"));
                sbxml.AppendLine(string.Concat("<Description>", Global.ReplaceSepciaCharacterXML(item.Description), "</Description>"));
                sbxml.AppendLine(string.Concat("<UNNumber>", Global.ReplaceSepciaCharacterXML(item.UNNumber), "</UNNumber>"));
                sbxml.AppendLine(string.Concat("<ProductClass>", Global.ReplaceSepciaCharacterXML(item.ProductClass), "</ProductClass>"));
                sbxml.AppendLine(string.Concat("<PackingGroup>", Global.ReplaceSepciaCharacterXML(item.PackingGroup), "</PackingGroup>"));
                sbxml.AppendLine(string.Concat("<PPE>", Global.ReplaceSepciaCharacterXML(item.PPE), "</PPE>"));
                if (!item.Flags.HasValue) { sbxml.AppendLine("<Flags></Flags>"); }
                else sbxml.AppendLine(string.Concat("<Flags>", item.Flags.Value.ToString(), "</Flags>"));
                // The invariant culture and the 12-hour pattern with tt mean an afternoon time
                // such as 15:30:00 is stored as 03:30:00 PM.
                if (!item.CreatedOn.HasValue) { sbxml.AppendLine("<CreatedOn></CreatedOn>"); }
                else sbxml.AppendLine(string.Concat("<CreatedOn>", item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture), "</CreatedOn>"));
                sbxml.AppendLine(string.Concat("<CreatedBy>", Global.ReplaceSepciaCharacterXML(item.CreatedBy), "</CreatedBy>"));
                if (!item.LastUpdatedOn.HasValue) { sbxml.AppendLine("<LastUpdatedOn></LastUpdatedOn>"); }
                else sbxml.AppendLine(string.Concat("<LastUpdatedOn>", item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture), "</LastUpdatedOn>"));
                sbxml.AppendLine(string.Concat("<LastUpdatedBy>", Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy), "</LastUpdatedBy>"));
                // A set Active value is written through bool.ToString, so it appears as True or
                // False.
                if (!item.Active.HasValue) { sbxml.AppendLine("<Active></Active>"); }
                else sbxml.AppendLine(string.Concat("<Active>", item.Active.Value.ToString(), "</Active>"));
                // This value gets the same character replacement used for the
                // other text fields.
                if (string.IsNullOrEmpty(item.ActionRequired)) sbxml.AppendLine("<ActionRequired></ActionRequired>");
                else sbxml.AppendLine(string.Concat("<ActionRequired>", Global.ReplaceSepciaCharacterXML(item.ActionRequired), "</ActionRequired>"));
                sbxml.AppendLine("</MaterialSafetyData>");
            }
            sbxml.AppendLine("</MaterialSafetyDatas>");
            // One repository call processes the whole document, and its result list is returned
            // unchanged.
            return repository.ProcessManyMaterialSafetyDataXML(sbxml.ToString());
        }

        public List<MaterialSafetyData> Search(WCFSearchParameter domainObject)
        {
            // All values come from fixed indexes: SearchObjects needs index 0, SearchInts up to
            // index 9 and SearchStrings up to index 4. A null in slot 0 gives a null bool?, and a
            // boxed non-bool value throws InvalidCastException.
            bool? active = (bool?)domainObject.SearchObjects[0];
            int? materialSafetyDataID = domainObject.SearchInts[0];
            int? locationID = domainObject.SearchInts[1];
            int? divisionID = domainObject.SearchInts[2];
            int? classification = domainObject.SearchInts[3];
            int? belongsToOp = domainObject.SearchInts[4];
            int? recordIDOp = domainObject.SearchInts[5];
            int? descriptionOp = domainObject.SearchInts[6];
            int? uNNumberOp = domainObject.SearchInts[7];
            int? productClassOp = domainObject.SearchInts[8];
            int? packingGroupOp = domainObject.SearchInts[9];
            string belongsTo = domainObject.SearchStrings[0];
            string recordID = domainObject.SearchStrings[1];
            string description = domainObject.SearchStrings[2];
            string uNNumber = domainObject.SearchStrings[3];
            string pPE = domainObject.SearchStrings[4];
            // BelongsTo, RecordID, Description and UNNumber are each combined with their operator
            // by SearchHelper.StringOp. productClassOp and packingGroupOp go to the repository as
            // separate arguments, pPE goes with no operator, and divisionID is cast to short?
            // before it is passed.
            return repository.GetMaterialSafetyDataSearch(materialSafetyDataID, locationID, (short?)divisionID, SearchHelper.StringOp(belongsToOp, belongsTo), SearchHelper.StringOp(recordIDOp, recordID), classification, active, SearchHelper.StringOp(descriptionOp, description), SearchHelper.StringOp(uNNumberOp, uNNumber), productClassOp, packingGroupOp, pPE);
        }
		#endregion Custom Methods
    }
}
