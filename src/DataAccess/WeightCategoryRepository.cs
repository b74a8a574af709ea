/*
 * Reads WeightCategory records through the Repository base, keyed on WeightCategoryID, including a
 * lookup of a single record by location.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class WeightCategoryRepository : Repository<WeightCategory>
    {
        public WeightCategoryRepository(string databaseName) : base(databaseName, "WeightCategoryID")
        {
        }

        public List<WeightCategory> GetAllFromWeightCategory()
        {
            return GetAll();
        }

        public WeightCategory GetWeightCategoryByWeightCategoryID(int weightCategoryID)
        {
            return GetOne(weightCategoryID);
        }

        /// <summary>
        /// label, categoryDescOp, isDisabled, lensUnitID, jobSpecificAdditions, creator, categoryDesc name no column of WeightCategory, so they filter nothing.
        /// </summary>
        public List<WeightCategory> GetWeightCategorySearch(int? weightCategoryID, string label, string categoryDescOp, bool? isDisabled, int? locationID, int? lensUnitID, string jobSpecificAdditions, int? creator, int? categoryDesc)
        {
            // Only weightCategoryID and locationID remain to filter by after the summary's
            // exclusions; categoryDesc arrives as an int? and is among the excluded ones.
            return Search(new { weightCategoryID, label, categoryDescOp, isDisabled, locationID, lensUnitID, jobSpecificAdditions, creator, categoryDesc });
        }

        public WeightCategory GetWeightCategoryByLocationID(int locationID)
        {
            // GetOneWhere returns one record for the location; if several categories share the
            // location, the base decides which one comes back, not this method.
            return GetOneWhere(new { locationID });
        }
    }
}
