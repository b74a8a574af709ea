/*
 * Reads, searches and loads from XML SchemeToStandardRevision rows through inherited Repository
 * calls keyed on SchemeToStandardRevisionID; no method adds logic beyond choosing which base call
 * gets its arguments.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SchemeToStandardRevisionRepository : Repository<SchemeToStandardRevision>
    {
        public SchemeToStandardRevisionRepository(string databaseName) : base(databaseName, "SchemeToStandardRevisionID")
        {
        }

        public List<SchemeToStandardRevision> GetAllFromSchemeToStandardRevision()
        {
            return GetAll();
        }

        public SchemeToStandardRevision GetSchemeToStandardRevisionBySchemeToStandardRevisionID(int schemeToStandardRevisionID)
        {
            return GetOne(schemeToStandardRevisionID);
        }

        /// <summary>
        /// iD, digestCodeWildcard, standardRevisionNoWildcard, statusWildcard, createdOnSearchType, lastUpdatedOnSearchType name no column of SchemeToStandardRevision, so they filter nothing.
        /// </summary>
        public List<SchemeToStandardRevision> GetSchemeToStandardRevisionSearch(int? iD, int? schemeID, string digestCodeWildcard, string standardRevisionNoWildcard, string statusWildcard, int? createdOnSearchType, int? lastUpdatedOnSearchType, string actionRequired)
        {
            // The eight parameters become same-named properties of one anonymous object, so
            // schemeID and actionRequired travel alongside the others, and an unset value reaches
            // Search as null.
            return Search(new { iD, schemeID, digestCodeWildcard, standardRevisionNoWildcard, statusWildcard, createdOnSearchType, lastUpdatedOnSearchType, actionRequired });
        }

        /// <summary>
        /// The XML string goes unchanged to ProcessXML, and the list it yields is returned as is.
        /// </summary>
        public List<SchemeToStandardRevision> ProcessManySchemeToStandardRevisionXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
