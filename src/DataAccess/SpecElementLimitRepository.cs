/*
 * Reads SpecElementLimit rows through inherited Repository calls keyed on SpecElementLimitID: all
 * rows, one row by key, a search, and a field-based list lookup that takes two strings. Each
 * method forwards its arguments to a single base call and returns that call's result.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SpecElementLimitRepository : Repository<SpecElementLimit>
    {
        public SpecElementLimitRepository(string databaseName) : base(databaseName, "SpecElementLimitID")
        {
        }

        public List<SpecElementLimit> GetAllFromSpecElementLimit()
        {
            return GetAll();
        }

        /// <summary>
        /// Both strings go to GetManyByField in the order given, xmlFields then searchField. Since
        /// both are string, swapped arguments compile without warning.
        /// </summary>
        public List<SpecElementLimit> GetManySpecElementLimitByIDs(string xmlFields, string searchField)
        {
            return GetManyByField(xmlFields, searchField);
        }

        public SpecElementLimit GetSpecElementLimitBySpecElementLimitID(int specElementLimitID)
        {
            return GetOne(specElementLimitID);
        }

        /// <summary>
        /// effectiveVersion, ratingTypeID, intLowerLimit, intUpperLimit, checkElementPublish, checkLowerLimit, checkUpperLimit, publishLowerLimit, publishUpperLimit, dataFormatID, precision, unit, checkElementCondition, elementID, startEffectiveDate name no column of SpecElementLimit, so they filter nothing.
        /// </summary>
        public List<SpecElementLimit> GetSpecElementLimitSearch(int? specElementLimitID, int? specID, int? effectiveVersion, int? ratingTypeID, string intLowerLimit, string intUpperLimit, string checkElementPublish, string checkLowerLimit, string checkUpperLimit, string publishLowerLimit, string publishUpperLimit, int? dataFormatID, string precision, string unit, int? checkElementCondition, int? elementID, string startEffectiveDate)
        {
            // The 17 values become same-named properties of one object, so specElementLimitID and
            // specID travel with the rest, and unset values are sent as null.
            return Search(new { specElementLimitID, specID, effectiveVersion, ratingTypeID, intLowerLimit, intUpperLimit, checkElementPublish, checkLowerLimit, checkUpperLimit, publishLowerLimit, publishUpperLimit, dataFormatID, precision, unit, checkElementCondition, elementID, startEffectiveDate });
        }
    }
}
