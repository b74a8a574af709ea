/*
 * Single long key, unlike the int keys most sibling entities use.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class UserProfile
    {
        public long UserProfileId { get; set; }
    }
}
