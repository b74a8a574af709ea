/*
 * Gives typed access to InstrumentConfiguration records through the generic Repository base, keyed
 * on "InstrumentConfigurationID". Reads, a parameter search and a multi-id lookup each forward
 * their arguments to one inherited method. The multi-id lookup names the same key column as the
 * constructor, so the two strings must stay in step. No state is kept here.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class InstrumentConfigurationRepository : Repository<InstrumentConfiguration>
    {
        /// <summary>
        /// This literal is the key column name for the base. The multi-id lookup below repeats it
        /// separately as its own literal.
        /// </summary>
        public InstrumentConfigurationRepository(string databaseName) : base(databaseName, "InstrumentConfigurationID")
        {
        }

        public List<InstrumentConfiguration> GetAllFromInstrumentConfiguration()
        {
            return GetAll();
        }

        public InstrumentConfiguration GetInstrumentConfigurationByInstrumentConfigurationID(int instrumentConfigurationID)
        {
            // The int id is forwarded to GetOne unchanged.
            return GetOne(instrumentConfigurationID);
        }

        /// <summary>
        /// instrumentid, arg2, arg3, centriorstationid, departmentid, revenuecentreid, businessid, equationsetid_sulphur, equationsetid_carbon, equationsetid_nitrogen, equationsetid_oxygen, equationsetid_ash, instrumenttypeid, arg14, arg15, arg16, arg17, active, version, colorindicator, modifiedby_Op, instrumentconfigurationname name no column of InstrumentConfiguration, so they filter nothing.
        /// </summary>
        public List<InstrumentConfiguration> GetInstrumentConfigurationSearch(int? instrumentconfigurationid, int? instrumentid, string arg2, string arg3, int? centriorstationid, int? departmentid, int? revenuecentreid, int? businessid, int? equationsetid_sulphur, int? equationsetid_carbon, int? equationsetid_nitrogen, int? equationsetid_oxygen, int? equationsetid_ash, int? instrumenttypeid, string arg14, string arg15, string arg16, string arg17, int? active, decimal? version, int? colorindicator, int? modifiedby_Op, string instrumentconfigurationname)
        {
            // The parameters are all lower case, so Search receives lower-case member names such
            // as instrumentconfigurationid rather than InstrumentConfigurationID. All 23 members
            // are sent, null where unset. Any case rule for matching them to columns rests in the
            // base, not here.
            return Search(new { instrumentconfigurationid, instrumentid, arg2, arg3, centriorstationid, departmentid, revenuecentreid, businessid, equationsetid_sulphur, equationsetid_carbon, equationsetid_nitrogen, equationsetid_oxygen, equationsetid_ash, instrumenttypeid, arg14, arg15, arg16, arg17, active, version, colorindicator, modifiedby_Op, instrumentconfigurationname });
        }

        /// <summary>
        /// Ids as one comma-separated string, "1,2,3".
        /// </summary>
        public List<InstrumentConfiguration> GetManyInstrumentConfigurationByInstrumentConfigurations(string instrumentConfigurationIDs)
        {
            // The column name given here repeats the constructor's key literal and must match it.
            // The id string itself goes to GetManyByIDString without splitting or validation here.
            return GetManyByIDString("InstrumentConfigurationID", instrumentConfigurationIDs);
        }
    }
}
