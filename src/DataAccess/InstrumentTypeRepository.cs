/*
 * Gives typed access to InstrumentType records through the generic Repository base, keyed on
 * "InstrumentTypeID". Each public method forwards its arguments to one inherited call: GetAll,
 * GetOne, Search or GetManyWhere.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class InstrumentTypeRepository : Repository<InstrumentType>
    {
        /// <summary>
        /// The key column name is handed to the base as a literal string.
        /// </summary>
        public InstrumentTypeRepository(string databaseName) : base(databaseName, "InstrumentTypeID")
        {
        }

        public List<InstrumentType> GetAllFromInstrumentType()
        {
            return GetAll();
        }

        public InstrumentType GetInstrumentTypeByInstrumentTypeID(int instrumentTypeID)
        {
            // The int id is forwarded to GetOne unchanged.
            return GetOne(instrumentTypeID);
        }

        /// <summary>
        /// disciplineid, arg2, active, modifiedby, instrumenttypename name no column of InstrumentType, so they filter nothing.
        /// </summary>
        public List<InstrumentType> GetInstrumentTypeSearch(int? instrumenttypeid, int? disciplineid, string arg2, int? active, int? modifiedby, string instrumenttypename)
        {
            // Search receives six members named after the lower-case parameters, null where unset.
            return Search(new { instrumenttypeid, disciplineid, arg2, active, modifiedby, instrumenttypename });
        }

        public List<InstrumentType> GetInstrumentTypeByLocationID(int locationID)
        {
            // The single condition object has one member, named locationID after the parameter.
            // Because the argument is a non-nullable int, that member is never null.
            return GetManyWhere(new { locationID });
        }
    }
}
