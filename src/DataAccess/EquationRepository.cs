/*
 * Forwards Equation reads to the generic repository: one row by its key, all rows, a search by
 * named values, and many rows by a field and an XML list of values.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class EquationRepository : Repository<Equation>
    {
        public EquationRepository(string databaseName) : base(databaseName, "EquationID")
        {
        }

        public Equation GetEquationByEquationID(int equationID)
        {
            return GetOne(equationID);
        }

        public List<Equation> GetAllFromEquation()
        {
            return GetAll();
        }

        /// <summary>
        /// Only disabled and locationID name columns of Equation; the other values filter nothing.
        /// </summary>
        public List<Equation> GetEquationSearch(bool? disabled, int? locationID, string locationCode, string locationName, string equationNotes, int? groupID, int? isAlwaysIndependent, int? _operator, int? useFormula, string operator2)
        {
            // The operator value reaches Search as a property named _operator, underscore
            // included, because the anonymous object copies the parameter name.
            return Search(new { disabled, locationID, locationCode, locationName, equationNotes, groupID, isAlwaysIndependent, _operator, useFormula, operator2 });
        }

        public List<Equation> GetManyEquationByIDs(string xmlEquationIDs, string fieldName)
        {
            // Both strings pass unchanged, the XML list first and the field name second; swapping
            // them at a call site would still compile.
            return GetManyByField(xmlEquationIDs, fieldName);
        }
    }
}
