/*
 * Forwards ResultAdditionalUnit persistence calls, keyed by long IDs, to one repository that all
 * instances of this controller share. Single-item methods pass straight through, and list methods
 * make one repository call per item in list order. ProcessManyResultAdditionalUnitXML serializes a
 * list into one XML string and passes along an optional caller-supplied DbTransaction.
 * GetManyResultAdditionalUnitsByField hands its three strings to the repository untouched. Search
 * unpacks a WCFSearchParameter whose IDs come from SearchBigInts, typed values from SearchObjects,
 * and codes and text from SearchInts and SearchStrings.
 */
#region using
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Data.Common;
using System.Text;
using System;
using System.Globalization;
#endregion

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ResultAdditionalUnitDataController : IDALDataBigIntController<ResultAdditionalUnit>
    {
        /// <summary>
        /// Static, so every instance and every thread shares this repository, which the static
        /// constructor sets before first use.
        /// </summary>
        static ResultAdditionalUnitRepository repository;

        static ResultAdditionalUnitDataController()
        {
            repository = new ResultAdditionalUnitRepository("Oblavan");
        }

        public ResultAdditionalUnit GetOne(long iD)
        {
            return repository.GetResultAdditionalUnitByResultAdditionalUnitID(iD);
        }

        public List<ResultAdditionalUnit> GetMany(List<long> iD)
        {
            // A null list throws; an empty list returns an empty list without any repository call.
            if (iD == null)
            {
                throw new Exception("You must supply an id for ResultAdditionalUnit.GetMany.");
            }

            List<ResultAdditionalUnit> items = new List<ResultAdditionalUnit>();
            // One lookup per long id, in input order; duplicates are looked up again and appear
            // twice in the result.
            foreach (long id in iD)
            {
                items.Add(repository.GetResultAdditionalUnitByResultAdditionalUnitID(id));
            }
            return items;
        }

        public List<ResultAdditionalUnit> GetAll()
        {
            return repository.GetAllFromResultAdditionalUnit();
        }

        public ResultAdditionalUnit InsertOne(ResultAdditionalUnit domainObject)
        {
            // The same instance the caller passed is returned, carrying whatever changes Add made
            // to it.
            repository.Add(domainObject);
            return domainObject;
        }

        public List<ResultAdditionalUnit> InsertMany(List<ResultAdditionalUnit> domainObject)
        {
            List<ResultAdditionalUnit> classNames = new List<ResultAdditionalUnit>();
            // Items are added one per call in list order; an exception from Add stops the loop
            // before later items.
            foreach (ResultAdditionalUnit rau in domainObject)
            {
                repository.Add(rau);
                classNames.Add(rau);
            }
            return classNames;
        }

        public void UpdateOne(ResultAdditionalUnit domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<ResultAdditionalUnit> domainObject)
        {
            // Save is called once per item; an exception leaves the rest of the list unsaved by
            // this loop.
            foreach (ResultAdditionalUnit rau in domainObject)
            {
                repository.Save(rau);
            }
        }

        public void DeleteOne(ResultAdditionalUnit domainObject)
        {
            // Only ResultAdditionalUnitID identifies the row; the other fields are ignored.
            repository.Remove(domainObject.ResultAdditionalUnitID);
        }

        public void DeleteMany(List<ResultAdditionalUnit> domainObject)
        {
            // Removes by ID one item at a time; a null element throws NullReferenceException when
            // its ID is read.
            foreach (ResultAdditionalUnit rau in domainObject)
            {
                repository.Remove(rau.ResultAdditionalUnitID);
            }
        }

        /// <summary>
        /// dbTransaction defaults to null and is handed to the repository unchanged next to the
        /// XML; it has no effect on how the XML is built. An empty list still sends the bare root
        /// element pair.
        /// </summary>
        public List<ResultAdditionalUnit> ProcessManyResultAdditionalUnitXML(List<ResultAdditionalUnit> items, DbTransaction dbTransaction = null)
        {
            StringBuilder xml = new StringBuilder("<ResultAdditionalUnits>");
            foreach (ResultAdditionalUnit resultAdditionalUnit in items)
            {
                xml.AppendLine("<ResultAdditionalUnit>");
                xml.AppendLine("<ResultAdditionalUnitID>" + resultAdditionalUnit.ResultAdditionalUnitID.ToString() + "</ResultAdditionalUnitID>");
                // ResultAdditionalUnitID and ResultID are non-nullable and written with no null
                // check.
                xml.AppendLine("<ResultID>" + resultAdditionalUnit.ResultID.ToString() + "</ResultID>");
                // A null Entry is written as an empty element. Otherwise the value is written with
                // decimal.ToString() under the invariant culture, so the decimal separator is
                // always a dot.
                if (resultAdditionalUnit.Entry == null)
                {
                    xml.AppendLine("<Entry></Entry>");
                }
                else
                {
                    xml.AppendLine("<Entry>" + resultAdditionalUnit.Entry.Value.ToString(CultureInfo.InvariantCulture) + "</Entry>");
                }
                // FormatedEntry, DisplayFormat, MinDL, MinDLDisplay, MaxDL and MaxDLDisplay are
                // not null-checked; each is embedded after Global.ReplaceSepciaCharacterXML.
                xml.AppendLine("<FormatedEntry>" + Global.ReplaceSepciaCharacterXML(resultAdditionalUnit.FormatedEntry) + "</FormatedEntry>");
                if (resultAdditionalUnit.UnitID == null)
                {
                    xml.AppendLine("<UnitID></UnitID>");
                }
                else
                {
                    xml.AppendLine("<UnitID>" + resultAdditionalUnit.UnitID.Value.ToString() + "</UnitID>");
                }
                xml.AppendLine("<DisplayFormat>" + Global.ReplaceSepciaCharacterXML(resultAdditionalUnit.DisplayFormat) + "</DisplayFormat>");
                xml.AppendLine("<MinDL>" + Global.ReplaceSepciaCharacterXML(resultAdditionalUnit.MinDL) + "</MinDL>");
                xml.AppendLine("<MinDLDisplay>" + Global.ReplaceSepciaCharacterXML(resultAdditionalUnit.MinDLDisplay) + "</MinDLDisplay>");
                xml.AppendLine("<MaxDL>" + Global.ReplaceSepciaCharacterXML(resultAdditionalUnit.MaxDL) + "</MaxDL>");
                xml.AppendLine("<MaxDLDisplay>" + Global.ReplaceSepciaCharacterXML(resultAdditionalUnit.MaxDLDisplay) + "</MaxDLDisplay>");
                if (resultAdditionalUnit.Flags == null)
                {
                    xml.AppendLine("<Flags></Flags>");
                }
                else
                {
                    xml.AppendLine("<Flags>" + resultAdditionalUnit.Flags.Value.ToString() + "</Flags>");
                }
                // Active and Apply are written as True or False; UnitID and Flags as plain
                // numbers. Any of them becomes an empty element when null.
                if (resultAdditionalUnit.Active == null)
                {
                    xml.AppendLine("<Active></Active>");
                }
                else
                {
                    xml.AppendLine("<Active>" + resultAdditionalUnit.Active.Value.ToString() + "</Active>");
                }
                if (resultAdditionalUnit.CreatedOn == null)
                {
                    xml.AppendLine("<CreatedOn></CreatedOn>");
                }
                else
                {
                    // Invariant 12-hour pattern with AM or PM, so the timestamp text is the same
                    // under any server culture.
                    xml.AppendLine("<CreatedOn>" + resultAdditionalUnit.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                }
                xml.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(resultAdditionalUnit.CreatedBy) + "</CreatedBy>");
                if (resultAdditionalUnit.LastUpdatedOn == null)
                {
                    xml.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                }
                else
                {
                    xml.AppendLine("<LastUpdatedOn>" + resultAdditionalUnit.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }
                xml.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(resultAdditionalUnit.LastUpdatedBy) + "</LastUpdatedBy>");
                xml.AppendLine("<Name>" + Global.ReplaceSepciaCharacterXML(resultAdditionalUnit.Name) + "</Name>");
                if (resultAdditionalUnit.Apply == null)
                {
                    xml.AppendLine("<Apply></Apply>");
                }
                else
                {
                    xml.AppendLine("<Apply>" + resultAdditionalUnit.Apply.Value.ToString() + "</Apply>");
                }
                // Null and empty ActionRequired are treated alike as an empty element; only
                // non-empty text is escaped and written.
                if (String.IsNullOrEmpty(resultAdditionalUnit.ActionRequired))
                {
                    xml.AppendLine("<ActionRequired></ActionRequired>");
                }
                else
                {
                    xml.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(resultAdditionalUnit.ActionRequired) + "</ActionRequired>");
                }
                xml.AppendLine("</ResultAdditionalUnit>");
            }
            xml.AppendLine("</ResultAdditionalUnits>");
            return repository.ProcessManyResultAdditionalUnitXML(xml.ToString(), dbTransaction);
        }

        public List<ResultAdditionalUnit> GetManyResultAdditionalUnitsByField(string xmlFields, string searchField, string extraParameter = "")
        {
            // Pure pass-through. extraParameter is an empty string when omitted, and the
            // repository decides how the three strings are used.
            return repository.GetManyResultAdditionalUnitsByField(xmlFields, searchField, extraParameter);
        }

        /// <summary>
        /// Requires SearchBigInts[0] and [1], SearchObjects[0] and [1], SearchInts[0] to [9] and
        /// SearchStrings[0] to [6]; a missing slot makes the indexing throw.
        /// </summary>
        public List<ResultAdditionalUnit> Search(WCFSearchParameter domainObject)
        {
            long? resultAdditionalUnitID = domainObject.SearchBigInts[0];
            long? resultID = domainObject.SearchBigInts[1];
            // Unboxing to decimal? succeeds only for a boxed decimal or null, so a boxed int or
            // double here throws InvalidCastException. SearchObjects[1] must likewise hold a bool
            // or null.
            decimal? entry = (decimal?)domainObject.SearchObjects[0];
            int? unitID = domainObject.SearchInts[0];
            bool? active = (bool?)domainObject.SearchObjects[1];
            // SearchInts[1] holds searchType; only index 0 carries an ID, unitID.
            int? searchType = domainObject.SearchInts[1];
            int? searchType1 = domainObject.SearchInts[2];
            int? searchType2 = domainObject.SearchInts[3];
            int? searchType4 = domainObject.SearchInts[4];
            int? searchType5 = domainObject.SearchInts[5];
            int? searchType6 = domainObject.SearchInts[6];
            int? searchType7 = domainObject.SearchInts[7];
            int? searchType8 = domainObject.SearchInts[8];
            int? searchType9 = domainObject.SearchInts[9];
            string formatedEntry = domainObject.SearchStrings[0];
            string displayFormat = domainObject.SearchStrings[1];
            string minDL = domainObject.SearchStrings[2];
            string minDLDisplay = domainObject.SearchStrings[3];
            string maxDL = domainObject.SearchStrings[4];
            string maxDLDisplay = domainObject.SearchStrings[5];
            string searchOption7 = domainObject.SearchStrings[6];

            // searchType1, 2, 4, 5, 6 and 7 are paired through SearchHelper.StringOp with
            // formatedEntry, displayFormat, minDL, minDLDisplay, maxDL and maxDLDisplay in that
            // order. entry, unitID, active, searchType, searchType8, searchType9 and searchOption7
            // are passed unchanged.
            return repository.GetResultAdditionalUnitSearch(resultAdditionalUnitID, resultID, entry, SearchHelper.StringOp(searchType1, formatedEntry), unitID, SearchHelper.StringOp(searchType2, displayFormat), SearchHelper.StringOp(searchType4, minDL), SearchHelper.StringOp(searchType5, minDLDisplay), SearchHelper.StringOp(searchType6, maxDL), SearchHelper.StringOp(searchType7, maxDLDisplay), searchType, active, searchType8, searchType9, searchOption7);
        }
    }
}
