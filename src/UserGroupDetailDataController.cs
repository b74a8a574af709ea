/*
 * Handles user group detail records, which carry a UserGroupID and a UserName, through one static
 * UserGroupDetailRepository shared by every instance. Reads, inserts, saves and removals call the
 * repository once per item. ProcessManyUserGroupDetailXML sends a whole batch as one XML string in
 * a single call. Search maps fixed slots of a WCFSearchParameter onto the repository's search
 * arguments.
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
    /// A centralised business logic class that houses the logic for UserGroupDetails
    /// </summary>
	public class UserGroupDetailDataController : IDALDataController<UserGroupDetail>
	{
        static UserGroupDetailRepository repository;

        static UserGroupDetailDataController()
        {
        	// Assigned once when the type is first used. An exception here makes every later
        	// access to the class throw TypeInitializationException.
        	repository = new UserGroupDetailRepository("Oblavan");
        }

        /// <summary>
        /// GetOne object
        /// </summary>
        /// <param name="iD"></param>
        /// <returns></returns>
        public UserGroupDetail GetOne(int iD)
        {
            return repository.GetUserGroupDetailByUserGroupDetailID(iD);
        }

        /// <summary>
        /// GetMany records
        /// </summary>
        /// <param name="iD"></param>
        /// <returns></returns>
        public List<UserGroupDetail> GetMany(List<int> iD)
        {
            // Only a null list is refused. An empty list gives an empty result, and ids are not
            // checked for duplicates or range before lookup.
            if (iD == null)
            {
                throw new Exception("You must supply an id for UserGroupDetail.GetMany.");
            }

            List<UserGroupDetail> results = new List<UserGroupDetail>();

            foreach (int identifier in iD)
            {
               // Each id costs one repository round trip, so ten ids mean ten separate lookups.
               // The results keep the input order.
               results.Add(repository.GetUserGroupDetailByUserGroupDetailID(identifier));
            }

            return results;

        }
        
        /// <summary>
        /// Get all objects
        /// </summary>
        /// <returns></returns>
        public List<UserGroupDetail> GetAll()
        {
            return repository.GetAllFromUserGroupDetail();
        }

        /// <summary>
        /// Insert one domain object
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
	    public UserGroupDetail InsertOne(UserGroupDetail domainObject)
	    {
	        repository.Add(domainObject);
	        // The caller gets back its own object, not a fresh copy.
	        return domainObject;
	    }

        /// <summary>
        /// Insert many  UserGroupDetail
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
	    public List<UserGroupDetail> InsertMany(List<UserGroupDetail> domainObject)
	    {
	        List<UserGroupDetail> result = new List<UserGroupDetail>();
	        // There is no batching or transaction around these Adds. A failure part way leaves the
	        // earlier items stored and the rest not attempted. A null list throws
	        // NullReferenceException at the foreach.
	        foreach (UserGroupDetail item in domainObject)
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
	    public void UpdateOne(UserGroupDetail domainObject)
	    {
	        repository.Save(domainObject);
	    }

        /// <summary>
        /// Update many  UserGroupDetail
        /// </summary>
        /// <param name="domainObject"></param>
	    public void UpdateMany(List<UserGroupDetail> domainObject)
	    {
	        foreach (UserGroupDetail item in domainObject)
	        {
	            // Saves run in list order. If one throws, the loop stops and the remaining items
	            // are not saved.
	            repository.Save(item);
	        }
	    }

        /// <summary>
        /// Delete one
        /// </summary>
        /// <param name="domainObject"></param>
	    public void DeleteOne(UserGroupDetail domainObject)
	    {
            // Removal is by UserGroupDetailID alone, so the other fields of the object play no
            // part.
            repository.Remove(domainObject.UserGroupDetailID);
	    }

        /// <summary>
        /// Delete many  UserGroupDetail
        /// </summary>
        /// <param name="domainObject"></param>
	    public void DeleteMany(List<UserGroupDetail> domainObject)
	    {
	        foreach (UserGroupDetail item in domainObject)
	        {
	            repository.Remove(item.UserGroupDetailID);
	        }
	    }

        /// <summary>
        /// Update many via XML
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        public List<UserGroupDetail> ProcessManyUserGroupDetailXML(List<UserGroupDetail> items)
        {
            StringBuilder sb = new StringBuilder();
            // The root opening tag is written with Append, not AppendLine, so the first child
            // element follows it on the same line.
            sb.Append("<UserGroupDetails>");

            foreach (UserGroupDetail item in items)
            {
                sb.AppendLine("<UserGroupDetail>");
                // Both ids are written on every pass. The nullable Flags and date fields write an
                // empty element when they hold no value.
                sb.AppendLine("<UserGroupDetailID>" + item.UserGroupDetailID.ToString() + "</UserGroupDetailID>");
                sb.AppendLine("<UserGroupID>" + item.UserGroupID.ToString() + "</UserGroupID>");
                // UserName, LastUpdatedBy and CreatedBy are escaped with
                // Global.ReplaceSepciaCharacterXML. ActionRequired is escaped only when it is
                // non-empty, and null or "" both give <ActionRequired></ActionRequired>.
                sb.AppendLine("<UserName>" + Global.ReplaceSepciaCharacterXML(item.UserName) + "</UserName>");
                if (item.Flags == null) { sb.AppendLine("<Flags></Flags>"); } else { sb.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>"); }
                // Dates use the pattern dd/MMMM/yyyy hh:mm:ss tt, such as 05/March/2024 02:07:09
                // PM, with month and AM/PM text from the invariant culture.
                if (item.LastUpdatedOn == null) { sb.AppendLine("<LastUpdatedOn></LastUpdatedOn>"); } else { sb.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("dd/MMMM/yyyy hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>"); }
                sb.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                if (item.CreatedOn == null) { sb.AppendLine("<CreatedOn></CreatedOn>"); } else { sb.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("dd/MMMM/yyyy hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>"); }
                sb.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                if (string.IsNullOrEmpty(item.ActionRequired)) { sb.AppendLine("<ActionRequired></ActionRequired>"); } else { sb.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>"); }
                sb.AppendLine("</UserGroupDetail>");
            }
            sb.AppendLine("</UserGroupDetails>");

            // The assembled document goes to the repository in one call, and its returned list is
            // passed straight back.
            return repository.ProcessManyUserGroupDetailXML(sb.ToString());
        }


        /// <summary>
        /// Search for UserGroupDetails
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public List<UserGroupDetail> Search(WCFSearchParameter domainObject)
        {
            // Slot layout for detail searches: SearchInts 0 to 4 are UserGroupDetailID,
            // UserGroupID, the UserName int, Flags and LastUpdatedBy. SearchStrings 0 and 1 are
            // the UserName text and CreatedBy. SearchDates 0 and 1 are CreatedOn and
            // LastUpdatedOn. SearchObjects is not read here.
            int? _UserGroupDetailID = domainObject.SearchInts[0];
            int? _UserGroupID = domainObject.SearchInts[1];
            string _UserName_Operand = domainObject.SearchStrings[0];
            int? _UserName = domainObject.SearchInts[2];
            DateTime? _CreatedOn = domainObject.SearchDates[0];
            DateTime? _LastUpdatedOn = domainObject.SearchDates[1];
            int? _Flags_Operand = domainObject.SearchInts[3];
            int? _LastUpdatedBy = domainObject.SearchInts[4];
            string _CreatedBy_Operand = domainObject.SearchStrings[1];

            // Only UserName goes through SearchHelper.StringOp. UserGroupID is passed third, after
            // the combined UserName filter, to match the repository signature.
            return repository.GetUserGroupDetailSearch(_UserGroupDetailID, SearchHelper.StringOp(_UserName, _UserName_Operand), _UserGroupID, _CreatedOn, _LastUpdatedOn, _Flags_Operand, _LastUpdatedBy, _CreatedBy_Operand);


        }
	}
}
