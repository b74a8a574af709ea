/*
 * Saves and deletes JobToOven links, which the base knows by the pair JobID and OvenID. ProcessXML
 * takes a batch given as XML, and Remove deletes by both columns.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class JobToOvenRepository : Repository<JobToOven>
    {
        public JobToOvenRepository(string databaseName) : base(databaseName, "JobID", "OvenID")
        {
        }

        public List<JobToOven> ProcessManyJobToOvenXML(string xml)
        {
            return ProcessXML(xml);
        }

        public void Remove(object jobID, object ovenID)
        {
            RemoveWhere(new Dictionary<string, object> { { "JobID", jobID }, { "OvenID", ovenID } });
        }
    }
}
