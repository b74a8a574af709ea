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
    /// A SpecElementRule controller that can perform CRUD
    /// operations on a SpecElementRule object. 
    /// </summary>

    public class SpecElementRuleDataController : IDALDataController<SpecElementRule>
    {

        //we have to use the same connection string as the one specified
        //in our designer.
        private static SpecElementRuleRepository repository = new SpecElementRuleRepository("Oblavan");

        /// <summary>
        /// The GetOne(iD) method is a public method that takes the iD
        /// and returns the requested object if it is found.
        /// </summary>
        /// <returns>A SpecElementRule object if the iD is found.</returns>        

        public SpecElementRule GetOne(int iD)
        {
            //find the SpecElementRule with the given iD
            return repository.GetSpecElementRuleBySpecElementRuleID(iD);
        }

        /// <summary>
        /// The GetMany(List&lt;id&gt; iD) method is a public method that takes a collection of ids
        /// and returns a collection of objects.
        /// </summary>
        /// <returns></returns>        
        public List<SpecElementRule> GetMany(List<int> iD)
        {
            // A null list is rejected here, but an empty list passes and yields an empty result
            // without touching the repository.
            if (iD == null)
            {
                throw new Exception("You must supply an id for SpecElementRule.GetMany.");
            }

            // Results keep the order of the ids given, and a duplicate id is looked up and added
            // once per occurrence.
            List<SpecElementRule> SpecElementRuleList = new List<SpecElementRule>();

            foreach (int id in iD)
            {
                //find the SpecElementRule with the given iD

                SpecElementRuleList.Add(repository.GetSpecElementRuleBySpecElementRuleID(id));
            }

            return SpecElementRuleList;
        }

        /// <summary>
        /// The GetAll method is a public method that returns all objects.
        /// </summary>
        /// <returns>A List of SpecElementRule objects.</returns>        
        public List<SpecElementRule> GetAll()
        {
            //get all SpecElementRules
            return repository.GetAllFromSpecElementRule();
        }

        /// <summary>
        /// The GetManyByIDs method is a public method that takes list of ids
        /// and returns a collection of objects.
        /// </summary>
        /// <returns></returns>        
        public List<SpecElementRule> GetManyByIDs(string strXMLIDs, SpecElementRuleGetMany FieldName)
        {
            // Both null and "" are rejected before the repository is called, so the data layer
            // never receives an empty id document.
            if (String.IsNullOrEmpty(strXMLIDs))
            {
                throw new Exception("You must supply an XML containing job ids for SpecElementRuleDataController.GetManyByIDS.");
            }

            //find the SpecElementRules with the given ids
            return repository.GetManySpecElementRuleByIDs(strXMLIDs, FieldName.ToString());
        }


        /// <summary>
        /// The InsertOne method is a public method which inserts a new
        /// SpecElementRule object into the database.
        /// </summary> 
        /// <param name="domainObject">SpecElementRule object containing the information
        /// that is going to be inserted.</param>
        /// <returns>The newly inserted SpecElementRule object.</returns>
        public SpecElementRule InsertOne(SpecElementRule domainObject)
        {
            // The same instance is returned, so whatever Add sets on it is visible to the caller.
            repository.Add(domainObject);

            return domainObject;
        }

        /// <summary>
        /// The InsertMany method is a public method which inserts a collection of new
        /// SpecElementRule objects into the database.
        /// </summary> 
        /// <param name="domainObject">SpecElementRule objects containing the information
        /// that is going to be inserted.</param>
        /// <returns>The newly inserted SpecElementRule objects.</returns>
        public List<SpecElementRule> InsertMany(List<SpecElementRule> domainObject)
        {
            // The returned list holds the caller's own instances in input order. A null input list
            // throws when the foreach starts.
            List<SpecElementRule> insertedObjects = new List<SpecElementRule>();

            // Each Add is a separate repository call, so a failure part way through leaves the
            // earlier items already added.
            foreach (SpecElementRule item in domainObject)
            {
                repository.Add(item);

                insertedObjects.Add(item);
            }

            return insertedObjects;
        }

        /// <summary>
        /// The UpdateOne method is a public method which updates an
        /// existing SpecElementRule object. 
        /// </summary> 
        /// <param name="domainObject">SpecElementRule object containing the information
        /// that is going to be updated.</param>
        public void UpdateOne(SpecElementRule domainObject)
        {
            //needs to save manually
            repository.Save(domainObject);
        }

        /// <summary>
        /// The UpdateMany method is a public method which updates a collection
        /// of existing SpecElementRule objects.
        /// </summary> 
        /// <param name="domainObject">SpecElementRule object containing the information
        /// that is going to be updated.</param>
        public void UpdateMany(List<SpecElementRule> domainObject)
        {
            // Items are saved one by one; an exception stops the loop with earlier items already
            // saved.
            foreach (SpecElementRule theItem in domainObject)
            {
                //needs to save manually
                repository.Save(theItem);
            }
        }

        /// <summary>
        /// The DeleteOne method is a public method which deletes one
        /// SpecElementRule object from the database.
        /// </summary>
        /// <param name="domainObject">SpecElementRule object containing the information
        /// that is going to be deleted.</param>
        public void DeleteOne(SpecElementRule domainObject)
        {
                //just remove the object by ID
                repository.Remove(domainObject.SpecElementRuleID);
        }

        /// <summary>
        /// The DeleteMany method is a public method which deletes
        /// collection of SpecElementRule objects from the database.
        /// </summary>
        /// <param name="domainObject">SpecElementRule object containing the information
        /// that is going to be deleted.</param>
        public void DeleteMany(List<SpecElementRule> domainObject)
        {
            // Only SpecElementRuleID is read from each item; its other fields play no part in the
            // delete.
            foreach (SpecElementRule theItem in domainObject)
            {
                    //just remove the object by ID
                    repository.Remove(theItem.SpecElementRuleID);
            }
        }




        /// <summary>
        /// The ProcessManySpecElementRuleXML method is a public method which performs CRUD operations
        /// on multuple SpecElementRule objects in the database.
        /// </summary> 
        /// <param name="items">SpecElementRule objects containing the information
        /// that is going to be processed.</param>
        /// <returns>The processed SpecElementRule objects.</returns>
        public List<SpecElementRule> ProcessManySpecElementRuleXML(List<SpecElementRule> items)
        {
            // The opening root tag is not followed by a newline, so the first child element starts
            // on the same line.
            StringBuilder XMLDocument = new StringBuilder("<SpecElementRules>");
            // An empty list still produces a well-formed document with an empty root element.
            foreach (var item in items)
            {

                XMLDocument.AppendLine("<SpecElementRule>");
                XMLDocument.AppendLine("<SpecElementRuleID>" + item.SpecElementRuleID.ToString() + "</SpecElementRuleID>");
                XMLDocument.AppendLine("<SpecGroupRuleID>" + item.SpecGroupRuleID.ToString() + "</SpecGroupRuleID>");
                XMLDocument.AppendLine("<SpecID>" + item.SpecID.ToString() + "</SpecID>");
                XMLDocument.AppendLine("<SpecElementID>" + item.SpecElementID.ToString() + "</SpecElementID>");
                // A nullable field without a value is written as an empty element rather than left
                // out, so every record carries the same set of tags.
                if (!item.DisplayOrder.HasValue)
                {
                    XMLDocument.AppendLine("<DisplayOrder></DisplayOrder>");
                }
                else
                {
                    XMLDocument.AppendLine("<DisplayOrder>" + item.DisplayOrder.Value.ToString() + "</DisplayOrder>");
                }
                if (!item.UpdateCondition.HasValue)
                {
                    XMLDocument.AppendLine("<UpdateCondition></UpdateCondition>");
                }
                else
                {
                    XMLDocument.AppendLine("<UpdateCondition>" + item.UpdateCondition.Value.ToString() + "</UpdateCondition>");
                }
                if (!item.UpdateComment.HasValue)
                {
                    XMLDocument.AppendLine("<UpdateComment></UpdateComment>");
                }
                else
                {
                    XMLDocument.AppendLine("<UpdateComment>" + item.UpdateComment.Value.ToString() + "</UpdateComment>");
                }
                if (!item.Flags.HasValue)
                {
                    XMLDocument.AppendLine("<Flags></Flags>");
                }
                else
                {
                    XMLDocument.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>");
                }
                // Free-text fields go through Global.ReplaceSepciaCharacterXML before being placed
                // between tags.
                XMLDocument.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                if (!item.CreatedOn.HasValue)
                {
                    XMLDocument.AppendLine("<CreatedOn></CreatedOn>");
                }
                else
                {
                    // "hh" with "tt" gives a 12-hour clock plus an AM/PM designator taken from the
                    // invariant culture, for example 2:05 pm becomes "2024-03-01 02:05:00 PM".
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
                // Null and "" are both written as an empty ActionRequired element.
                if (String.IsNullOrEmpty(item.ActionRequired))
                {
                    XMLDocument.AppendLine("<ActionRequired></ActionRequired>");
                }
                else
                {
                    XMLDocument.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                }
                XMLDocument.AppendLine("</SpecElementRule>");
            }

            XMLDocument.AppendLine("</SpecElementRules>");

            // The whole batch goes to the data layer in one call, and the result comes from the
            // repository, not from the items passed in.
            return repository.ProcessManySpecElementRuleXML(XMLDocument.ToString());
        }




        /// <summary>
        /// The Search method is a public method which Searchs
        /// collection of SpecElementRule objects from the database.
        /// </summary>
        /// <param name="domainObject">WCFSearchParameter object containing the information
        /// that is going to be Searchd.</param>
        public List<SpecElementRule> Search(WCFSearchParameter domainObject)
        {

            // SearchObjects must be an object array whose slot 0 holds IsActive and slot 1 holds
            // IsDeleted, each as a bool or null; any other shape throws on the cast.
            bool? IsActive = (bool?)domainObject.SearchObjects[0];
            bool? IsDeleted = (bool?)domainObject.SearchObjects[1];
            // SearchInts slots 0 to 6 map to the fields in the order read here, so callers must
            // fill them in this exact order.
            int? rs_SpecElementRuleID = domainObject.SearchInts[0];
            int? rs_SpecGroupRuleID = domainObject.SearchInts[1];
            int? rs_SpecID = domainObject.SearchInts[2];
            int? rs_SpecElementID = domainObject.SearchInts[3];
            // The int? to short? cast keeps null as null, and in the default unchecked context it
            // truncates larger values, for example 70000 becomes 4464.
            short? rs_DisplayOrder = (short?)domainObject.SearchInts[4];
            int? rs_UpdateCondition = domainObject.SearchInts[5];
            int? rs_UpdateComment = domainObject.SearchInts[6];
            string rs_ActionRequired = domainObject.SearchStrings[0];
            return repository.GetSpecElementRuleSearch(rs_SpecElementRuleID, rs_SpecGroupRuleID, rs_SpecID, rs_SpecElementID, rs_DisplayOrder, IsActive, IsDeleted, rs_UpdateCondition, rs_UpdateComment, rs_ActionRequired);


        }

    }


}
