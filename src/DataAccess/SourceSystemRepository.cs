/*
 * Reads, searches and loads from XML SourceSystem rows through inherited Repository calls keyed on
 * SourceSystemID, which is a long.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SourceSystemRepository : Repository<SourceSystem>
    {
        public SourceSystemRepository(string databaseName) : base(databaseName, "SourceSystemID")
        {
        }

        public List<SourceSystem> GetAllFromSourceSystem()
        {
            return GetAll();
        }

        public SourceSystem GetSourceSystemBySourceSystemID(long sourceSystemID)
        {
            return GetOne(sourceSystemID);
        }

        /// <summary>
        /// oblavanIxverentionID, passwordOp, password name no column of SourceSystem, so they filter nothing.
        /// </summary>
        public List<SourceSystem> GetSourceSystemSearch(long? oblavanIxverentionID, string sourceSystemName, string methodType, int? sourceSystemNameOp, bool? active, int? methodTypeOp, int? passwordOp, string password)
        {
            // Each of the eight values, the Op ones included, reaches Search as a property of the
            // same name, and parameters left unset are sent as null.
            return Search(new { oblavanIxverentionID, sourceSystemName, methodType, sourceSystemNameOp, active, methodTypeOp, passwordOp, password });
        }

        /// <summary>
        /// The XML string goes to ProcessXML unchanged, and its list is returned.
        /// </summary>
        public List<SourceSystem> ProcessManySourceSystemXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
