/*
 * Serves Consumable records by passing every call to one repository that all instances of the
 * controller share. Reads go by a single ID, a list of IDs or the whole table. Inserts, updates
 * and deletes work one item at a time in input order. For batches, an XML document is built in
 * memory and handed to the repository in one call. Search unpacks fixed positions of a
 * WCFSearchParameter into named criteria and pairs each text criterion with its operator before
 * querying.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ConsumableDataController : IDALDataController<Consumable>
    {
        private static ConsumableRepository repository;
        static ConsumableDataController()
        {
            // The static constructor runs once, before the class is first used, so every
            // controller instance reads and writes through this same repository.
            repository = new ConsumableRepository("Oblavan");
        }

        public Consumable GetOne(int iD)
        {
            // Whatever the repository returns for the ID is passed straight back, with no check
            // for a missing record.
            return repository.GetConsumableByConsumableID(iD);
        }

        public List<Consumable> GetMany(List<int> iD)
        {
            // A null list throws, but an empty list passes this check and yields an empty result.
            if (iD == null) //Placeholder for other get criteria.
            {
                throw new Exception("You must supply an id for Consumable.GetMany.");
            }

            //We cannot query on a list, as linq-to-sql does not support it, so iterate, get and add them one by one.
            List<Consumable> ls = new List<Consumable>();
            // Each ID costs one repository call, and results keep input order; for example [5, 5,
            // 9] makes three calls and returns three entries, two of them for ID 5.
            foreach (int id in iD)
            {
                ls.Add(repository.GetConsumableByConsumableID(id));
            }
            return ls;
        }

        /// <summary>
        /// get all Consumables.
        /// </summary>
        public List<Consumable> GetAll()
        {
            return repository.GetAllFromConsumable();
        }
        /// <summary>
        /// Saves the new Consumable domain object to the repository.
        /// </summary>
        /// <returns>Consumable</returns>
        public Consumable InsertOne(Consumable domainObject)
        {
            // The same reference the caller passed in is returned after Add.
            repository.Add(domainObject);

            return domainObject;
        }


        /// <summary>
        /// Saves the new Consumable domain objects to the repository.
        /// </summary>
        /// <returns>List<Consumable></returns>
        public List<Consumable> InsertMany(List<Consumable> domainObject)
        {
            // The returned list holds the same references as the input, in the same order. If Add
            // throws partway, earlier items have already been passed to the repository and nothing
            // is returned.
            List<Consumable> ls= new List<Consumable>();
            foreach (Consumable s in domainObject)
            {
                repository.Add(s);
                ls.Add(s);
            }
            return ls;
        }

        /// <summary>
        /// Update the DAO with the supplied Consumable domain object.
        /// </summary>
        public void UpdateOne(Consumable domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Update the DAO with the supplied Consumable domain objects.
        /// </summary>
        public void UpdateMany(List<Consumable> domainObject)
        {
            // Each item gets its own Save call, so a failure partway leaves earlier items already
            // saved through the repository.
            foreach (Consumable o in domainObject)
            {
                repository.Save(o);
            }
        }

        /// <summary>
        /// Delete the supplied Consumable domain object from the DAO.
        /// </summary>
        public void DeleteOne(Consumable domainObject)
        {
            // Only ConsumableID is used, so other fields of the object play no part in the delete.
            repository.Remove(domainObject.ConsumableID);
        }

        /// <summary>
        /// Delete the supplied Consumable domain objects from the DAO.
        /// </summary>
        public void DeleteMany(List<Consumable> domainObject)
        {
            foreach (Consumable o in domainObject)
            {
                repository.Remove(o.ConsumableID);
            }
        }

        /// <summary>
        /// 在这个方法内部创建XML
        /// </summary>
        public List<Consumable> ProcessManyConsumableXML(List<Consumable> items)
        {
            // The root opening tag is written without a line break, and each element after it ends
            // with one. An empty items list therefore produces "<Consumables>" followed by
            // "</Consumables>" and a newline.
            StringBuilder sb = new StringBuilder("<Consumables>");
            foreach (var item in items)
            {
                sb.AppendLine("<Consumable>");
                //排除Parent属性

                sb.AppendLine("<ConsumableID>" + item.ConsumableID.ToString() + "</ConsumableID>");//no problem
                
                // bool.ToString writes "True" or "False" with a capital first letter.
                sb.AppendLine("<IsPurchased>" + item.IsPurchased.ToString() + "</IsPurchased>");//no problem
                
                //string
                sb.AppendLine("<UNNumber>" + Global.ReplaceSepciaCharacterXML(item.UNNumber) + "</UNNumber>");//ok
                //string
                sb.AppendLine("<Type>" + Global.ReplaceSepciaCharacterXML(item.Type) + "</Type>");//ok
                //string
                sb.AppendLine("<Concentration>" + Global.ReplaceSepciaCharacterXML(item.Concentration) + "</Concentration>");//ok
                //排除FK
                //int?
                if (!item.ConcentrationUnitID.HasValue)
                {
                    // A null ID is written as an empty element rather than left out, so every
                    // Consumable element carries the same set of children.
                    sb.AppendLine("<ConcentrationUnitID></ConcentrationUnitID>");
                }
                else
                {
                    sb.AppendLine("<ConcentrationUnitID>" + item.ConcentrationUnitID.Value.ToString() + "</ConcentrationUnitID>");//ok
                }



                // Null and empty values both give an empty element, and only non-empty text goes
                // through the character replacement.
                if (string.IsNullOrEmpty(item.ActionRequired))
                {
                    sb.AppendLine("<ActionRequired></ActionRequired>");
                }
                else
                {
                    sb.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                }

                sb.AppendLine("</Consumable>");
            }
            sb.AppendLine("</Consumables>");

            // The whole document goes to the repository as a single string, and its result list is
            // returned unchanged.
            return repository.ProcessManyConsumableXML(sb.ToString());
        }

        /// <summary>
        /// 搜索
        /// </summary>
        public List<Consumable> Search(WCFSearchParameter domainObject)
        {
            // Search depends on fixed array positions: SearchObjects 0 to 3, SearchInts 0 to 22,
            // SearchStrings 0 to 11 and SearchDates 0 and 1. Shorter arrays throw
            // IndexOutOfRangeException. Each object slot must hold null or a boxed value of
            // exactly the cast type, or the cast throws InvalidCastException.
            bool? IsActive = (bool?)domainObject.SearchObjects[0];
            bool? IsPurchased = (bool?)domainObject.SearchObjects[1];
            // Unboxing to decimal? needs a boxed decimal, so a boxed double or int in this slot
            // throws.
            decimal? Concentration = (decimal?)domainObject.SearchObjects[2];
            bool? IsMicroBio = (bool?)domainObject.SearchObjects[3];
            int? ConsumableID = domainObject.SearchInts[0];
            int? ConsumableDescriptionOperator = domainObject.SearchInts[1];
            int? SupplierOperator = domainObject.SearchInts[2];
            int? Flags = domainObject.SearchInts[3];
            int? MaximumTemperature = domainObject.SearchInts[4];
            int? UnitID = domainObject.SearchInts[5];
            int? PackagingMaterialTypeID = domainObject.SearchInts[6];
            int? ConcentrationUnitID = domainObject.SearchInts[7];
            int? TDSID = domainObject.SearchInts[8];
            int? QuantityIn = domainObject.SearchInts[9];
            // Later cast to short?. In the default unchecked context, values outside the short
            // range keep only their low 16 bits; for example 70000 becomes 4464.
            int? MinimumQty = domainObject.SearchInts[10];
            int? LastModifiedBy = domainObject.SearchInts[11];
            int? SupplierProductNoOperator = domainObject.SearchInts[12];
            int? BatchNoOperator = domainObject.SearchInts[13];
            int? PONumberOperator = domainObject.SearchInts[14];
            int? CertificateNoOperator = domainObject.SearchInts[15];
            int? SupplierCodeOperator = domainObject.SearchInts[16];
            int? UNNumberOperator = domainObject.SearchInts[17];
            int? ChemicalDescriptionOperator = domainObject.SearchInts[18];
            int? TypeOperator = domainObject.SearchInts[19];
            int? LabNumberOperator = domainObject.SearchInts[20];
            int? ConsumableCategoryID = domainObject.SearchInts[21];
            int? ConsumableTypeID = domainObject.SearchInts[22];
            string ConsumableDescription = (domainObject.SearchStrings[0]);
            string Supplier = (domainObject.SearchStrings[1]);
            string SupplierProductNo = (domainObject.SearchStrings[2]);
            string BatchNo = (domainObject.SearchStrings[3]);
            string PONumber = (domainObject.SearchStrings[4]);
            string CertificateNo = (domainObject.SearchStrings[5]);
            string SupplierCode = (domainObject.SearchStrings[6]);
            string UNNumber = (domainObject.SearchStrings[7]);
            string ChemicalDescription = (domainObject.SearchStrings[8]);
            string Type = (domainObject.SearchStrings[9]);
            string LabNumber = (domainObject.SearchStrings[10]);
            string ActionRequired = (domainObject.SearchStrings[11]);
            DateTime? CreatedOn = domainObject.SearchDates[0];
            DateTime? LastModifiedOn = domainObject.SearchDates[1];

            // Each text criterion except ActionRequired goes through SearchHelper.StringOp with
            // its matching operator from SearchInts. ActionRequired is passed as received.
            return repository.GetConsumableSearch(IsActive, SearchHelper.StringOp(ConsumableDescriptionOperator, ConsumableDescription), SearchHelper.StringOp(SupplierOperator, Supplier), ConsumableID, SearchHelper.StringOp(SupplierProductNoOperator, SupplierProductNo), SearchHelper.StringOp(BatchNoOperator, BatchNo), IsPurchased, SearchHelper.StringOp(PONumberOperator, PONumber), SearchHelper.StringOp(CertificateNoOperator, CertificateNo), SearchHelper.StringOp(SupplierCodeOperator, SupplierCode), Concentration, Flags, MaximumTemperature, UnitID, SearchHelper.StringOp(UNNumberOperator, UNNumber), PackagingMaterialTypeID, ConcentrationUnitID, TDSID, SearchHelper.StringOp(ChemicalDescriptionOperator, ChemicalDescription), IsMicroBio, QuantityIn, (short?)MinimumQty, SearchHelper.StringOp(TypeOperator, Type), SearchHelper.StringOp(LabNumberOperator, LabNumber), LastModifiedBy, CreatedOn, LastModifiedOn, ConsumableCategoryID, ConsumableTypeID, ActionRequired);
        }

    }
}
