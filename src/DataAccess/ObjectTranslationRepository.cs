/*
 * Reads ObjectTranslation rows through the generic Repository base keyed on ObjectTranslationID:
 * every row, one row by its int key, or the rows an eleven-value search returns.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ObjectTranslationRepository : Repository<ObjectTranslation>
    {
        public ObjectTranslationRepository(string databaseName) : base(databaseName, "ObjectTranslationID")
        {
        }

        public List<ObjectTranslation> GetAllFromObjectTranslation()
        {
            return GetAll();
        }

        public ObjectTranslation GetObjectTranslationByObjectTranslationID(int objectTranslationID)
        {
            return GetOne(objectTranslationID);
        }

        /// <summary>
        /// recordModified, routingId, belongsTo, recordId, localIdentifier, routingId_op, rRCode, divisionId, flags, lastUpdatedBy, secondaryLocalIdentifier name no column of ObjectTranslation, so they filter nothing.
        /// </summary>
        public List<ObjectTranslation> GetObjectTranslationSearch(int? recordModified, int? routingId, string belongsTo, string recordId, string localIdentifier, int? routingId_op, string rRCode, int? divisionId, int? flags, int? lastUpdatedBy, string secondaryLocalIdentifier)
        {
            // All eleven arguments go into one anonymous object under their parameter names, nulls
            // included. routingId and routingId_op therefore travel as two separate properties,
            // and the base Search decides how each is used.
            return Search(new { recordModified, routingId, belongsTo, recordId, localIdentifier, routingId_op, rRCode, divisionId, flags, lastUpdatedBy, secondaryLocalIdentifier });
        }
    }
}
