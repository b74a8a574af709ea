/*
 * Provides the data operations for user groups by passing every request to one static
 * UserGroupRepository that all instances share. Single and batch reads, inserts, saves and
 * removals call the repository once per item. ProcessManyUserGroupXML instead writes the whole
 * batch into one XML string, makes a single repository call and returns the list the repository
 * builds. Search reads filters from fixed positions in a WCFSearchParameter and passes them to the
 * repository's search method in that method's parameter order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Globalization;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;

using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// A centralised business logic class that houses the logic for UserGroups
    /// </summary>
	public class UserGroupDataController : IDALDataController<UserGroup>
	{
        static UserGroupRepository repository;

        static UserGroupDataController()
        {
        	// The string is handed unchanged to the repository constructor. The static constructor
        	// runs once per application domain, and if it throws, every later use of this class
        	// fails with TypeInitializationException.
        	repository = new UserGroupRepository("Oblavan");
        }

        /// <summary>
        /// GetOne object
        /// </summary>
        /// <param name="iD"></param>
        /// <returns></returns>
        public UserGroup GetOne(int iD)
        {
            return repository.GetUserGroupByUserGroupID(iD);
        }

        /// <summary>
        /// GetMany records
        /// </summary>
        /// <param name="iD"></param>
        /// <returns></returns>
        public List<UserGroup> GetMany(List<int> iD)
        {
            // A null list is rejected with a plain Exception. An empty list passes this check and
            // returns an empty result without calling the repository.
            if (iD == null)
            {
                throw new Exception("You must supply an id for UserGroup.GetMany.");
            }

            List<UserGroup> results = new List<UserGroup>();

            // The repository is called once per id, in input order, so duplicates repeat: ids [4,
            // 4, 9] make three calls and return a three-item list.
            foreach (int identifier in iD)
            {
               results.Add(repository.GetUserGroupByUserGroupID(identifier));
            }

            return results;

        }
        
        /// <summary>
        /// Get all objects
        /// </summary>
        /// <returns></returns>
        public List<UserGroup> GetAll()
        {
            return repository.GetAllFromUserGroup();
        }

        /// <summary>
        /// Insert one domain object
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
	    public UserGroup InsertOne(UserGroup domainObject)
	    {
	        repository.Add(domainObject);
	        // Returns the same instance that was passed in, so anything the repository sets on it
	        // during Add is visible to the caller.
	        return domainObject;
	    }

        /// <summary>
        /// Insert many  UserGroup
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
	    public List<UserGroup> InsertMany(List<UserGroup> domainObject)
	    {
	        List<UserGroup> result = new List<UserGroup>();
	        // Items are added one at a time with no rollback. If Add throws on the third item, the
	        // first two are already stored and the rest are skipped. The result holds the same
	        // references in the same order.
	        foreach (UserGroup item in domainObject)
	        {
	            repository.Add(item);
	            result.Add(item);
	        }
	        return result;
	    }

        /// <summary>
        /// Update one
        /// </summary>
        /// <param name="domainObject"></param>
	    public void UpdateOne(UserGroup domainObject)
	    {
	        repository.Save(domainObject);
	    }

        /// <summary>
        /// Update many  UserGroup
        /// </summary>
        /// <param name="domainObject"></param>
	    public void UpdateMany(List<UserGroup> domainObject)
	    {
	        foreach (UserGroup item in domainObject)
	        {
	            repository.Save(item);
	        }
	    }

        /// <summary>
        /// Delete one
        /// </summary>
        /// <param name="domainObject"></param>
	    public void DeleteOne(UserGroup domainObject)
	    {
            // Only the key reaches the repository, so a null argument fails with
            // NullReferenceException before anything is removed.
            repository.Remove(domainObject.UserGroupID);
	    }

        /// <summary>
        /// Delete many  UserGroup
        /// </summary>
        /// <param name="domainObject"></param>
	    public void DeleteMany(List<UserGroup> domainObject)
	    {
	        foreach (UserGroup item in domainObject)
	        {
	            repository.Remove(item.UserGroupID);
	        }
	    }

        /// <summary>
        /// Update many via XML
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        public List<UserGroup> ProcessManyUserGroupXML(List<UserGroup> items)
        {
            StringBuilder sb = new StringBuilder();
            // The root tag uses Append rather than AppendLine, so the first <UserGroup> starts on
            // the same line. The only effect is the whitespace between elements.
            sb.Append("<UserGroups>");

            foreach (UserGroup item in items)
            {
                sb.AppendLine("<UserGroup>");
                // Key columns are written on every pass. The nullable fields below write an empty
                // element when null, so Active null gives <Active></Active> rather than leaving
                // the tag out.
                sb.AppendLine("<UserGroupID>" + item.UserGroupID.ToString() + "</UserGroupID>");
                sb.AppendLine("<LocationID>" + item.LocationID.ToString() + "</LocationID>");
                // Free-text fields pass through Global.ReplaceSepciaCharacterXML before they go
                // between tags. Numbers and dates are written without it.
                sb.AppendLine("<GroupName>" + Global.ReplaceSepciaCharacterXML(item.GroupName) + "</GroupName>");
                sb.AppendLine("<GroupDescription>" + Global.ReplaceSepciaCharacterXML(item.GroupDescription) + "</GroupDescription>");
                if (item.Active == null) { sb.AppendLine("<Active></Active>"); } else { sb.AppendLine("<Active>" + item.Active.Value.ToString() + "</Active>"); }
                if (item.Flags == null) { sb.AppendLine("<Flags></Flags>"); } else { sb.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>"); }
                // Dates use a fixed pattern with a full month name and a 12 hour clock, for example
                // 05/March/2024 02:07:09 PM; month and AM/PM text follow the invariant culture.
                if (item.LastUpdatedOn == null) { sb.AppendLine("<LastUpdatedOn></LastUpdatedOn>"); } else { sb.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("dd/MMMM/yyyy hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>"); }
                sb.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                if (item.CreatedOn == null) { sb.AppendLine("<CreatedOn></CreatedOn>"); } else { sb.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("dd/MMMM/yyyy hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>"); }
                sb.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                // ActionRequired is escaped like the other text fields.
                if (string.IsNullOrEmpty(item.ActionRequired)) { sb.AppendLine("<ActionRequired></ActionRequired>"); } else { sb.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>"); }
                sb.AppendLine("</UserGroup>");
            }
            sb.AppendLine("</UserGroups>");

            // One repository call covers the whole batch, so the returned list comes from the
            // repository and not from items.
            return repository.ProcessManyUserGroupXML(sb.ToString());
        }


        /// <summary>
        /// Search for UserGroups
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public List<UserGroup> Search(WCFSearchParameter domainObject)
        {
            // The filters sit at fixed indexes, and callers must use the same layout.
            // SearchObjects[0] holds Active. SearchInts 0 to 5 hold UserGroupID, LocationID, the
            // GroupName and GroupDescription ints, Flags and LastUpdatedBy. SearchStrings 0 to 2
            // hold the GroupName, GroupDescription and CreatedBy text. SearchDates holds
            // CreatedOn, then LastUpdatedOn. A shorter collection throws on access.
            bool? _Active = (bool?)domainObject.SearchObjects[0];

            int? _UserGroupID = domainObject.SearchInts[0];
            string _GroupName_Operand = domainObject.SearchStrings[0];
            int? _LocationID = domainObject.SearchInts[1];
            string _GroupDescription_Operand = domainObject.SearchStrings[1];
            DateTime? _CreatedOn = domainObject.SearchDates[0];
            DateTime? _LastUpdatedOn = domainObject.SearchDates[1];
            int? _GroupName = domainObject.SearchInts[2];
            int? _GroupDescription = domainObject.SearchInts[3];
            int? _Flags_Operand = domainObject.SearchInts[4];
            int? _LastUpdatedBy = domainObject.SearchInts[5];
            string _CreatedBy_Operand = domainObject.SearchStrings[2];

            // Each text filter is its int slot and its string slot combined by
            // SearchHelper.StringOp. The arguments follow the repository's parameter order, not
            // the order they were read, so Active comes after both text filters.
            return repository.GetUserGroupSearch(_UserGroupID, SearchHelper.StringOp(_GroupName, _GroupName_Operand), SearchHelper.StringOp(_GroupDescription, _GroupDescription_Operand), _Active, _LocationID, _CreatedOn, _LastUpdatedOn, _Flags_Operand, _LastUpdatedBy, _CreatedBy_Operand);


        }
	}
}
