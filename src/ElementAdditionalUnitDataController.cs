/*
 * Exposes element additional unit records to callers by passing each read, write and delete to one
 * repository that the static constructor builds once and every controller instance shares. The
 * list-based CRUD methods are plain loops that make one repository call per item, in list order.
 * The bulk path instead turns a whole list into one XML document and hands that string to the
 * repository in a single call. Search unpacks a positional WCFSearchParameter into the
 * repository's argument order, so the caller and this method must agree on which slot holds which
 * value. No state other than the shared repository is kept, so the methods can be called in any
 * order.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;
using System.Text;
using System.Globalization;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ElementAdditionalUnitDataController : IDALDataController<ElementAdditionalUnit>
    {
        #region Properties
        /// <summary>
        /// Static, so one repository serves every instance of this type; it is assigned once,
        /// before any member runs.
        /// </summary>
        private static ElementAdditionalUnitRepository repository;
        #endregion
        
        #region Constructor
        static ElementAdditionalUnitDataController()
        {
            // Runs once per application domain, before the class is first used; if the repository
            // constructor throws, later uses of the type fail with TypeInitializationException
            // instead of trying again.
            repository = new ElementAdditionalUnitRepository("Oblavan");
        }
        #endregion
        
        #region CRUD
        public ElementAdditionalUnit GetOne(int iD)
        {
            return repository.GetElementAdditionalUnitByElementAdditionalUnitID(iD);
        }

        /// <summary>
        /// Looks each id up separately, one repository call per entry, keeping input order: ids [5,
        /// 5, 9] make three calls and return three entries, the first two for the same id. A null
        /// list throws; an empty list returns an empty list without touching the repository.
        /// </summary>
        public List<ElementAdditionalUnit> GetMany(List<int> iD)
        {
            if (iD == null)
                throw new Exception("You must supply an id for ElementAdditionalUnit.GetMany.");
            
            var returnValue = new List<ElementAdditionalUnit>();
            foreach (var i in iD)
            {
                returnValue.Add(repository.GetElementAdditionalUnitByElementAdditionalUnitID(i));
            }
            return returnValue;
        }
        
        public List<ElementAdditionalUnit> GetAll()
        {
            return repository.GetAllFromElementAdditionalUnit();
        }

        /// <summary>
        /// Returns the same reference it was given, so any state that Add leaves on the object is
        /// visible to the caller.
        /// </summary>
        public ElementAdditionalUnit InsertOne(ElementAdditionalUnit domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }
        
        /// <summary>
        /// Adds items one at a time; if Add throws part way, the earlier items have already been
        /// passed on and are not undone. The returned list is new but holds the caller's own
        /// objects.
        /// </summary>
        public List<ElementAdditionalUnit> InsertMany(List<ElementAdditionalUnit> domainObject)
        {
            var returnValue = new List<ElementAdditionalUnit>();
            foreach (var item in domainObject)
            {
                repository.Add(item);
                returnValue.Add(item);
            }
            return returnValue;
        }

        public void UpdateOne(ElementAdditionalUnit domainObject)
        {
            repository.Save(domainObject);
        }
        
        /// <summary>
        /// One Save call per item in list order; a failure stops the loop with the earlier items
        /// already saved.
        /// </summary>
        public void UpdateMany(List<ElementAdditionalUnit> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Save(item);
            }
        }
        
        /// <summary>
        /// Only the ID is used; no other field of the object plays a part in the delete.
        /// </summary>
        public void DeleteOne(ElementAdditionalUnit domainObject)
        {
            repository.Remove(domainObject.ElementAdditionalUnitID);
        }
        
        public void DeleteMany(List<ElementAdditionalUnit> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Remove(item.ElementAdditionalUnitID);
            }
        }
        #endregion
        
        #region Sprocs
        public List<ElementAdditionalUnit> ProcessManyElementAdditionalUnitXML(List<ElementAdditionalUnit> items)
        {
            // The root tag is seeded without a line break, so the first child starts on the same
            // line; an empty list yields just the open and close root tags and one trailing
            // newline.
            StringBuilder xmlElementAdditionalUnits = new StringBuilder("<ElementAdditionalUnits>");
            foreach (var item in items)
            {
                xmlElementAdditionalUnits.AppendLine("<ElementAdditionalUnit>");
                xmlElementAdditionalUnits.AppendLine("<ElementAdditionalUnitID>" + item.ElementAdditionalUnitID + "</ElementAdditionalUnitID>");
                // Text fields pass through Global.ReplaceSepciaCharacterXML before being embedded,
                // while non-text fields are concatenated as they stand.
                xmlElementAdditionalUnits.AppendLine("<BelongsTo>" + Global.ReplaceSepciaCharacterXML(item.BelongsTo) + "</BelongsTo>");

                // Null nullable fields are written as empty elements rather than left out, so
                // every record carries the same set of tags.
                if (item.RecordID == null)
                    xmlElementAdditionalUnits.AppendLine("<RecordID></RecordID>");
                else
                    xmlElementAdditionalUnits.AppendLine("<RecordID>" + item.RecordID + "</RecordID>");
                xmlElementAdditionalUnits.AppendLine("<UnitID>" + item.UnitID + "</UnitID>");
                xmlElementAdditionalUnits.AppendLine("<DisplayFormat>" + Global.ReplaceSepciaCharacterXML(item.DisplayFormat) + "</DisplayFormat>");
                xmlElementAdditionalUnits.AppendLine("<MinDL>" + Global.ReplaceSepciaCharacterXML(item.MinDL) + "</MinDL>");
                xmlElementAdditionalUnits.AppendLine("<MinDLDisplay>" + Global.ReplaceSepciaCharacterXML(item.MinDLDisplay) + "</MinDLDisplay>");
                xmlElementAdditionalUnits.AppendLine("<MaxDL>" + Global.ReplaceSepciaCharacterXML(item.MaxDL) + "</MaxDL>");
                xmlElementAdditionalUnits.AppendLine("<MaxDLDisplay>" + Global.ReplaceSepciaCharacterXML(item.MaxDLDisplay) + "</MaxDLDisplay>");

                if (item.Flags == null)
                    xmlElementAdditionalUnits.AppendLine("<Flags></Flags>");
                else
                    xmlElementAdditionalUnits.AppendLine("<Flags>" + item.Flags + "</Flags>");
                if (item.Active == null)
                    xmlElementAdditionalUnits.AppendLine("<Active></Active>");
                else
                    xmlElementAdditionalUnits.AppendLine("<Active>" + item.Active + "</Active>");
                if (item.CreatedOn == null)
                    xmlElementAdditionalUnits.AppendLine("<CreatedOn></CreatedOn>");
                else
                    xmlElementAdditionalUnits.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                xmlElementAdditionalUnits.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                if (item.LastUpdatedOn == null)
                    xmlElementAdditionalUnits.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                else
                    xmlElementAdditionalUnits.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                xmlElementAdditionalUnits.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                xmlElementAdditionalUnits.AppendLine("<Name>" + Global.ReplaceSepciaCharacterXML(item.Name) + "</Name>");

                if (item.Apply == null)
                    xmlElementAdditionalUnits.AppendLine("<Apply></Apply>");
                else
                    xmlElementAdditionalUnits.AppendLine("<Apply>" + item.Apply + "</Apply>");
                if (item.ActionRequired == null)
                    xmlElementAdditionalUnits.AppendLine("<ActionRequired></ActionRequired>");
                else
                    xmlElementAdditionalUnits.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");



                xmlElementAdditionalUnits.AppendLine("</ElementAdditionalUnit>");
            }
            xmlElementAdditionalUnits.AppendLine("</ElementAdditionalUnits>");
            // The whole batch goes to the repository as one string in one call, unlike the
            // per-item loops above.
            return repository.ProcessManyElementAdditionalUnitXML(xmlElementAdditionalUnits.ToString());
        }
        #endregion
        #region GetManyByField
        /// <summary>
        /// Passes all three arguments straight through; extraParameter is an empty string when the
        /// caller leaves it out.
        /// </summary>
        public List<ElementAdditionalUnit> GetManyElementAdditionalUnitsByField(string xmlFields, string searchField, string extraParameter = "")
        {
            return repository.GetManyElementAdditionalUnitsByField(xmlFields, searchField, extraParameter);
        }
        #endregion
        
        #region Search
        /// <summary>
        /// Reads slots by fixed position: SearchObjects needs at least one entry, SearchInts six,
        /// SearchStrings two and SearchBigInts one, or the indexing throws. SearchObjects[0] must
        /// be null or a bool, or the cast throws InvalidCastException.
        /// </summary>
        public List<ElementAdditionalUnit> Search(WCFSearchParameter domainObject)
        {
            bool? a = (bool?)domainObject.SearchObjects[0];
            int? b = domainObject.SearchInts[0];
            int? c = domainObject.SearchInts[1];
            int? d = domainObject.SearchInts[2];
            int? e = domainObject.SearchInts[3];
            int? f = domainObject.SearchInts[4];
            int? g = domainObject.SearchInts[5];
            string h = domainObject.SearchStrings[0];
            string i = domainObject.SearchStrings[1];
            long? j = domainObject.SearchBigInts[0];
            
            // The argument order differs from the read order: SearchInts[3] is paired with
            // SearchStrings[0] through SearchHelper.StringOp, and the big-int value goes third, so
            // reordering here changes which repository parameter each slot fills.
            return repository.GetElementAdditionalUnitSearch(
                b,
                SearchHelper.StringOp(e, h),
                j,
                c,
                d,
                a,
                f,
                g,
                i
                );
        }
        #endregion
    }
}
