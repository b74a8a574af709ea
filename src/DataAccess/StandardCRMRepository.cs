/*
 * Reads StandardCRM records whose key column is StandardCRMID. Alongside the forwarded helpers,
 * three methods turn comma-separated strings into lists with SplitList and pass them as parameters
 * behind SQL IN tests. Table supplies the table name.
 */
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class StandardCRMRepository : Repository<StandardCRM>
    {
        /// <summary>
        /// The base class gets StandardCRMID as the key column. GetOne below takes an int id.
        /// </summary>
        public StandardCRMRepository(string databaseName) : base(databaseName, "StandardCRMID")
        {
        }

        public List<StandardCRM> GetAllFromStandardCRM()
        {
            return GetAll();
        }

        public StandardCRM GetStandardCRMByStandardCRMID(int standardCRMID)
        {
            return GetOne(standardCRMID);
        }

        /// <summary>
        /// arg0, arg1, arg2, arg3, arg4, arg5, arg6 name no column of StandardCRM, so they filter nothing.
        /// </summary>
        public List<StandardCRM> GetStandardCRMSearch(int? arg0, string arg1, string arg2, int? arg3, int? arg4, string arg5, int? arg6)
        {
            // Search gets the properties named arg0 to arg6, exactly as the parameters are named.
            return Search(new { arg0, arg1, arg2, arg3, arg4, arg5, arg6 });
        }

        /// <summary>
        /// Each argument is a comma-separated list that the record's column must be in; an empty
        /// list matches nothing.
        /// </summary>
        public List<StandardCRM> GetStandardCRMByElementbyDigestByStandardID(string elements, string digestcodes, string standardIDs, string locationIds)
        {
            // The four IN tests are joined with AND, so a row must fall in every list. For
            // example, elements "Cu,Zn" with one digest code, one standard and one location return
            // that pairing's rows for either element. The values go in as parameters, not as SQL
            // text.
            return Query<StandardCRM>("SELECT * FROM " + Table + " WHERE [Element] IN @elements AND [DigestCode] IN @digestcodes AND [StandardID] IN @standardIDs AND [LocationID] IN @locationIds",
                new { elements = SplitList(elements), digestcodes = SplitList(digestcodes), standardIDs = SplitList(standardIDs), locationIds = SplitList(locationIds) });
        }

        public List<StandardCRM> GetStandardCRMByDigestByStandardID(string digestcodes, string standardIDs, string locationIds)
        {
            // This is the query above without the element test, so every element of the matching
            // digest codes, standards and locations comes back.
            return Query<StandardCRM>("SELECT * FROM " + Table + " WHERE [DigestCode] IN @digestcodes AND [StandardID] IN @standardIDs AND [LocationID] IN @locationIds",
                new { digestcodes = SplitList(digestcodes), standardIDs = SplitList(standardIDs), locationIds = SplitList(locationIds) });
        }

        public List<StandardCRM> GetStandardCRMByManyDigest(string digestcodes, string locationIds)
        {
            // The standard test is dropped as well, so only digest code and location limit the
            // rows.
            return Query<StandardCRM>("SELECT * FROM " + Table + " WHERE [DigestCode] IN @digestcodes AND [LocationID] IN @locationIds",
                new { digestcodes = SplitList(digestcodes), locationIds = SplitList(locationIds) });
        }
    }
}
