/*
 * Runs two fixed parameterised SELECTs over the StandardCRM table and maps the rows to
 * StandardCRMCustom. Here the base Repository gets only a database name and no key column, and
 * both methods go through its Query method.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Read-only lookups of the StandardCRM records, returned as StandardCRMCustom.
    /// </summary>
    public class StandardCRMCustomRepository : Repository
    {
        public StandardCRMCustomRepository(string databaseName) : base(databaseName)
        {
        }

        public List<StandardCRMCustom> GetStandardCRMByElement(string element, int locationID)
        {
            // Element and LocationID must both match exactly. Rows come back in StandardCRMID
            // order.
            return Query<StandardCRMCustom>("SELECT * FROM [StandardCRM] WHERE [Element] = @element AND [LocationID] = @locationID ORDER BY [StandardCRMID]",
                new { element, locationID });
        }

        public List<StandardCRMCustom> GetStandardCRMByStandardId(int standardId, string element, int locationID)
        {
            // This is the same query narrowed to one standard, so it returns a subset of what
            // GetStandardCRMByElement gives for the same element and location.
            return Query<StandardCRMCustom>("SELECT * FROM [StandardCRM] WHERE [StandardID] = @standardId AND [Element] = @element AND [LocationID] = @locationID ORDER BY [StandardCRMID]",
                new { standardId, element, locationID });
        }
    }
}
