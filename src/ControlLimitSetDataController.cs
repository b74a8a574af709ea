/*
 * Maps each data-access call for control-limit sets onto one static ControlLimitSetRepository.
 * Single-item methods forward straight to it. The Many variants loop over their list and call the
 * same single-item repository method for each element, in list order.
 * ProcessManyControlLimitSetXML instead serialises a whole list into one XML string, hands it to
 * the repository in one call and returns the list the repository produces. Search unpacks a
 * positional WCFSearchParameter into typed filters for GetControlLimitSetSearch. No state lives on
 * the instance; all instances share the one repository.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.DataAccess;
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Business-layer controller for control-limit sets keyed by long IDs; every call goes through
    /// one shared repository bound to the "Oblavan" connection name.
    /// </summary>
    public class ControlLimitSetDataController : IDALDataBigIntController<ControlLimitSet>
    {
        /// <summary>
        /// Static, so it is created once when the class is first used, and every controller
        /// instance goes through this same repository object.
        /// </summary>
        private static ControlLimitSetRepository repository = new ControlLimitSetRepository("Oblavan");

        public ControlLimitSet GetOne(long iD)
        {
            // Single lookup by primary key; whatever the repository returns for an ID it does not
            // hold is passed back unchanged.
            return repository.GetControlLimitSetByControlLimitSetID(iD);
        }

        public List<ControlLimitSet> GetMany(List<long> iD)
        {
            // A null list is rejected with a plain Exception, while an empty list passes the check
            // and yields an empty result without any repository call.
            if (iD == null)
            {
                throw new Exception("You must supply an id for ControlLimitSet.GetMany.");
            }

            List<ControlLimitSet> controlLimitSetList = new List<ControlLimitSet>();


            // One repository round trip per ID, so results keep the input order and a duplicate ID
            // is fetched and added twice; for example, the IDs [5, 5, 9] give three entries.
            foreach (var id in iD)
            {
                controlLimitSetList.Add(repository.GetControlLimitSetByControlLimitSetID(id));
            }

            return controlLimitSetList;
        }

        public List<ControlLimitSet> GetAll()
        {
            return repository.GetAllFromControlLimitSet();
        }

        public ControlLimitSet InsertOne(ControlLimitSet domainObject)
        {
            // Add receives this exact instance and the same reference is returned, so any values
            // Add sets on the object are visible to the caller.
            repository.Add(domainObject);
            return domainObject;
        }

        public List<ControlLimitSet> InsertMany(List<ControlLimitSet> domainObject)
        {
            List<ControlLimitSet> controlLimitSetList = new List<ControlLimitSet>();

            // Items are added one at a time; if Add throws part-way, the earlier items have
            // already been passed to the repository and no list is returned. A null list throws
            // NullReferenceException at the foreach.
            foreach (ControlLimitSet controlLimitSet in domainObject)
            {
                repository.Add(controlLimitSet);
                controlLimitSetList.Add(controlLimitSet);
            }

            return controlLimitSetList;
        }

        public void UpdateOne(ControlLimitSet domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<ControlLimitSet> domainObject)
        {
            // Each item is saved separately in list order; a failure stops the loop after the
            // earlier items have already gone to Save.
            foreach (ControlLimitSet controlLimitSet in domainObject)
            {
                repository.Save(controlLimitSet);
            }
        }

        public void DeleteOne(ControlLimitSet domainObject)
        {
            // Only ControlLimitSetID is read from the object, so an instance carrying just the key
            // is enough; a null argument throws NullReferenceException.
            repository.Remove(domainObject.ControlLimitSetID);
        }

        public void DeleteMany(List<ControlLimitSet> domainObject)
        {
            foreach (ControlLimitSet controlLimitSet in domainObject)
            {
                repository.Remove(controlLimitSet.ControlLimitSetID);
            }
        }

        public List<ControlLimitSet> ProcessManyControlLimitSetXML(List<ControlLimitSet> items)
        {
            // The root tag is seeded without a newline, so the first child element follows it on
            // the same line; with an empty list the result is just the opening and closing root
            // tags followed by a newline.
            StringBuilder sb = new StringBuilder("<ControlLimitSets>");

            foreach (ControlLimitSet item in items)
            {
                sb.AppendLine("<ControlLimitSet>");
                // The key has no null branch, so every element carries an ID value.
                sb.AppendLine("<ControlLimitSetID>" + item.ControlLimitSetID.ToString() + "</ControlLimitSetID>");
                // Each nullable field follows one rule: null becomes an empty element such as
                // <ChartID></ChartID>, otherwise the value's ToString() goes between the tags.
                if (item.ChartID == null)
                {
                    sb.AppendLine("<ChartID></ChartID>");
                }
                else
                {
                    sb.AppendLine("<ChartID>" + item.ChartID.Value.ToString() + "</ChartID>");
                }
                if (item.ChartDataID == null)
                {
                    sb.AppendLine("<ChartDataID></ChartDataID>");
                }
                else
                {
                    sb.AppendLine("<ChartDataID>" + item.ChartDataID.Value.ToString() + "</ChartDataID>");
                }
                if (item.ChartTypeID == null)
                {
                    sb.AppendLine("<ChartTypeID></ChartTypeID>");
                }
                else
                {
                    sb.AppendLine("<ChartTypeID>" + item.ChartTypeID.Value.ToString() + "</ChartTypeID>");
                }
                // Description is passed through Global.ReplaceSepciaCharacterXML with no null
                // check here, unlike the nullable fields around it; how a null string comes out
                // depends on that method.
                sb.AppendLine("<Description>" + Global.ReplaceSepciaCharacterXML(item.Description) + "</Description>");
                if (item.StatisticalAnalysisID == null)
                {
                    sb.AppendLine("<StatisticalAnalysisID></StatisticalAnalysisID>");
                }
                else
                {
                    sb.AppendLine("<StatisticalAnalysisID>" + item.StatisticalAnalysisID.Value.ToString() + "</StatisticalAnalysisID>");
                }
                if (item.Sequence == null)
                {
                    sb.AppendLine("<Sequence></Sequence>");
                }
                else
                {
                    sb.AppendLine("<Sequence>" + item.Sequence.Value.ToString() + "</Sequence>");
                }
                if (item.GroupID == null)
                {
                    sb.AppendLine("<GroupID></GroupID>");
                }
                else
                {
                    sb.AppendLine("<GroupID>" + item.GroupID.Value.ToString() + "</GroupID>");
                }
                if (item.DivisionID == null)
                {
                    sb.AppendLine("<DivisionID></DivisionID>");
                }
                else
                {
                    sb.AppendLine("<DivisionID>" + item.DivisionID.Value.ToString() + "</DivisionID>");
                }
                if (item.LocationID == null)
                {
                    sb.AppendLine("<LocationID></LocationID>");
                }
                else
                {
                    sb.AppendLine("<LocationID>" + item.LocationID.Value.ToString() + "</LocationID>");
                }
                if (item.Active == null)
                {
                    sb.AppendLine("<Active></Active>");
                }
                else
                {
                    sb.AppendLine("<Active>" + item.Active.Value.ToString() + "</Active>");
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
                    // The 12-hour "hh" with "tt" form, e.g. 2:05 PM on 3 July 2021 becomes
                    // "2021-07-03 02:05:00 PM"; the AM/PM designator follows the invariant culture.
                    sb.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                }
                sb.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                if (item.LastUpdatedOn == null)
                {
                    sb.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                }
                else
                {
                    // Same 12-hour format as CreatedOn, so a time of 00:30 is written as 12:30:00
                    // AM.
                    sb.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }
                sb.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                // IsNullOrEmpty treats null and an empty string alike: both give an empty
                // ActionRequired element without calling ReplaceSepciaCharacterXML.
                if (String.IsNullOrEmpty(item.ActionRequired))
                {
                    sb.AppendLine("<ActionRequired></ActionRequired>");
                }
                else
                {
                    // ActionRequired passes through ReplaceSepciaCharacterXML, like the other text
                    // fields.
                    sb.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                }
                sb.AppendLine("</ControlLimitSet>");
            }
            sb.AppendLine("</ControlLimitSets>");

            // The whole list goes to the repository as one string in a single call, and the
            // returned list comes from the repository rather than from items.
            return repository.ProcessManyControlLimitSetXML(sb.ToString());
        }

        public List<ControlLimitSet> Search(WCFSearchParameter domainObject)
        {
            // SearchObjects[0] must be null or a boxed bool; any other boxed type makes this cast
            // throw InvalidCastException.
            bool? boolean_Active = (bool?)domainObject.SearchObjects[0];
            // Filters are positional: SearchInts slots 0-4 carry values and slots 5-8 carry
            // operator codes, so the client must fill each collection in exactly this order; a
            // collection with fewer entries than the highest index read makes the indexing throw.
            int? int_Sequence = domainObject.SearchInts[0];
            int? int_GroupID = domainObject.SearchInts[1];
            int? int_DivisionID = domainObject.SearchInts[2];
            int? int_Flags = domainObject.SearchInts[3];
            int? int_LocationID = domainObject.SearchInts[4];
            int? int_Active_BoolOp = domainObject.SearchInts[5];
            int? int_CreatedBy_StringOp = domainObject.SearchInts[6];
            int? int_CreatedOn_DateOp = domainObject.SearchInts[7];
            int? int_LastUpdatedOn_DateOp = domainObject.SearchInts[8];
            string string_CreatedBy = domainObject.SearchStrings[0];
            string string_LastUpdatedBy = domainObject.SearchStrings[1];
            long? bigint_ControlLimitSetID = domainObject.SearchBigInts[0];
            long? bigint_ChartID = domainObject.SearchBigInts[1];
            long? bigint_ChartTypeID = domainObject.SearchBigInts[2];
            long? bigint_StatisticalAnalysisID = domainObject.SearchBigInts[3];

            // Arguments follow the repository's parameter order, not the slot order read above.
            // CreatedBy is combined with its operator code by SearchHelper.StringOp, while
            // LastUpdatedBy goes through as raw text. The (short?) cast keeps null as null and, in
            // the default unchecked context, wraps an out-of-range value; for example, 70000
            // becomes 4464.
            List<ControlLimitSet> result = repository.GetControlLimitSetSearch(
                bigint_ControlLimitSetID
                , bigint_ChartID
                , bigint_ChartTypeID
                , int_Sequence
                , SearchHelper.StringOp(int_CreatedBy_StringOp, string_CreatedBy)
                , bigint_StatisticalAnalysisID
                , int_GroupID
                , int_DivisionID
                , (short?)int_Flags
                , int_LocationID
                , boolean_Active
                , int_Active_BoolOp
                , int_CreatedOn_DateOp
                , int_LastUpdatedOn_DateOp
                , string_LastUpdatedBy
                );

            return result;
        }
    }
}
