/*
 * Handles create, read, update, delete, bulk and search requests for GradeToObject records, which
 * use 64-bit ids, by passing each one to a single GradeToObjectRepository that all instances
 * share. Single-record methods make one repository call each. The list methods loop with one call
 * per item, so an exception stops the loop after earlier calls have already run.
 * ProcessManyGradeToObjectXML turns a whole list into one XML string and sends it in one call.
 * Search reads ints, strings, 64-bit ids and dates from fixed positions of a WCFSearchParameter
 * and passes them on as typed filters.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class GradeToObjectDataController : IDALDataBigIntController<GradeToObject>
    {
        /// <summary>
        /// Static and assigned only by the static constructor, so every instance works through this
        /// one repository.
        /// </summary>
        private static GradeToObjectRepository repository;

        /// <summary>
        /// Runs once per application domain, so all instances share the same repository, built with
        /// the "Oblavan" argument.
        /// </summary>
        static GradeToObjectDataController()
        {
            repository = new GradeToObjectRepository("Oblavan");
        }

        #region IDALDataController Members

        /// <summary>
        /// Takes a long id because this controller implements the big-int controller interface,
        /// unlike the Int32-keyed Grade and Hazard controllers.
        /// </summary>
        public GradeToObject GetOne(long iD)
        {
            return repository.GetGradeToObjectByGradeToObjectID(iD);
        }

        /// <summary>
        /// Looks up each id in order and keeps duplicates. An empty list returns an empty list;
        /// only a null list raises the exception.
        /// </summary>
        public List<GradeToObject> GetMany(List<Int64> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for GradeToObject.GetMany.");
            }
            else
            {
                List<GradeToObject> items = new List<GradeToObject>();
                foreach (long currentId in iD)
                {
                    items.Add(repository.GetGradeToObjectByGradeToObjectID(currentId));
                }
                return items;
            }
        }

        public List<GradeToObject> GetAll()
        {
            return repository.GetAllFromGradeToObject();
        }

        /// <summary>
        /// Returns the same instance passed in, so the caller sees that object's state after Add
        /// rather than a fresh read.
        /// </summary>
        public GradeToObject InsertOne(GradeToObject domainObject)
        {
            repository.Add(domainObject);

            return domainObject;
        }

        /// <summary>
        /// Each item is appended to the result only after its Add returns, so an exception mid-list
        /// escapes without returning the items already added.
        /// </summary>
        public List<GradeToObject> InsertMany(List<GradeToObject> domainObject)
        {
            List<GradeToObject> insertedData = new List<GradeToObject>();
            foreach (GradeToObject item in domainObject)
            {
                repository.Add(item);
                insertedData.Add(item);
            }
            return insertedData;
        }

        public void UpdateOne(GradeToObject domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Saves in list order; a Save that throws ends the loop, with earlier Save calls already
        /// made and later items untouched.
        /// </summary>
        public void UpdateMany(List<GradeToObject> domainObject)
        {
            foreach (GradeToObject item in domainObject)
            {
                repository.Save(item);
            }
        }

        /// <summary>
        /// Removal is keyed by GradeToObjectID alone; the other fields of the object are ignored.
        /// </summary>
        public void DeleteOne(GradeToObject domainObject)
        {
            repository.Remove(domainObject.GradeToObjectID);
        }

        public void DeleteMany(List<GradeToObject> domainObject)
        {
            foreach (GradeToObject item in domainObject)
            {
                repository.Remove(item.GradeToObjectID);
            }
        }

        /// <summary>
        /// Builds a GradeToObjects root with one GradeToObject element per item and sends the
        /// finished string to the repository in one call. An empty list gives a root with no
        /// children.
        /// </summary>
        public List<GradeToObject> ProcessManyGradeToObjectXML(List<GradeToObject> items)
        {
            //XML Creation
            System.Text.StringBuilder xmlItems = new System.Text.StringBuilder("<GradeToObjects>");
            foreach (GradeToObject item in items)
            {
                xmlItems.AppendLine("<GradeToObject>");

                xmlItems.AppendLine("<GradeToObjectID>" + item.GradeToObjectID + "</GradeToObjectID>");
                // GradeID is nullable; a missing value becomes an empty element, and a set value
                // is written through .Value.
                if (item.GradeID == null)
                {
                    xmlItems.AppendLine("<GradeID></GradeID>");
                }
                else
                {
                    xmlItems.AppendLine("<GradeID>" + item.GradeID.Value + "</GradeID>");
                }
                xmlItems.AppendLine("<GradeToObjectName>" + Global.ReplaceSepciaCharacterXML(item.GradeToObjectName) + "</GradeToObjectName>");
                xmlItems.AppendLine("<BelongsTo>" + Global.ReplaceSepciaCharacterXML(item.BelongsTo) + "</BelongsTo>");
                // RecordID follows the same rule: empty element when null, the number otherwise.
                if (item.RecordID == null)
                {
                    xmlItems.AppendLine("<RecordID></RecordID>");
                }
                else
                {
                    xmlItems.AppendLine("<RecordID>" + item.RecordID.Value + "</RecordID>");
                }
                // Free text fields such as Value1 pass through Global.ReplaceSepciaCharacterXML
                // before being placed between tags.
                xmlItems.AppendLine("<Value1>" + Global.ReplaceSepciaCharacterXML(item.Value1) + "</Value1>");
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
                    // Dates here use "dd/MMMM/yyyy hh:mm:ss tt", which differs from the other
                    // controllers, e.g. "03/March/2024 02:05:09 PM". The month name and AM/PM text
                    // follow the invariant culture.
                    xmlItems.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("dd/MMMM/yyyy hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                }
                xmlItems.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                if (item.LastUpdatedOn == null)
                {
                    xmlItems.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                }
                else
                {
                    // Same day-first format as CreatedOn. Just after midnight, 00:15 on 1 January
                    // 2024 gives "01/January/2024 12:15:00 AM", since hh shows 12 for hour zero.
                    xmlItems.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("dd/MMMM/yyyy hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }
                xmlItems.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                // Null and empty ActionRequired both become an empty element; other values are
                // passed through Global.ReplaceSepciaCharacterXML.
                if (string.IsNullOrEmpty(item.ActionRequired))
                {
                    xmlItems.AppendLine("<ActionRequired></ActionRequired>");
                }
                else
                {
                    xmlItems.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                }

                xmlItems.AppendLine("</GradeToObject>");
            }
            xmlItems.AppendLine("</GradeToObjects>");

            return repository.ProcessManyGradeToObjectXML(xmlItems.ToString());
        }

        /// <summary>
        /// Reads SearchInts[0] to [8] as grade id, division and seven operator codes. Any index the
        /// caller did not fill throws when it is read.
        /// </summary>
        public List<GradeToObject> Search(WCFSearchParameter domainObject)
        {
            Int32? gradeID = domainObject.SearchInts[0];
            Int32? divisionID = domainObject.SearchInts[1];
            Int32? gradeToObjectNameOP = domainObject.SearchInts[2];
            Int32? belongsToOP = domainObject.SearchInts[3];
            Int32? value1OP = domainObject.SearchInts[4];
            Int32? createdByOP = domainObject.SearchInts[5];
            Int32? lastUpdatedByOP = domainObject.SearchInts[6];
            Int32? actionRequiredOP = domainObject.SearchInts[7];
            Int32? flagsOP = domainObject.SearchInts[8];

            // SearchStrings[0] to [5] supply the text for name, belongs-to, value, created-by,
            // last-updated-by and action-required filters.
            String gradeToObjectName = domainObject.SearchStrings[0];
            String belongsTo = domainObject.SearchStrings[1];
            String value1 = domainObject.SearchStrings[2];
            String createdBy = domainObject.SearchStrings[3];
            String lastUpdatedBy = domainObject.SearchStrings[4];
            String actionRequired = domainObject.SearchStrings[5];

            // The 64-bit ids come from a separate SearchBigInts list because they do not fit the
            // Int32 slots.
            Int64? gradeToObjectID = domainObject.SearchBigInts[0];
            Int64? recordID = domainObject.SearchBigInts[1];

            // SearchDates[0] and [1] are the created and last-updated dates, passed on as nullable
            // values.
            DateTime? createdOn = domainObject.SearchDates[0];
            DateTime? lastUpdatedOn = domainObject.SearchDates[1];

            // Name, belongs-to, value, created-by and last-updated-by text is combined with its
            // operator through SearchHelper.StringOp. The action-required text and its operator
            // code, the flags code and the division id are passed separately and unchanged.
            return repository.GetGradeToObjectSearch(gradeToObjectID, gradeID, SearchHelper.StringOp(gradeToObjectNameOP, gradeToObjectName), SearchHelper.StringOp(belongsToOP, belongsTo), recordID, SearchHelper.StringOp(value1OP, value1), divisionID, createdOn, SearchHelper.StringOp(createdByOP, createdBy), lastUpdatedOn, SearchHelper.StringOp(lastUpdatedByOP, lastUpdatedBy), actionRequiredOP, flagsOP, actionRequired);
        }

        #endregion
    }
}
