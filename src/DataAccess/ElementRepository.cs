/*
 * Reads Element records keyed on ElementID. It returns all of them, one by id, the result of a
 * search, or every element that shares a digest code through GetManyWhere.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ElementRepository : Repository<Element>
    {
        public ElementRepository(string databaseName) : base(databaseName, "ElementID")
        {
        }

        public List<Element> GetAllFromElement()
        {
            return GetAll();
        }

        public Element GetElementByElementID(int elementID)
        {
            return GetOne(elementID);
        }

        /// <summary>
        /// disabled, elementGroupID, equipmentProfile, xRFFormula, symXRF, legalElementSymbol, errorLimit, alternateEPMethod, elementCode, @operator, symMetric2, symMetric5 name no column of Element, so they filter nothing.
        /// </summary>
        public List<Element> GetElementSearch(bool? disabled, int? elementID, int? elementGroupID, int? equipmentProfile, int? xRFFormula, string symXRF, string legalElementSymbol, string errorLimit, string alternateEPMethod, string elementCode, short? @operator, int? symMetric2, int? symMetric5, string digestCode)
        {
            // digestCode is not among the arguments that name no column, so it and elementID are
            // the filters that can narrow this search. @operator reaches Search as a property
            // named operator.
            return Search(new { disabled, elementID, elementGroupID, equipmentProfile, xRFFormula, symXRF, legalElementSymbol, errorLimit, alternateEPMethod, elementCode, @operator, symMetric2, symMetric5, digestCode });
        }

        /// <summary>
        /// GetManyWhere returns the whole list of matches, unlike the single GetOneWhere result in
        /// DigestRepository. The property name digestCode is what ties the filter to the DigestCode
        /// column.
        /// </summary>
        public List<Element> GetElementByDigestCode(string digestCode)
        {
            return GetManyWhere(new { digestCode });
        }
    }
}
