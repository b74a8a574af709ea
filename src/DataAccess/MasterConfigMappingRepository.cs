/*
 * Reads, removes and batch-processes MasterConfigMapping records through the Repository base,
 * keyed on the string column Source. Ids for a lookup across a named field may come as XML or as a
 * comma-separated string, and the first non-blank character of the text picks which base lookup
 * runs.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class MasterConfigMappingRepository : Repository<MasterConfigMapping>
    {
        public MasterConfigMappingRepository(string databaseName) : base(databaseName, "Source")
        {
        }

        public List<MasterConfigMapping> GetAllFromMasterConfigMapping()
        {
            return GetAll();
        }

        public MasterConfigMapping GetMasterConfigMappingBySource(string source)
        {
            return GetOne(source);
        }

        /// <summary>
        /// The ids as an XML list (one child element a value) or as a comma-separated string,
        /// matched in the column fieldName.
        /// </summary>
        public List<MasterConfigMapping> GetManyMasterConfigMappingByIDs(string ids, string fieldName)
        {
            // TrimStart lets leading whitespace before the XML pass the test. For
            // "<ids><id>7</id></ids>" GetManyByField runs, and for "7, 9" GetManyByIDString runs,
            // taking fieldName first. A null ids throws before either lookup.
            return ids.TrimStart().StartsWith("<") ? GetManyByField(ids, fieldName) : GetManyByIDString(fieldName, ids);
        }

        public void Remove(MasterConfigMapping masterConfigMapping, DbTransaction dbTransaction = null)
        {
            // Only Source is sent to the base Remove, so the other fields do not affect which row
            // it removes.
            Remove(masterConfigMapping.Source, dbTransaction);
        }

        public List<MasterConfigMapping> ProcessManyMasterConfigMappingXML(string xml)
        {
            return ProcessXML(xml);
        }

        /// <summary>
        /// sortParameter orders nothing and filters nothing.
        /// </summary>
        public List<MasterConfigMapping> GetMasterConfigMappingSearch(string source, string sourceID, string target, string targetID, bool? active, int? flags, int? flagsOp, string sortParameter)
        {
            return Search(new { source, sourceID, target, targetID, active, flags, flagsOp });
        }
    }
}
