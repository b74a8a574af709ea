/*
 * Wraps the generic Repository base for RepetitionType rows. The constructor fixes the database
 * name and key column name, and each of the three lookup methods forwards in one call to GetAll,
 * GetOne or Search.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class RepetitionTypeRepository : Repository<RepetitionType>
    {
        public RepetitionTypeRepository(string databaseName) : base(databaseName, "RepetitionTypeID")
        {
        }

        public List<RepetitionType> GetAllFromRepetitionType()
        {
            return GetAll();
        }

        public RepetitionType GetRepetitionTypeByRepetitionTypeID(int repetitionTypeID)
        {
            // An unknown ID gets whatever GetOne returns; nothing is checked here.
            return GetOne(repetitionTypeID);
        }

        /// <summary>
        /// lastUpdatedOn, active, ownerID, division, owner name no column of RepetitionType, so they filter nothing.
        /// </summary>
        public List<RepetitionType> GetRepetitionTypeSearch(int? repetitionTypeID, string lastUpdatedOn, int? active, int? ownerID, int? division, string owner)
        {
            // Here active is an int? and lastUpdatedOn a string, passed to the base in those types
            // under the parameter names.
            return Search(new { repetitionTypeID, lastUpdatedOn, active, ownerID, division, owner });
        }
    }
}
