/*
 * Reads DigestType records keyed on DigestTypeID. It returns all of them, one by id, or the result
 * of a search that hands its arguments to the base Search under their own names.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class DigestTypeRepository : Repository<DigestType>
    {
        public DigestTypeRepository(string databaseName) : base(databaseName, "DigestTypeID")
        {
        }

        public List<DigestType> GetAllFromDigestType()
        {
            return GetAll();
        }

        public DigestType GetDigestTypeByDigestTypeID(int digestTypeID)
        {
            return GetOne(digestTypeID);
        }

        /// <summary>
        /// wcfDisabled, digestType, description, type, headerText name no column of DigestType, so they filter nothing.
        /// </summary>
        public List<DigestType> GetDigestTypeSearch(bool? wcfDisabled, int? digestTypeID, string digestType, int? description, int? type, string headerText)
        {
            // digestTypeID is the one argument here whose name matches a DigestType column, so it
            // is the one that can narrow the result.
            return Search(new { wcfDisabled, digestTypeID, digestType, description, type, headerText });
        }
    }
}
