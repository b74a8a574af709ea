/*
 * Exposes BusinessUnit records through the generic repository, with fetch-all, fetch-by-key and a
 * search that forwards its arguments to Search.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class BusinessUnitRepository : Repository<BusinessUnit>
    {
        /// <summary>
        /// The key here is BusinessUnitName, a text column, so the lookup below takes the name
        /// string rather than a number.
        /// </summary>
        public BusinessUnitRepository(string databaseName) : base(databaseName, "BusinessUnitName")
        {
        }

        public List<BusinessUnit> GetAllFromBusinessUnit()
        {
            return GetAll();
        }

        public BusinessUnit GetBusinessUnitByBusinessUnitName(string businessUnitName)
        {
            return GetOne(businessUnitName);
        }

        /// <summary>
        /// status, displayOrder, abbreviationNameOp, descriptionOp, abbreviationName name no column of BusinessUnit, so they filter nothing.
        /// </summary>
        public List<BusinessUnit> GetBusinessUnitSearch(bool? status, int? displayOrder, string businessUnitName, int? abbreviationNameOp, int? descriptionOp, string abbreviationName)
        {
            // businessUnitName is the one argument absent from the list above, so it alone narrows
            // the result.
            return Search(new { status, displayOrder, businessUnitName, abbreviationNameOp, descriptionOp, abbreviationName });
        }
    }
}
