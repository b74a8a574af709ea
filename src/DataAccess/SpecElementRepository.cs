/*
 * Reads SpecElement rows through inherited Repository calls keyed on SpecElementID, including a
 * field-based list lookup driven by two strings; nothing is computed here.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SpecElementRepository : Repository<SpecElement>
    {
        public SpecElementRepository(string databaseName) : base(databaseName, "SpecElementID")
        {
        }

        public List<SpecElement> GetAllFromSpecElement()
        {
            return GetAll();
        }

        /// <summary>
        /// xmlFields and searchField are passed on in that order to GetManyByField. Both are
        /// strings, so a swap compiles.
        /// </summary>
        public List<SpecElement> GetManySpecElementByIDs(string xmlFields, string searchField)
        {
            return GetManyByField(xmlFields, searchField);
        }

        public SpecElement GetSpecElementBySpecElementID(int specElementID)
        {
            return GetOne(specElementID);
        }

        /// <summary>
        /// classificationTypeID, longName, shortName, formula, elementGroupID, elementID, conditionOperator, commentOperator, actionRequiredOperator, condition name no column of SpecElement, so they filter nothing.
        /// </summary>
        public List<SpecElement> GetSpecElementSearch(int? classificationTypeID, long? specElementID, string longName, string shortName, string formula, int? elementGroupID, int? elementID, int? conditionOperator, int? commentOperator, int? actionRequiredOperator, string condition)
        {
            // specElementID is a long? here, although GetOne above takes an int. All eleven values
            // reach Search as same-named properties.
            return Search(new { classificationTypeID, specElementID, longName, shortName, formula, elementGroupID, elementID, conditionOperator, commentOperator, actionRequiredOperator, condition });
        }
    }
}
