/*
 * Reads StandardSet rows by handing each call straight to a method of the Repository<StandardSet>
 * base, which the constructor sets up with the database name and the "StandardSetID" name.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class StandardSetRepository : Repository<StandardSet>
    {
        /// <summary>
        /// The class keeps no fields of its own; both constructor arguments go to the base
        /// unchanged.
        /// </summary>
        public StandardSetRepository(string databaseName) : base(databaseName, "StandardSetID")
        {
        }

        public List<StandardSet> GetAllFromStandardSet()
        {
            return GetAll();
        }

        /// <summary>
        /// standardClassID, contextID, standardSetName, standardSetCode, newSearch, activeOperator, orderByField, pageNumber, pageSize, isoMethod, procedureListing, procedureListingOperator, standardGroupID name no column of StandardSet, so they filter nothing.
        /// </summary>
        public List<StandardSet> GetStandardSetSearch(int? standardSetID, int? standardClassID, int? contextID, string standardSetName, string standardSetCode, bool? newSearch, int? activeOperator, short? orderByField, int? pageNumber, int? pageSize, int? isoMethod, string procedureListing, int? procedureListingOperator, int? standardGroupID)
        {
            // An anonymous object takes each property name from its parameter name, so renaming a
            // parameter here changes the name that Search receives.
            return Search(new { standardSetID, standardClassID, contextID, standardSetName, standardSetCode, newSearch, activeOperator, orderByField, pageNumber, pageSize, isoMethod, procedureListing, procedureListingOperator, standardGroupID });
        }

        public StandardSet GetStandardSetByStandradSetID(int standardSetID)
        {
            return GetOne(standardSetID);
        }
    }
}
