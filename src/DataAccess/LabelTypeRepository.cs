/*
 * Reads LabelType records through the Repository base, keyed on LabelTypeID: the full list, one
 * row by key, and a search. System is imported for the DateTime? parameters of that search.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class LabelTypeRepository : Repository<LabelType>
    {
        public LabelTypeRepository(string databaseName) : base(databaseName, "LabelTypeID")
        {
        }

        public List<LabelType> GetAllFromLabelType()
        {
            return GetAll();
        }

        public LabelType GetLabelTypeByLabelTypeID(int labelTypeID)
        {
            return GetOne(labelTypeID);
        }

        /// <summary>
        /// labelDescription, labelInstructions, isDefaultLabelType, numberOfLabels, dateModifiedOn, labelPrintDescription, dateCreatedOn, printText, internalUseOnly, isActive, extendedAttributes name no column of LabelType, so they filter nothing.
        /// </summary>
        public List<LabelType> GetLabelTypeSearch(int? labelTypeID, string labelDescription, string labelInstructions, bool? isDefaultLabelType, int? numberOfLabels, DateTime? dateModifiedOn, string labelPrintDescription, DateTime? dateCreatedOn, string printText, int? internalUseOnly, int? isActive, string extendedAttributes)
        {
            // Of the twelve values only labelTypeID names a column. The anonymous object's member
            // names come from the parameter names and are what Search compares, so renaming a
            // parameter changes what it filters.
            return Search(new { labelTypeID, labelDescription, labelInstructions, isDefaultLabelType, numberOfLabels, dateModifiedOn, labelPrintDescription, dateCreatedOn, printText, internalUseOnly, isActive, extendedAttributes });
        }
    }
}
