/*
 * Handles create, read, update, delete, bulk and search requests for Grade records by passing each
 * one to a single GradeRepository that all instances share. Single-record methods map onto one
 * repository call each. The list methods loop and make one call per item, so an exception partway
 * through leaves the earlier calls already made. ProcessManyGradeXML packs a whole list into one
 * XML string and sends it to the repository in a single call. Search unpacks a positional
 * WCFSearchParameter into typed filters before querying.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class GradeDataController : IDALDataController<Grade>
    {
        /// <summary>
        /// Static, so it is shared by all instances and set only by the static constructor below;
        /// the instance methods keep no state of their own.
        /// </summary>
        private static GradeRepository repository;

        /// <summary>
        /// The static constructor runs once per application domain, so every controller instance
        /// shares the same repository, built with the "Oblavan" argument.
        /// </summary>
        static GradeDataController()
        {
            repository = new GradeRepository("Oblavan");
        }

        #region IDALDataController Members

        public Grade GetOne(int iD)
        {
            return repository.GetGradeByGradeID(iD);
        }

        /// <summary>
        /// Makes one repository lookup per id and returns the results in the same order as the ids.
        /// Duplicate ids give duplicate entries, and an empty list gives an empty result; only a
        /// null list is rejected.
        /// </summary>
        public List<Grade> GetMany(List<Int32> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for Grade.GetMany.");
            }
            else
            {
                List<Grade> items = new List<Grade>();
                foreach (int currentId in iD)
                {
                    items.Add(repository.GetGradeByGradeID(currentId));
                }
                return items;
            }
        }

        public List<Grade> GetAll()
        {
            return repository.GetAllFromGrade();
        }

        /// <summary>
        /// Returns the instance it was given rather than reading the record back, so the caller
        /// sees whatever state that object has after Add.
        /// </summary>
        public Grade InsertOne(Grade domainObject)
        {
            repository.Add(domainObject);

            return domainObject;
        }

        /// <summary>
        /// Adds items in list order and collects each one after its Add returns; if an Add throws,
        /// the exception escapes and nothing is returned for the items already added.
        /// </summary>
        public List<Grade> InsertMany(List<Grade> domainObject)
        {
            List<Grade> insertedData = new List<Grade>();
            foreach (Grade item in domainObject)
            {
                repository.Add(item);
                insertedData.Add(item);
            }
            return insertedData;
        }

        public void UpdateOne(Grade domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<Grade> domainObject)
        {
            foreach (Grade item in domainObject)
            {
                repository.Save(item);
            }
        }

        /// <summary>
        /// Only GradeID selects the record to remove; the other fields of the passed object are not
        /// read.
        /// </summary>
        public void DeleteOne(Grade domainObject)
        {
            repository.Remove(domainObject.GradeID);
        }

        public void DeleteMany(List<Grade> domainObject)
        {
            foreach (Grade item in domainObject)
            {
                repository.Remove(item.GradeID);
            }
        }

        /// <summary>
        /// Writes a Grades root with one Grade element per item, then hands the whole string to the
        /// repository in one call. Text fields go through Global.ReplaceSepciaCharacterXML before
        /// being placed between tags, while numeric fields are concatenated as they are.
        /// </summary>
        public List<Grade> ProcessManyGradeXML(List<Grade> items)
        {
            //XML Creation
            System.Text.StringBuilder xmlItems = new System.Text.StringBuilder("<Grades>");
            // An empty list still produces a complete document: the Grades root with no children.
            foreach (Grade item in items)
            {
                xmlItems.AppendLine("<Grade>");

                xmlItems.AppendLine("<GradeID>" + item.GradeID + "</GradeID>");
                xmlItems.AppendLine("<DivisionID>" + item.DivisionID + "</DivisionID>");
                xmlItems.AppendLine("<GradeName>" + Global.ReplaceSepciaCharacterXML(item.GradeName) + "</GradeName>");
                xmlItems.AppendLine("<GradeDescription>" + Global.ReplaceSepciaCharacterXML(item.GradeDescription) + "</GradeDescription>");
                if (item.Active == null)
                {
                    xmlItems.AppendLine("<Active></Active>");
                }
                else
                {
                    // A set bool value concatenates as "True" or "False".
                    xmlItems.AppendLine("<Active>" + item.Active + "</Active>");
                }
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
                    // "hh" with "tt" writes a 12-hour clock with AM/PM, e.g. 14:05:09 on 3 March
                    // 2024 becomes "2024-03-03 02:05:09 PM"; the AM/PM text follows the invariant
                    // culture.
                    xmlItems.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                }
                xmlItems.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                if (item.LastUpdatedOn == null)
                {
                    xmlItems.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                }
                else
                {
                    // Uses the same format as CreatedOn, so both timestamps in an element are laid
                    // out alike.
                    xmlItems.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }
                xmlItems.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                xmlItems.AppendLine("<Barcode>" + Global.ReplaceSepciaCharacterXML(item.Barcode) + "</Barcode>");
                // A null and an empty ActionRequired both produce an empty element; any other
                // value is passed through Global.ReplaceSepciaCharacterXML first.
                if (string.IsNullOrEmpty(item.ActionRequired))
                {
                    xmlItems.AppendLine("<ActionRequired></ActionRequired>");
                }
                else
                {
                    xmlItems.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                }

                xmlItems.AppendLine("</Grade>");
            }
            xmlItems.AppendLine("</Grades>");

            return repository.ProcessManyGradeXML(xmlItems.ToString());
        }

        /// <summary>
        /// Reads filters by position: SearchObjects[0] is the active flag, SearchInts[0] to [6]
        /// hold the id, division and operator codes, and SearchStrings[0] to [2] hold name,
        /// description and barcode text. Reading an index the caller did not fill throws, and
        /// SearchObjects[0] must be a bool or null for the cast to succeed.
        /// </summary>
        public List<Grade> Search(WCFSearchParameter domainObject)
        {
            Boolean? active = (Boolean?)domainObject.SearchObjects[0];
            Int32? gradeID = domainObject.SearchInts[0];
            Int32? divisionID = domainObject.SearchInts[1];
            Int32? flagsOp = domainObject.SearchInts[2];
            Int32? gradeNameOp = domainObject.SearchInts[3];
            Int32? gradeDescriptionOp = domainObject.SearchInts[4];
            Int32? createdByOp = domainObject.SearchInts[5];
            Int32? lastUpdateByOp = domainObject.SearchInts[6];

            String gradeName = domainObject.SearchStrings[0];
            String gradeDescription = domainObject.SearchStrings[1];
            String barocde = domainObject.SearchStrings[2];

            // The division filter is narrowed from Int32? to Int16? with null kept as null. Name
            // and description are combined with their operator codes through
            // SearchHelper.StringOp, while the barcode and the flags, created-by and
            // last-updated-by codes go to the repository unchanged.
            return repository.GetGradeSearch(gradeID, divisionID == null ? null : (Int16?)divisionID, SearchHelper.StringOp(gradeNameOp, gradeName), SearchHelper.StringOp(gradeDescriptionOp, gradeDescription), active, flagsOp, createdByOp, lastUpdateByOp, barocde);
        }

        #endregion
    }
}
