/*
 * Handles create, read, update, delete, bulk, division-filtered and search requests for Hazard
 * records by passing each one to a single HazardRepository that all instances share. Single-record
 * methods make one repository call each. The list methods loop with one call per item, so an
 * exception stops processing after earlier calls have run. ProcessManyHazardXML serialises a list
 * into one XML string for a single repository call. Search maps positional WCFSearchParameter
 * slots onto typed filters.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class HazardDataController : IDALDataController<Hazard>
    {
        /// <summary>
        /// Static and set only in the static constructor, so all instances use one repository and
        /// keep no per-instance state.
        /// </summary>
        private static HazardRepository repository;

        /// <summary>
        /// Runs once per application domain, so all instances share the same repository, built with
        /// the "Oblavan" argument.
        /// </summary>
        static HazardDataController()
        {
            repository = new HazardRepository("Oblavan");
        }

        #region IDALDataController Members

        public Hazard GetOne(int iD)
        {
            return repository.GetHazardByHazardID(iD);
        }

        /// <summary>
        /// One lookup per id, in list order, with duplicates kept; an empty list returns empty, and
        /// only a null list is rejected.
        /// </summary>
        public List<Hazard> GetMany(List<Int32> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for Hazard.GetMany.");
            }
            else
            {
                List<Hazard> items = new List<Hazard>();
                foreach (int currentId in iD)
                {
                    items.Add(repository.GetHazardByHazardID(currentId));
                }
                return items;
            }
        }

        public List<Hazard> GetAll()
        {
            return repository.GetAllFromHazard();
        }

        /// <summary>
        /// Takes an Int16 division id, the same width Search narrows its division filter to, and
        /// passes it straight to the repository.
        /// </summary>
        public List<Hazard> GetAllFilterByDivisionID(Int16 id)
        {
            return repository.GetAllFromHazardFilterByDivisionID(id);
        }

        /// <summary>
        /// Returns the passed-in instance, so the caller sees its state after Add rather than a
        /// reloaded record.
        /// </summary>
        public Hazard InsertOne(Hazard domainObject)
        {
            repository.Add(domainObject);

            return domainObject;
        }

        /// <summary>
        /// Collects each item after its Add returns; an exception mid-list escapes, and the items
        /// already added are not returned.
        /// </summary>
        public List<Hazard> InsertMany(List<Hazard> domainObject)
        {
            List<Hazard> insertedData = new List<Hazard>();
            foreach (Hazard item in domainObject)
            {
                repository.Add(item);
                insertedData.Add(item);
            }
            return insertedData;
        }

        public void UpdateOne(Hazard domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Saves in list order; a throwing Save ends the loop, leaving earlier Save calls already
        /// made.
        /// </summary>
        public void UpdateMany(List<Hazard> domainObject)
        {
            foreach (Hazard item in domainObject)
            {
                repository.Save(item);
            }
        }

        /// <summary>
        /// Only HazardID selects the record; the rest of the object is ignored.
        /// </summary>
        public void DeleteOne(Hazard domainObject)
        {
            repository.Remove(domainObject.HazardID);
        }

        public void DeleteMany(List<Hazard> domainObject)
        {
            foreach (Hazard item in domainObject)
            {
                repository.Remove(item.HazardID);
            }
        }

        /// <summary>
        /// Writes a Hazards root with one Hazard element per item and passes the whole string to
        /// the repository at once. An empty list yields a root with no children.
        /// </summary>
        public List<Hazard> ProcessManyHazardXML(List<Hazard> items)
        {
            //XML Creation
            System.Text.StringBuilder xmlItems = new System.Text.StringBuilder("<Hazards>");
            foreach (Hazard item in items)
            {
                xmlItems.AppendLine("<Hazard>");

                // HazardID and DivisionID are concatenated without a null check; name, description
                // and category text goes through Global.ReplaceSepciaCharacterXML.
                xmlItems.AppendLine("<HazardID>" + item.HazardID + "</HazardID>");
                xmlItems.AppendLine("<HazardName>" + Global.ReplaceSepciaCharacterXML(item.HazardName) + "</HazardName>");
                xmlItems.AppendLine("<HazardDescription>" + Global.ReplaceSepciaCharacterXML(item.HazardDescription) + "</HazardDescription>");
                xmlItems.AppendLine("<DivisionID>" + item.DivisionID + "</DivisionID>");
                xmlItems.AppendLine("<Category>" + Global.ReplaceSepciaCharacterXML(item.Category) + "</Category>");
                if (item.HazardImage == null)
                {
                    xmlItems.AppendLine("<HazardImage></HazardImage>");
                }
                else
                {
                    xmlItems.AppendLine("<HazardImage>" + item.HazardImage + "</HazardImage>");
                }
                xmlItems.AppendLine("<RegulationCode>" + Global.ReplaceSepciaCharacterXML(item.RegulationCode) + "</RegulationCode>");
                xmlItems.AppendLine("<AdditionalTag>" + Global.ReplaceSepciaCharacterXML(item.AdditionalTag) + "</AdditionalTag>");
                // Active is written without a null check, like HazardID above.
                xmlItems.AppendLine("<Active>" + item.Active + "</Active>");
                if (item.Flags == null)
                {
                    xmlItems.AppendLine("<Flags></Flags>");
                }
                else
                {
                    xmlItems.AppendLine("<Flags>" + item.Flags + "</Flags>");
                }
                if (item.CreatedOn == null)
                {
                    xmlItems.AppendLine("<CreatedOn></CreatedOn>");
                }
                else
                {
                    // Same format as the Grade controller: 09:30 on 1 January 2024 becomes
                    // "2024-01-01 09:30:00 AM", and 00:15 that day becomes "2024-01-01 12:15:00
                    // AM", since hh shows hour zero as 12.
                    xmlItems.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                }
                xmlItems.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                if (item.LastUpdatedOn == null)
                {
                    xmlItems.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                }
                else
                {
                    xmlItems.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }
                xmlItems.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                // Null and empty ActionRequired both yield an empty element; other values pass
                // through Global.ReplaceSepciaCharacterXML.
                if (string.IsNullOrEmpty(item.ActionRequired))
                {
                    xmlItems.AppendLine("<ActionRequired></ActionRequired>");
                }
                else 
                {
                    xmlItems.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                }
                

                xmlItems.AppendLine("</Hazard>");
            }
            xmlItems.AppendLine("</Hazards>");

            return repository.ProcessManyHazardXML(xmlItems.ToString());
        }

        /// <summary>
        /// SearchObjects[0] is the active flag and must be a bool or null for the cast to work.
        /// Here SearchInts[0] is the division, not a record id, followed by eight operator codes in
        /// [1] to [8].
        /// </summary>
        public List<Hazard> Search(WCFSearchParameter domainObject)
        {
            Boolean? active = (Boolean?)domainObject.SearchObjects[0];
            Int32? divisionID = domainObject.SearchInts[0];
            Int32? flagsOp = domainObject.SearchInts[1];
            Int32? hazardNameOp = domainObject.SearchInts[2];
            Int32? hazardDescriptionOp = domainObject.SearchInts[3];
            Int32? categoryOp = domainObject.SearchInts[4];
            Int32? regulationCodeOp = domainObject.SearchInts[5];
            Int32? additionalTagOp = domainObject.SearchInts[6];
            Int32? createdByOp = domainObject.SearchInts[7];
            Int32? lastUpdateByOp = domainObject.SearchInts[8];

            // SearchStrings[0] to [5] hold the name, description, category, regulation code, tag
            // and action-required text; an unfilled index throws when read.
            String hazardName = domainObject.SearchStrings[0];
            String hazardDescription = domainObject.SearchStrings[1];
            String category = domainObject.SearchStrings[2];
            String regulationCode = domainObject.SearchStrings[3];
            String additionalTag = domainObject.SearchStrings[4];
            String actionRequired = domainObject.SearchStrings[5];

            // The five text filters are combined with their operators through
            // SearchHelper.StringOp. The division is narrowed to Int16? with null kept. The
            // action-required text, flags code and created-by and last-updated-by codes go through
            // unchanged.
            return repository.GetHazardSearch(SearchHelper.StringOp(hazardNameOp, hazardName), SearchHelper.StringOp(hazardDescriptionOp, hazardDescription), divisionID == null ? null : (Int16?)divisionID, SearchHelper.StringOp(categoryOp, category), SearchHelper.StringOp(regulationCodeOp, regulationCode), SearchHelper.StringOp(additionalTagOp, additionalTag), active, flagsOp, createdByOp, lastUpdateByOp, actionRequired);
        }

        #endregion
    }
}
