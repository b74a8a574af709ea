/*
 * Serves UserProfile records through the Int64-keyed IDALDataBigIntController contract, forwarding
 * each operation to one static repository shared by all instances. Reads, inserts, updates and
 * deletes either pass straight through or loop over single-item calls. Search builds two
 * string-matching arguments with SearchHelper.StringOp before calling the repository.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class UserProfileDataController : IDALDataBigIntController<UserProfile>
	{
		private static BraveNor.LIMS.DAL.DataAccess.UserProfileRepository repository;
		
        static UserProfileDataController()
        {
            repository = new UserProfileRepository("Oblavan");
        }
        public UserProfile GetOne(Int64 iD)
        {
			// GetOne passes the Int64 id through as given, whereas GetMany below casts each id to
			// Int32 before the lookup.
			return repository.GetUserProfileByUserProfileId(iD);
		}
		public List<UserProfile> GetMany(List<Int64> iD)
        {
			// A null list throws; an empty list gives an empty result.
			if(iD == null) 
            {
				throw new System.Exception("You must supply an id for UserProfile.GetMany.");
			}
			List<UserProfile> retVal = new List<UserProfile>();
			foreach (Int64 item in iD)
            {
                Int32 item2 = (Int32)item;
			   retVal.Add(repository.GetUserProfileByUserProfileId(item2));
            }
			return retVal;
		}
		public List<UserProfile> GetAll()
        {
			return repository.GetAllFromUserProfile();
		}
		public UserProfile InsertOne
            (
                UserProfile domainObject
            )
        {
			repository.Add(domainObject);
            return domainObject;
		}
		public List<UserProfile> InsertMany(List<UserProfile> domainObject)
        {
			List<UserProfile> retVal = new List<UserProfile>();
            foreach (UserProfile item in domainObject)
            {
                repository.Add(item);
                retVal.Add(item);
            }
            return retVal;
		}

		public void UpdateOne(UserProfile domainObject)
        {
		    repository.Save(domainObject);
		}

		public void UpdateMany(List<UserProfile> domainObject)
        {
            foreach (UserProfile item in domainObject)
            {
                repository.Save(item);
            }
        }

		public void DeleteOne(UserProfile domainObject)
        {
			// Removes by UserProfileId only; nothing else on the object is read.
			repository.Remove(domainObject.UserProfileId);
		}

		public void DeleteMany(List<UserProfile> domainObject)
        {
            foreach (UserProfile item in domainObject)
            {
                repository.Remove(item.UserProfileId);
            }
		}

		public List<UserProfile> Search(WCFSearchParameter domainObject)
        {
			// SearchBigInts[0] goes first. SearchInts[0] and [1] pair with SearchStrings[0] and
			// [1] through SearchHelper.StringOp, and then SearchInts[2], SearchInts[3] and
			// SearchStrings[2] pass through unchanged. The parameter therefore needs at least four
			// SearchInts and three SearchStrings.
			return repository.GetUserProfileSearch(
			    domainObject.SearchBigInts[0],
			    SearchHelper.StringOp(domainObject.SearchInts[0], domainObject.SearchStrings[0]),
			    SearchHelper.StringOp(domainObject.SearchInts[1], domainObject.SearchStrings[1]),
			    domainObject.SearchInts[2],
			    domainObject.SearchInts[3],
			    domainObject.SearchStrings[2]
		        );
		}
    }
}
