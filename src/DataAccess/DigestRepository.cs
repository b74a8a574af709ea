/*
 * Reads and removes Digest records, whose key is the pair of DigestCode and LocationID given to
 * the base constructor. Lookup by code goes through GetOneWhere, and removal matches both key
 * columns at once.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class DigestRepository : Repository<Digest>
    {
        public DigestRepository(string databaseName) : base(databaseName, "DigestCode", "LocationID")
        {
        }

        public List<Digest> GetAllFromDigest()
        {
            return GetAll();
        }

        /// <summary>
        /// The filter holds DigestCode alone, and the LocationID half of the key is not part of it.
        /// </summary>
        public Digest GetDigestByDigestCode(string digestCode)
        {
            return GetOneWhere(new { digestCode });
        }

        /// <summary>
        /// disabled, description, type, equation, headerText, onetooneComplete, hideFromEDD, @operator name no column of Digest, so they filter nothing.
        /// </summary>
        public List<Digest> GetDigestSearch(bool? disabled, int? locationID, string digestCode, string description, int? type, short? equation, string headerText, int? onetooneComplete, int? hideFromEDD, string @operator)
        {
            // @operator is the C# escape for the keyword, and the anonymous property it produces
            // is named operator.
            return Search(new { disabled, locationID, digestCode, description, type, equation, headerText, onetooneComplete, hideFromEDD, @operator });
        }

        /// <summary>
        /// The dictionary keys must be spelled as the two key column names, and the rows removed
        /// are those matching both values together, code and location.
        /// </summary>
        public void Remove(object digestCode, object locationID)
        {
            RemoveWhere(new Dictionary<string, object> { { "DigestCode", digestCode }, { "LocationID", locationID } });
        }
    }
}
