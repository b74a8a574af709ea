/*
 * Provides int-keyed access to SubItems records through one static SubItemsRepository shared by
 * every instance, forwarding gets, inserts, saves and removes one element at a time.
 * ProcessManySubItemsXML is the batch path: it serialises the whole list into a single XML string
 * and returns whatever list the repository produces for it. Search reads a positional parameter
 * object whose slot indexes must match the caller's layout, and it casts two loosely typed slots
 * to nullable decimal and bool.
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
    public class SubItemsDataController : IDALDataController<SubItems>
    {
        /// <summary>
        /// Shared by all instances and threads; only the static constructor assigns it.
        /// </summary>
        static SubItemsRepository repository;
        /// <summary>
        /// Runs once before first use and builds the repository with the fixed name "Oblavan".
        /// </summary>
        static SubItemsDataController()
        {
            repository = new SubItemsRepository("Oblavan");
        }
        #region Get Methods

        /// <summary>
        /// Single lookup by SubItemsID. The result for an unknown ID is whatever the repository
        /// returns.
        /// </summary>
        public SubItems GetOne(int iD)
        {

            return repository.GetSubItemsBySubItemsID(iD);
        }

        /// <summary>
        /// A null list throws and an empty list returns empty. Each ID gets its own lookup in input
        /// order, so a repeated ID appears twice in the result.
        /// </summary>
        public List<SubItems> GetMany(List<int> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for SubItems.GetMany.");
            }
            List<SubItems> subItemss = new List<SubItems>();
            foreach (int i in iD)
            {
                subItemss.Add(repository.GetSubItemsBySubItemsID(i));
            }
            return subItemss;

        }
        public List<SubItems> GetAll()
        {
            return repository.GetAllFromSubItems();
        }
        #endregion
        #region One Methods

        /// <summary>
        /// Returns the instance that was passed in, carrying whatever state Add leaves on it.
        /// </summary>
        public SubItems InsertOne(SubItems domainObject)
        {

            repository.Add(domainObject);

            return domainObject;
        }
        #endregion
        #region Many Methods

        /// <summary>
        /// Adds in list order, one repository call each. If an Add throws, the earlier items remain
        /// added and nothing is returned.
        /// </summary>
        public List<SubItems> InsertMany(List<SubItems> domainObject)
        {
            List<SubItems> items = new List<SubItems>();
            foreach (SubItems s in domainObject)
            {
                repository.Add(s);
                items.Add(s);
            }
            return items;
        }
        #endregion
        #region Update Methods

        public void UpdateOne(SubItems domainObject)
        {

            repository.Save(domainObject);
        }

        /// <summary>
        /// Saves one item per repository call in list order, with no rollback if a later save
        /// fails.
        /// </summary>
        public void UpdateMany(List<SubItems> domainObject)
        {
            foreach (SubItems s in domainObject)
            {
                repository.Save(s);
            }
        }
        #endregion
        #region Delete Methods

        /// <summary>
        /// Removes by SubItemsID alone; no other property of the object is read.
        /// </summary>
        public void DeleteOne(SubItems domainObject)
        {

            repository.Remove(domainObject.SubItemsID);
        }

        public void DeleteMany(List<SubItems> domainObject)
        {
            foreach (SubItems s in domainObject)
            {
                repository.Remove(s.SubItemsID);
            }

        }
        #endregion
        #region XML Methods
        /// <summary>
        /// Writes every item as one XML element group and hands the whole string to the repository
        /// in one call. Nullable fields with no value become empty elements, so each item has the
        /// same set of children.
        /// </summary>
        public List<SubItems> ProcessManySubItemsXML(List<SubItems> items)
        {
            // The root tag comes from the constructor, so no line break follows it; for an empty
            // list the output is just the opening and closing root tags.
            StringBuilder sb = new StringBuilder("<SubItemss>");
            foreach (SubItems obj in items)
            {
                sb.AppendLine("<SubItems>");
                sb.AppendLine("<SubItemsID>" + obj.SubItemsID.ToString() + "</SubItemsID>");
                // InventoryID and ItemID, like SubItemsID, are written without a null check, so
                // they always carry a value.
                sb.AppendLine("<InventoryID>" + obj.InventoryID.ToString() + "</InventoryID>");
                sb.AppendLine("<ItemID>" + obj.ItemID.ToString() + "</ItemID>");
                if (obj.CreatedOn == null)
                {
                    sb.AppendLine("<CreatedOn></CreatedOn>");
                }
                else
                {
                    sb.AppendLine("<CreatedOn>" + obj.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                }
                sb.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(obj.CreatedBy) + "</CreatedBy>");
                if (obj.LastUpdatedOn == null)
                {
                    sb.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                }
                else
                {
                    sb.AppendLine("<LastUpdatedOn>" + obj.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }
                sb.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(obj.LastUpdatedBy) + "</LastUpdatedBy>");
                if (obj.Quantity == null)
                {
                    sb.AppendLine("<Quantity></Quantity>");
                }
                else
                {
                    // The invariant culture fixes the decimal separator as a dot: 2.5 is written
                    // as 2.5 even where the current culture would write 2,5.
                    sb.AppendLine("<Quantity>" + obj.Quantity.Value.ToString(CultureInfo.InvariantCulture) + "</Quantity>");
                }
                if (obj.UnitID == null)
                {
                    sb.AppendLine("<UnitID></UnitID>");
                }
                else
                {
                    sb.AppendLine("<UnitID>" + obj.UnitID.Value.ToString() + "</UnitID>");
                }
                // Active is not nullable, and bool's ToString writes True or False with a capital
                // first letter.
                sb.AppendLine("<Active>" + obj.Active.ToString() + "</Active>");
                if (obj.Flags == null)
                {
                    sb.AppendLine("<Flags></Flags>");
                }
                else
                {
                    sb.AppendLine("<Flags>" + obj.Flags.Value.ToString() + "</Flags>");
                }
                // Null and empty both give an empty element, so the helper only ever receives
                // non-empty text.
                if (string.IsNullOrEmpty(obj.ActionRequired))
                {
                    sb.AppendLine("<ActionRequired></ActionRequired>");
                }
                else
                {
                    // ActionRequired is written with the escaping helper used for CreatedBy and
                    // LastUpdatedBy.
                    sb.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(obj.ActionRequired) + "</ActionRequired>");
                }
                sb.AppendLine("</SubItems>");
            }
            sb.AppendLine("</SubItemss>");

            // The returned list is the repository's answer for the XML batch, not the input list.
            return repository.ProcessManySubItemsXML(sb.ToString());


        }
        #endregion
        #region Search Methods
        public List<SubItems> Search(WCFSearchParameter domainObject)
        {
            //Read in the objects
            decimal? quantity = (decimal?)domainObject.SearchObjects[0];
            // SearchObjects slot 0 must hold a boxed decimal or null, and slot 1 a boxed bool or
            // null. Any other boxed type, such as an int or double in slot 0, throws
            // InvalidCastException. SearchInts must have six slots and SearchStrings one.
            bool? active = (bool?)domainObject.SearchObjects[1];
            int? inventoryID = domainObject.SearchInts[0];
            int? itemID = domainObject.SearchInts[1];
            int? unitID = domainObject.SearchInts[2];
            int? subItemsID = domainObject.SearchInts[3];
            int? createdBy = domainObject.SearchInts[4];
            int? lastUpdatedBy = domainObject.SearchInts[5];
            string searchText = domainObject.SearchStrings[0];

            // Argument order differs from read order: quantity sits between itemID and unitID, and
            // active between unitID and subItemsID.
            return repository.GetSubItemsSearch(inventoryID, itemID, quantity, unitID, active, subItemsID, createdBy, lastUpdatedBy, searchText);

          
        }
        #endregion
    }
}
