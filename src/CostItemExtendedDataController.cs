/*
 * Routes reads and writes of extended cost items, keyed by int IDs, to one static
 * CostItemExtendedRepository shared by all instances. Single-item methods and
 * GetManyCostItemExtendedsByField forward directly, and the Many variants repeat the single-item
 * call for each element in list order. ProcessManyCostItemExtendedXML packs a list into one XML
 * string for a single repository call, writing numeric amounts with the invariant culture. Search
 * maps positional WCFSearchParameter slots to GetCostItemExtendedSearch and pairs the text filters
 * with operator codes.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.DataAccess;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Business-layer controller for extended cost price items keyed by int IDs, using one static
    /// repository on the "Oblavan" connection.
    /// </summary>
    public class CostItemExtendedDataController : IDALDataController<CostItemExtended>
    {
        /// <summary>
        /// Static: built on first use of the class and shared by every instance.
        /// </summary>
        private static CostItemExtendedRepository repository = new CostItemExtendedRepository("Oblavan");

        public CostItemExtended GetOne(int iD)
        {
            return repository.GetCostItemExtendedByCostItemExtendedID(iD);
        }

        public List<CostItemExtended> GetMany(List<int> iD)
        {
            // A null list throws a plain Exception; an empty list returns an empty result without
            // any repository call.
            if (iD == null)
            {
                throw new Exception("You must supply an id for CostItemExtended.GetMany.");
            }

            List<CostItemExtended> costItemExtendedList = new List<CostItemExtended>();


            // One lookup per ID in input order, so the IDs [3, 3] produce two entries.
            foreach (var id in iD)
            {
                costItemExtendedList.Add(repository.GetCostItemExtendedByCostItemExtendedID(id));
            }

            return costItemExtendedList;
        }

        public List<CostItemExtended> GetAll()
        {
            return repository.GetAllFromCostItemExtended();
        }

        public List<CostItemExtended> GetManyCostItemExtendedsByField(string xmlFields, string searchField, string extraParameter = "")
        {
            // All three arguments are forwarded unchanged; when extraParameter is omitted, the
            // repository receives the declared default.
            return repository.GetManyCostItemExtendedsByField(xmlFields, searchField, extraParameter);
        }

        public CostItemExtended InsertOne(CostItemExtended domainObject)
        {
            // Returns the same reference given to Add, so values Add sets on it reach the caller.
            repository.Add(domainObject);
            return domainObject;
        }

        public List<CostItemExtended> InsertMany(List<CostItemExtended> domainObject)
        {
            List<CostItemExtended> costItemExtendedList = new List<CostItemExtended>();

            // If Add throws part-way, the items before it have already been added and no list is
            // returned; a null list throws NullReferenceException at the foreach.
            foreach (CostItemExtended costItemExtended in domainObject)
            {
                repository.Add(costItemExtended);
                costItemExtendedList.Add(costItemExtended);
            }

            return costItemExtendedList;
        }

        public void UpdateOne(CostItemExtended domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<CostItemExtended> domainObject)
        {
            // Each item is saved on its own, in list order; a failure stops the loop after the
            // earlier items have already gone to Save.
            foreach (CostItemExtended costItemExtended in domainObject)
            {
                repository.Save(costItemExtended);
            }
        }

        public void DeleteOne(CostItemExtended domainObject)
        {
            // Only CostItemExtendedID is read; a null argument throws NullReferenceException.
            repository.Remove(domainObject.CostItemExtendedID);
        }

        public void DeleteMany(List<CostItemExtended> domainObject)
        {
            foreach (CostItemExtended costItemExtended in domainObject)
            {
                repository.Remove(costItemExtended.CostItemExtendedID);
            }
        }

        public List<CostItemExtended> ProcessManyCostItemExtendedXML(List<CostItemExtended> items)
        {
            // The root tag has no trailing newline; an empty list gives just the two root tags
            // followed by a newline.
            StringBuilder sb = new StringBuilder("<CostItemExtendeds>");

            foreach (CostItemExtended item in items)
            {
                sb.AppendLine("<CostItemExtended>");
                // The key has no null branch, so every element carries an ID value.
                sb.AppendLine("<CostItemExtendedID>" + item.CostItemExtendedID.ToString() + "</CostItemExtendedID>");
                // The four text fields go through Global.ReplaceSepciaCharacterXML without a null
                // check, unlike the nullable numeric fields below, which write an empty element
                // for null.
                sb.AppendLine("<CostCode>" + Global.ReplaceSepciaCharacterXML(item.CostCode) + "</CostCode>");
                sb.AppendLine("<BelongsTo>" + Global.ReplaceSepciaCharacterXML(item.BelongsTo) + "</BelongsTo>");
                sb.AppendLine("<RecordID>" + Global.ReplaceSepciaCharacterXML(item.RecordID) + "</RecordID>");
                sb.AppendLine("<CostDesc>" + Global.ReplaceSepciaCharacterXML(item.CostDesc) + "</CostDesc>");
                // A null quantity gives an empty element; a value is written with the invariant
                // culture, so 2.5 stays "2.5" even on a server whose culture uses a comma as the
                // decimal separator.
                if (item.FromQty == null)
                {
                    sb.AppendLine("<FromQty></FromQty>");
                }
                else
                {
                    sb.AppendLine("<FromQty>" + item.FromQty.Value.ToString(CultureInfo.InvariantCulture) + "</FromQty>");
                }
                if (item.ToQty == null)
                {
                    sb.AppendLine("<ToQty></ToQty>");
                }
                else
                {
                    sb.AppendLine("<ToQty>" + item.ToQty.Value.ToString(CultureInfo.InvariantCulture) + "</ToQty>");
                }
                if (item.CostAmount == null)
                {
                    sb.AppendLine("<CostAmount></CostAmount>");
                }
                else
                {
                    // Numeric ToString uses the invariant culture, so decimal separators in the XML
                    // do not follow the server's locale.
                    sb.AppendLine("<CostAmount>" + item.CostAmount.Value.ToString(CultureInfo.InvariantCulture) + "</CostAmount>");
                }
                if (item.PortionSize == null)
                {
                    sb.AppendLine("<PortionSize></PortionSize>");
                }
                else
                {
                    sb.AppendLine("<PortionSize>" + item.PortionSize.Value.ToString(CultureInfo.InvariantCulture) + "</PortionSize>");
                }
                if (item.MinCostAmount == null)
                {
                    sb.AppendLine("<MinCostAmount></MinCostAmount>");
                }
                else
                {
                    sb.AppendLine("<MinCostAmount>" + item.MinCostAmount.Value.ToString(CultureInfo.InvariantCulture) + "</MinCostAmount>");
                }
                if (item.MaxCostAmount == null)
                {
                    sb.AppendLine("<MaxCostAmount></MaxCostAmount>");
                }
                else
                {
                    sb.AppendLine("<MaxCostAmount>" + item.MaxCostAmount.Value.ToString(CultureInfo.InvariantCulture) + "</MaxCostAmount>");
                }
                if (item.PriceByValueUnit == null)
                {
                    sb.AppendLine("<PriceByValueUnit></PriceByValueUnit>");
                }
                else
                {
                    sb.AppendLine("<PriceByValueUnit>" + item.PriceByValueUnit.Value.ToString(CultureInfo.InvariantCulture) + "</PriceByValueUnit>");
                }
                // Sequence and Flags use ToString() without a culture, unlike the amounts above.
                if (item.Sequence == null)
                {
                    sb.AppendLine("<Sequence></Sequence>");
                }
                else
                {
                    sb.AppendLine("<Sequence>" + item.Sequence.Value.ToString() + "</Sequence>");
                }
                if (item.Flags == null)
                {
                    sb.AppendLine("<Flags></Flags>");
                }
                else
                {
                    sb.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>");
                }
                if (item.CreatedOn == null)
                {
                    sb.AppendLine("<CreatedOn></CreatedOn>");
                }
                else
                {
                    // Same 12-hour invariant format as LastUpdatedOn below, so a time of 23:05 is
                    // written as 11:05:00 PM.
                    sb.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                }
                sb.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                if (item.LastUpdatedOn == null)
                {
                    sb.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                }
                else
                {
                    sb.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }
                sb.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                // A null or empty ActionRequired writes an empty element and skips
                // ReplaceSepciaCharacterXML.
                if (String.IsNullOrEmpty(item.ActionRequired))
                {
                    sb.AppendLine("<ActionRequired></ActionRequired>");
                }
                else
                {
                    // ActionRequired is escaped like the other strings.
                    sb.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                }
                sb.AppendLine("</CostItemExtended>");
            }
            sb.AppendLine("</CostItemExtendeds>");

            // The repository receives the whole list in one call, and the list it returns goes
            // back to the caller instead of items.
            return repository.ProcessManyCostItemExtendedXML(sb.ToString());
        }

        public List<CostItemExtended> Search(WCFSearchParameter domainObject)
        {
            // SearchInts[0] is the ID filter itself, slots 1-4 are operator codes for the four
            // text fields and slots 5-6 are operator codes for the two dates. SearchStrings
            // follows the same text-field order, with CreatedBy last. A collection with fewer
            // entries than the highest index read makes the indexing throw.
            int? int_CostItemExtendedID = domainObject.SearchInts[0];
            int? int_CostCode = domainObject.SearchInts[1];
            int? int_BelongsTo = domainObject.SearchInts[2];
            int? int_RecordID = domainObject.SearchInts[3];
            int? int_CostDesc = domainObject.SearchInts[4];
            int? int_CreatedOn_DateOp = domainObject.SearchInts[5];
            int? int_LastUpdatedOn_DateOp = domainObject.SearchInts[6];
            string string_CostCode = domainObject.SearchStrings[0];
            string string_BelongsTo = domainObject.SearchStrings[1];
            string string_RecordID = domainObject.SearchStrings[2];
            string string_CostDesc = domainObject.SearchStrings[3];
            string string_CreatedBy = domainObject.SearchStrings[4];

            // Each of the four text filters is paired with the operator from its matching slot by
            // SearchHelper.StringOp, while CreatedBy is passed as raw text; the ID and the two
            // date operator codes go through unchanged.
            List<CostItemExtended> result = repository.GetCostItemExtendedSearch(int_CostItemExtendedID
                , SearchHelper.StringOp(int_CostCode, string_CostCode)
                , SearchHelper.StringOp(int_BelongsTo, string_BelongsTo)
                , SearchHelper.StringOp(int_RecordID, string_RecordID)
                , SearchHelper.StringOp(int_CostDesc, string_CostDesc)
                , int_CreatedOn_DateOp
                , int_LastUpdatedOn_DateOp
                , string_CreatedBy
                );

            return result;
        }
    }
}
