#region Using Directives

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

#endregion

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// A SpecGroupRule controller that can perform CRUD
    /// operations on a SpecGroupRule object. 
    /// </summary>

    public class SpecGroupRuleDataController : IDALDataController<SpecGroupRule>
    {

        //we have to use the same connection string as the one specified
        //in our designer.
        private static SpecGroupRuleRepository repository = new SpecGroupRuleRepository("Oblavan");

        /// <summary>
        /// The GetOne(iD) method is a public method that takes the iD
        /// and returns the requested object if it is found.
        /// </summary>
        /// <returns>A SpecGroupRule object if the iD is found.</returns>        

        public SpecGroupRule GetOne(int iD)
        {
            //find the SpecGroupRule with the given iD
            return repository.GetSpecGroupRuleBySpecGroupRuleID(iD);
        }

        /// <summary>
        /// The GetMany(List&lt;id&gt; iD) method is a public method that takes a collection of ids
        /// and returns a collection of objects.
        /// </summary>
        /// <returns></returns>        
        public List<SpecGroupRule> GetMany(List<int> iD)
        {
            // A null list throws here, while an empty list returns an empty result.
            if (iD == null)
            {
                throw new Exception("You must supply an id for SpecGroupRule.GetMany.");
            }

            // Output order matches the input ids, and a repeated id is fetched and added each
            // time.
            List<SpecGroupRule> SpecGroupRuleList = new List<SpecGroupRule>();

            foreach (int id in iD)
            {
                //find the SpecGroupRule with the given iD

                SpecGroupRuleList.Add(repository.GetSpecGroupRuleBySpecGroupRuleID(id));
            }

            return SpecGroupRuleList;
        }

        /// <summary>
        /// The GetManyByIDs method is a public method that takes list of ids
        /// and returns a collection of objects.
        /// </summary>
        /// <returns></returns>        
        public List<SpecGroupRule> GetManyByIDs(string strXMLIDs, SpecGroupRuleGetMany FieldName)
        {
            // Null and "" are both rejected before the repository call.
            if (String.IsNullOrEmpty(strXMLIDs))
            {
                throw new Exception("You must supply an XML containing job ids for JobToProduct.GetManyByIDS.");
            }

            //find the SpecGroupRules with the given ids
            return repository.GetManySpecGroupRuleByIDs(strXMLIDs, FieldName.ToString());
        }

        /// <summary>
        /// The GetAll method is a public method that returns all objects.
        /// </summary>
        /// <returns>A List of SpecGroupRule objects.</returns>        
        public List<SpecGroupRule> GetAll()
        {
            //get all SpecGroupRules
            return repository.GetAllFromSpecGroupRule();
        }

        /// <summary>
        /// The InsertOne method is a public method which inserts a new
        /// SpecGroupRule object into the database.
        /// </summary> 
        /// <param name="domainObject">SpecGroupRule object containing the information
        /// that is going to be inserted.</param>
        /// <returns>The newly inserted SpecGroupRule object.</returns>
        public SpecGroupRule InsertOne(SpecGroupRule domainObject)
        {
            // The instance passed in is the one returned.
            repository.Add(domainObject);

            return domainObject;
        }

        /// <summary>
        /// The InsertMany method is a public method which inserts a collection of new
        /// SpecGroupRule objects into the database.
        /// </summary> 
        /// <param name="domainObject">SpecGroupRule objects containing the information
        /// that is going to be inserted.</param>
        /// <returns>The newly inserted SpecGroupRule objects.</returns>
        public List<SpecGroupRule> InsertMany(List<SpecGroupRule> domainObject)
        {
            // The returned list holds the caller's instances; a null input list throws at the
            // foreach.
            List<SpecGroupRule> insertedObjects = new List<SpecGroupRule>();

            // Each Add is separate, so earlier items stay added if a later one fails.
            foreach (SpecGroupRule item in domainObject)
            {
                repository.Add(item);

                insertedObjects.Add(item);
            }

            return insertedObjects;
        }

        /// <summary>
        /// The UpdateOne method is a public method which updates an
        /// existing SpecGroupRule object. 
        /// </summary> 
        /// <param name="domainObject">SpecGroupRule object containing the information
        /// that is going to be updated.</param>
        public void UpdateOne(SpecGroupRule domainObject)
        {
            //needs to save manually
            repository.Save(domainObject);
        }

        /// <summary>
        /// The UpdateMany method is a public method which updates a collection
        /// of existing SpecGroupRule objects.
        /// </summary> 
        /// <param name="domainObject">SpecGroupRule object containing the information
        /// that is going to be updated.</param>
        public void UpdateMany(List<SpecGroupRule> domainObject)
        {
            // Saves run one by one and stop at the first exception.
            foreach (SpecGroupRule theItem in domainObject)
            {
                //needs to save manually
                repository.Save(theItem);
            }
        }

        /// <summary>
        /// The DeleteOne method is a public method which deletes one
        /// SpecGroupRule object from the database.
        /// </summary>
        /// <param name="domainObject">SpecGroupRule object containing the information
        /// that is going to be deleted.</param>
        public void DeleteOne(SpecGroupRule domainObject)
        {
                //just remove the object by ID
                repository.Remove(domainObject.SpecGroupRuleID);
        }

        /// <summary>
        /// The DeleteMany method is a public method which deletes
        /// collection of SpecGroupRule objects from the database.
        /// </summary>
        /// <param name="domainObject">SpecGroupRule object containing the information
        /// that is going to be deleted.</param>
        public void DeleteMany(List<SpecGroupRule> domainObject)
        {
            // Only SpecGroupRuleID matters for each delete.
            foreach (SpecGroupRule theItem in domainObject)
            {
                    //just remove the object by ID
                    repository.Remove(theItem.SpecGroupRuleID);
            }
        }




        /// <summary>
        /// The ProcessManySpecGroupRuleXML method is a public method which performs CRUD operations
        /// on multuple SpecGroupRule objects in the database.
        /// </summary> 
        /// <param name="items">SpecGroupRule objects containing the information
        /// that is going to be processed.</param>
        /// <returns>The processed SpecGroupRule objects.</returns>
        public List<SpecGroupRule> ProcessManySpecGroupRuleXML(List<SpecGroupRule> items)
        {
            // The root tag has no trailing newline, so the first record starts on its line.
            StringBuilder XMLDocument = new StringBuilder("<SpecGroupRules>");
            foreach (var item in items)
            {

                XMLDocument.AppendLine("<SpecGroupRule>");
                XMLDocument.AppendLine("<SpecGroupRuleID>" + item.SpecGroupRuleID.ToString() + "</SpecGroupRuleID>");
                XMLDocument.AppendLine("<SpecID>" + item.SpecID.ToString() + "</SpecID>");
                XMLDocument.AppendLine("<Name>" + Global.ReplaceSepciaCharacterXML(item.Name) + "</Name>");
                // Absent nullable values are written as empty elements so every record has the
                // same tag set.
                if (!item.DisplayOrder.HasValue)
                {
                    XMLDocument.AppendLine("<DisplayOrder></DisplayOrder>");
                }
                else
                {
                    XMLDocument.AppendLine("<DisplayOrder>" + item.DisplayOrder.Value.ToString() + "</DisplayOrder>");
                }
                if (!item.Flags.HasValue)
                {
                    XMLDocument.AppendLine("<Flags></Flags>");
                }
                else
                {
                    XMLDocument.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>");
                }
                XMLDocument.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                if (!item.CreatedOn.HasValue)
                {
                    XMLDocument.AppendLine("<CreatedOn></CreatedOn>");
                }
                else
                {
                    // The 12-hour format with "tt" uses the invariant culture for AM/PM, for
                    // example "2024-03-01 02:05:00 PM".
                    XMLDocument.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                }
                XMLDocument.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                if (!item.LastUpdatedOn.HasValue)
                {
                    XMLDocument.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                }
                else
                {
                    XMLDocument.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }
                // Null and "" both produce an empty element.
                if (String.IsNullOrEmpty(item.ActionRequired))
                {
                    XMLDocument.AppendLine("<ActionRequired></ActionRequired>");
                }
                else
                {
                    XMLDocument.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                }
                XMLDocument.AppendLine("</SpecGroupRule>");
            }

            XMLDocument.AppendLine("</SpecGroupRules>");

            // The batch is sent in one repository call, whose result is returned.
            return repository.ProcessManySpecGroupRuleXML(XMLDocument.ToString());
        }




        /// <summary>
        /// The Search method is a public method which Searchs
        /// collection of SpecGroupRule objects from the database.
        /// </summary>
        /// <param name="domainObject">WCFSearchParameter object containing the information
        /// that is going to be Searchd.</param>
        public List<SpecGroupRule> Search(WCFSearchParameter domainObject)
        {

            // Slot 2 holds DisplayOrder and slot 3 holds Name, the reverse of the order they are
            // read here, so callers must follow this slot layout.
            int? rs_SpecGroupRuleID = domainObject.SearchInts[0];
            int? rs_SpecID = domainObject.SearchInts[1];
            int? rs_Name = domainObject.SearchInts[3];
            // The cast keeps null and, in the default unchecked context, truncates values outside
            // short, for example 70000 becomes 4464.
            short? rs_DisplayOrder = (short?)domainObject.SearchInts[2];
            int? rs_Flags = domainObject.SearchInts[4];
            int? rs_ActionRequired = domainObject.SearchInts[5];
            string rs_NameStr = domainObject.SearchStrings[0];
            string rs_ActionRequiredStr = domainObject.SearchStrings[1];
            // Only Name is combined through SearchHelper.StringOp; ActionRequired's int and string
            // go separately.
            return repository.GetSpecGroupRuleSearch(rs_SpecGroupRuleID, rs_SpecID, SearchHelper.StringOp(rs_Name, rs_NameStr), rs_DisplayOrder, rs_Flags, rs_ActionRequired, rs_ActionRequiredStr);
        }

    }


}
