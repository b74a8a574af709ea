/*
 * Provides the same repository-backed create, read, update, delete, bulk XML and search operations
 * for accreditation reporting rules. It uses one repository built once in the static constructor
 * and shared by all instances. Single-item methods call the repository directly, and list methods
 * call the single-item repository method once per element, in order.
 * ProcessManyAccreditationReportingRuleXML serialises a list into one XML document for a single
 * repository call. Search maps positional WCFSearchParameter slots onto the repository's search
 * arguments, converting only the rule name filter with SearchHelper.StringOp.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class AccreditationReportingRuleDataController : IDALDataController<AccreditationReportingRule>
    {
        #region Class variables

        /// <summary>
        /// Shared by every call; set once when the type is initialised and never replaced
        /// afterwards.
        /// </summary>
        private static AccreditationReportingRuleRepository repository;
        #endregion Class variables

        #region Static constructor
        /// <summary>
        /// Static constructor
        /// </summary>
        static AccreditationReportingRuleDataController()
        {
            repository = new AccreditationReportingRuleRepository("Oblavan");
        }
        #endregion Static constructor

        public AccreditationReportingRule GetOne(int iD)
        {
            return repository.GetAccreditationReportingRuleByAccreditationReportingRuleID(iD);
        }

        /// <summary>
        /// Makes one lookup per id, in input order. Duplicate ids are looked up again, an empty
        /// list returns an empty list, and null throws.
        /// </summary>
        public List<AccreditationReportingRule> GetMany(List<int> iD)
        {
            if (iD == null)
                throw new Exception("You must supply an id for AccreditationReportingRule.GetMany.");
            List<AccreditationReportingRule> retAccreditationReportingRule = new List<AccreditationReportingRule>();

            foreach (int accreditationReportingRuleID in iD)
                retAccreditationReportingRule.Add(repository.GetAccreditationReportingRuleByAccreditationReportingRuleID(accreditationReportingRuleID));
            return retAccreditationReportingRule;
        }

        public List<AccreditationReportingRule> GetAll()
        {
            return repository.GetAllFromAccreditationReportingRule();
        }
    
        /// <summary>
        /// Gives back the object passed in after Add rather than reading it back from the
        /// repository.
        /// </summary>
        public AccreditationReportingRule InsertOne(AccreditationReportingRule domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Items are added one by one with no rollback here. An exception from Add leaves earlier
        /// items added and discards the return list.
        /// </summary>
        public List<AccreditationReportingRule> InsertMany(List<AccreditationReportingRule> domainObject)
        {
            List<AccreditationReportingRule> ret = new List<AccreditationReportingRule>();
            foreach(AccreditationReportingRule o in domainObject)
            {
                repository.Add(o);
                ret.Add(o);
            }
            return ret;
        }

        public void UpdateOne(AccreditationReportingRule domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Each rule is saved in its own call, in order; a failure leaves earlier saves in place.
        /// </summary>
        public void UpdateMany(List<AccreditationReportingRule> domainObject)
        {
            foreach(AccreditationReportingRule o in domainObject)
            {
                repository.Save(o);
            }
        }

        /// <summary>
        /// Deletes by AccreditationReportingRuleID alone; other fields of the object are ignored.
        /// </summary>
        public void DeleteOne(AccreditationReportingRule domainObject)
        {
            repository.Remove(domainObject.AccreditationReportingRuleID);
        }

        public void DeleteMany(List<AccreditationReportingRule> domainObject)
        {
            foreach(AccreditationReportingRule o in domainObject)
            {
                repository.Remove(o.AccreditationReportingRuleID);
            }
        }

        /// <summary>
        /// Produces a root AccreditationReportingRules element with one child per item. Text fields
        /// are escaped with Global.ReplaceSepciaCharacterXML, and null nullable fields become empty
        /// elements, so every item has the same children.
        /// </summary>
        public List<AccreditationReportingRule> ProcessManyAccreditationReportingRuleXML(List<AccreditationReportingRule> items)
        {
            // The root tag is added without a line break, so the first item tag follows on the
            // same line.
            StringBuilder xml = new StringBuilder("<AccreditationReportingRules>");
            foreach (AccreditationReportingRule item in items)
            {
                xml.AppendLine("<AccreditationReportingRule>");
                xml.AppendLine("<AccreditationReportingRuleID>" + item.AccreditationReportingRuleID.ToString() + "</AccreditationReportingRuleID>");
                xml.AppendLine("<RuleName>" + Global.ReplaceSepciaCharacterXML(item.RuleName) + "</RuleName>");
                // Integer ids use plain ToString, while the threshold below uses the invariant
                // culture, so its decimal separator is always a dot, for example 2.5.
                if (item.AccreditationBodyID == null)
                    xml.AppendLine("<AccreditationBodyID></AccreditationBodyID>");
                else
                    xml.AppendLine("<AccreditationBodyID>" + item.AccreditationBodyID.Value.ToString() + "</AccreditationBodyID>");
                if (item.MinReportThreshold == null)
                    xml.AppendLine("<MinReportThreshold></MinReportThreshold>");
                else
                    xml.AppendLine("<MinReportThreshold>" + item.MinReportThreshold.Value.ToString(CultureInfo.InvariantCulture) + "</MinReportThreshold>");
                if (item.DivisionID == null)
                    xml.AppendLine("<DivisionID></DivisionID>");
                else
                    xml.AppendLine("<DivisionID>" + item.DivisionID.Value.ToString() + "</DivisionID>");
                if (item.LocationID == null)
                    xml.AppendLine("<LocationID></LocationID>");
                else
                    xml.AppendLine("<LocationID>" + item.LocationID.Value.ToString() + "</LocationID>");
                if (item.Active == null)
                    xml.AppendLine("<Active></Active>");
                else
                    xml.AppendLine("<Active>" + item.Active.Value.ToString() + "</Active>");
                if (item.Flags == null)
                    xml.AppendLine("<Flags></Flags>");
                else
                    xml.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>");
                // Dates use a 12-hour clock with an invariant AM/PM marker; for example, 14:05:09
                // becomes 02:05:09 PM.
                if (item.CreatedOn == null)
                    xml.AppendLine("<CreatedOn></CreatedOn>");
                else
                    xml.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + " </CreatedOn>");
                xml.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                if (item.LastUpdatedOn == null)
                    xml.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                else
                    xml.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                xml.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                // Null and empty text are treated alike and give an empty element.
                if (String.IsNullOrEmpty(item.ActionRequired))
                    xml.AppendLine("<ActionRequired></ActionRequired>");
                else
                    xml.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                xml.AppendLine("</AccreditationReportingRule>");

            }
            xml.AppendLine("</AccreditationReportingRules>");
            return repository.ProcessManyAccreditationReportingRuleXML(xml.ToString());
        }

        /// <summary>
        /// Slot layout: SearchObjects 0 and 1 are the threshold and Active. SearchInts 0 to 7 are
        /// the rule id, body id, division, location, flags, rule name operator and the two date
        /// operators. SearchStrings 0 and 1 are the rule name and CreatedBy, with LastUpdatedBy
        /// optional at 2.
        /// </summary>
        public List<AccreditationReportingRule> Search(WCFSearchParameter domainObject)
        {
            // These are unboxing casts. A null slot gives a null filter, and a boxed value of
            // another type throws an InvalidCastException.
            var MinReportThreshold = (decimal?)domainObject.SearchObjects[0];
            var Active = (bool?)domainObject.SearchObjects[1];

            var AccreditationReportingRuleID = domainObject.SearchInts[0];
            var RuleNameOp = domainObject.SearchInts[5];
            var AccreditationBodyID = domainObject.SearchInts[1];
            var Flags = domainObject.SearchInts[4];
            var DivisionID = domainObject.SearchInts[2];
            var LocationID = domainObject.SearchInts[3];
            var CreatedOnOp = domainObject.SearchInts[6];
            var LastUpdatedOnOp = domainObject.SearchInts[7];
            var RuleName = domainObject.SearchStrings[0];
            var CreatedBy = domainObject.SearchStrings[1];
            // LastUpdatedBy defaults to an empty string so callers may send only two search
            // strings; with three or more, the third one is used.
            var LastUpdatedBy = string.Empty;
            if (domainObject.SearchStrings.Length >= 3)
            {
                LastUpdatedBy = domainObject.SearchStrings[2];
            }

            // Only the rule name is combined with its operator. DivisionID is cast to Int16?, so
            // null stays null but the value must fit the Int16 range. CreatedBy and LastUpdatedBy
            // go through as raw text, and the date operators go through without values.
            List<AccreditationReportingRule> retAccreditationReportingRules =
                repository.GetAccreditationReportingRuleSearch(
                AccreditationReportingRuleID,
                SearchHelper.StringOp(RuleNameOp, RuleName),
                AccreditationBodyID,
                MinReportThreshold,
                (Int16?)DivisionID,
                LocationID,
                Active,
                Flags,
                CreatedOnOp,
                LastUpdatedOnOp,
                CreatedBy,
                LastUpdatedBy
                 );

            return retAccreditationReportingRules;
        }
    }
}
