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
    /// A SpecElementRuleExpression controller that can perform CRUD
    /// operations on a SpecElementRuleExpression object. 
    /// </summary>

    public class SpecElementRuleExpressionDataController : IDALDataController<SpecElementRuleExpression>
    {

        //we have to use the same connection string as the one specified
        //in our designer.
        private static SpecElementRuleExpressionRepository repository = new SpecElementRuleExpressionRepository("Oblavan");

        /// <summary>
        /// The GetOne(iD) method is a public method that takes the iD
        /// and returns the requested object if it is found.
        /// </summary>
        /// <returns>A SpecElementRuleExpression object if the iD is found.</returns>        

        public SpecElementRuleExpression GetOne(int iD)
        {
            //find the SpecElementRuleExpression with the given iD
            return repository.GetSpecElementRuleExpressionBySpecElementRuleExpressionID(iD);
        }

        /// <summary>
        /// The GetMany(List&lt;id&gt; iD) method is a public method that takes a collection of ids
        /// and returns a collection of objects.
        /// </summary>
        /// <returns></returns>        
        public List<SpecElementRuleExpression> GetMany(List<int> iD)
        {
            // A null list is rejected, while an empty list returns an empty result.
            if (iD == null)
            {
                throw new Exception("You must supply an id for SpecElementRuleExpression.GetMany.");
            }

            // Order follows the input ids, and duplicate ids are fetched and added again.
            List<SpecElementRuleExpression> SpecElementRuleExpressionList = new List<SpecElementRuleExpression>();

            foreach (int id in iD)
            {
                //find the SpecElementRuleExpression with the given iD

                SpecElementRuleExpressionList.Add(repository.GetSpecElementRuleExpressionBySpecElementRuleExpressionID(id));
            }

            return SpecElementRuleExpressionList;
        }

        /// <summary>
        /// The GetAll method is a public method that returns all objects.
        /// </summary>
        /// <returns>A List of SpecElementRuleExpression objects.</returns>        
        public List<SpecElementRuleExpression> GetAll()
        {
            //get all SpecElementRuleExpressions
            return repository.GetAllFromSpecElementRuleExpression();
        }

        /// <summary>
        /// The GetManyByIDs method is a public method that takes list of ids
        /// and returns a collection of objects.
        /// </summary>
        /// <returns></returns>        
        public List<SpecElementRuleExpression> GetManyByIDs(string strXMLIDs, SpecElementRuleExpressionGetMany FieldName)
        {
            // Null and "" are both rejected before reaching the repository.
            if (String.IsNullOrEmpty(strXMLIDs))
            {
                throw new Exception("You must supply an XML containing job ids for SpecElementRuleExpressionDataController.GetManyByIDS.");
            }

            //find the SpecElementRuleExpressions with the given ids
            return repository.GetManySpecElementRuleExpressionByIDs(strXMLIDs, FieldName.ToString());
        }


        /// <summary>
        /// The InsertOne method is a public method which inserts a new
        /// SpecElementRuleExpression object into the database.
        /// </summary> 
        /// <param name="domainObject">SpecElementRuleExpression object containing the information
        /// that is going to be inserted.</param>
        /// <returns>The newly inserted SpecElementRuleExpression object.</returns>
        public SpecElementRuleExpression InsertOne(SpecElementRuleExpression domainObject)
        {
            // The caller's instance is returned as is after Add.
            repository.Add(domainObject);

            return domainObject;
        }

        /// <summary>
        /// The InsertMany method is a public method which inserts a collection of new
        /// SpecElementRuleExpression objects into the database.
        /// </summary> 
        /// <param name="domainObject">SpecElementRuleExpression objects containing the information
        /// that is going to be inserted.</param>
        /// <returns>The newly inserted SpecElementRuleExpression objects.</returns>
        public List<SpecElementRuleExpression> InsertMany(List<SpecElementRuleExpression> domainObject)
        {
            // The returned list holds the same instances as the input; a null input list throws at
            // the foreach.
            List<SpecElementRuleExpression> insertedObjects = new List<SpecElementRuleExpression>();

            // Adds are independent calls, so a failure leaves the earlier items already added.
            foreach (SpecElementRuleExpression item in domainObject)
            {
                repository.Add(item);

                insertedObjects.Add(item);
            }

            return insertedObjects;
        }

        /// <summary>
        /// The UpdateOne method is a public method which updates an
        /// existing SpecElementRuleExpression object. 
        /// </summary> 
        /// <param name="domainObject">SpecElementRuleExpression object containing the information
        /// that is going to be updated.</param>
        public void UpdateOne(SpecElementRuleExpression domainObject)
        {
            //needs to save manually
            repository.Save(domainObject);
        }

        /// <summary>
        /// The UpdateMany method is a public method which updates a collection
        /// of existing SpecElementRuleExpression objects.
        /// </summary> 
        /// <param name="domainObject">SpecElementRuleExpression object containing the information
        /// that is going to be updated.</param>
        public void UpdateMany(List<SpecElementRuleExpression> domainObject)
        {
            // Saves run one at a time, and an exception leaves the earlier items already saved.
            foreach (SpecElementRuleExpression theItem in domainObject)
            {
                //needs to save manually
                repository.Save(theItem);
            }
        }

        /// <summary>
        /// The DeleteOne method is a public method which deletes one
        /// SpecElementRuleExpression object from the database.
        /// </summary>
        /// <param name="domainObject">SpecElementRuleExpression object containing the information
        /// that is going to be deleted.</param>
        public void DeleteOne(SpecElementRuleExpression domainObject)
        {
                //just remove the object by ID
                repository.Remove(domainObject.SpecElementRuleExpressionID);
        }

        /// <summary>
        /// The DeleteMany method is a public method which deletes
        /// collection of SpecElementRuleExpression objects from the database.
        /// </summary>
        /// <param name="domainObject">SpecElementRuleExpression object containing the information
        /// that is going to be deleted.</param>
        public void DeleteMany(List<SpecElementRuleExpression> domainObject)
        {
            // Only SpecElementRuleExpressionID is used to delete each item.
            foreach (SpecElementRuleExpression theItem in domainObject)
            {
                    //just remove the object by ID
                    repository.Remove(theItem.SpecElementRuleExpressionID);
            }
        }




        /// <summary>
        /// The ProcessManySpecElementRuleExpressionXML method is a public method which performs CRUD operations
        /// on multuple SpecElementRuleExpression objects in the database.
        /// </summary> 
        /// <param name="items">SpecElementRuleExpression objects containing the information
        /// that is going to be processed.</param>
        /// <returns>The processed SpecElementRuleExpression objects.</returns>
        public List<SpecElementRuleExpression> ProcessManySpecElementRuleExpressionXML(List<SpecElementRuleExpression> items)
        {
            // There is no newline after the root tag, so the first record follows on the same
            // line.
            StringBuilder XMLDocument = new StringBuilder("<SpecElementRuleExpressions>");
            foreach (var item in items)
            {

                XMLDocument.AppendLine("<SpecElementRuleExpression>");
                XMLDocument.AppendLine("<SpecElementRuleExpressionID>" + item.SpecElementRuleExpressionID.ToString() + "</SpecElementRuleExpressionID>");
                XMLDocument.AppendLine("<SpecSubGroupRuleID>" + item.SpecSubGroupRuleID.ToString() + "</SpecSubGroupRuleID>");
                XMLDocument.AppendLine("<SpecGroupRuleID>" + item.SpecGroupRuleID.ToString() + "</SpecGroupRuleID>");
                XMLDocument.AppendLine("<SpecID>" + item.SpecID.ToString() + "</SpecID>");
                XMLDocument.AppendLine("<SpecElementRuleID>" + item.SpecElementRuleID.ToString() + "</SpecElementRuleID>");
                // Missing nullable values become empty elements, so every record has the same tags
                // in the same order.
                if (!item.DisplayOrder.HasValue)
                {
                    XMLDocument.AppendLine("<DisplayOrder></DisplayOrder>");
                }
                else
                {
                    XMLDocument.AppendLine("<DisplayOrder>" + item.DisplayOrder.Value.ToString() + "</DisplayOrder>");
                }
                if (!item.ColumnID.HasValue)
                {
                    XMLDocument.AppendLine("<ColumnID></ColumnID>");
                }
                else
                {
                    XMLDocument.AppendLine("<ColumnID>" + item.ColumnID.Value.ToString() + "</ColumnID>");
                }
                // ColumnName, Operator, Operand and OperatorBitwise go through
                // Global.ReplaceSepciaCharacterXML because they are free text.
                XMLDocument.AppendLine("<ColumnName>" + Global.ReplaceSepciaCharacterXML(item.ColumnName) + "</ColumnName>");
                XMLDocument.AppendLine("<Operator>" + Global.ReplaceSepciaCharacterXML(item.Operator) + "</Operator>");
                XMLDocument.AppendLine("<Operand>" + Global.ReplaceSepciaCharacterXML(item.Operand) + "</Operand>");
                XMLDocument.AppendLine("<OperatorBitwise>" + Global.ReplaceSepciaCharacterXML(item.OperatorBitwise) + "</OperatorBitwise>");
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
                    // Timestamps use a 12-hour clock with the invariant AM/PM designator,
                    // for example "2024-03-01 02:05:00 PM".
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
                // Null and "" both produce an empty ActionRequired element.
                if (String.IsNullOrEmpty(item.ActionRequired))
                {
                    XMLDocument.AppendLine("<ActionRequired></ActionRequired>");
                }
                else
                {
                    XMLDocument.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                }
                XMLDocument.AppendLine("</SpecElementRuleExpression>");
            }

            XMLDocument.AppendLine("</SpecElementRuleExpressions>");

            // The entire batch is handed to the data layer in one call, and the repository's
            // result is what comes back.
            return repository.ProcessManySpecElementRuleExpressionXML(XMLDocument.ToString());
        }




        /// <summary>
        /// The Search method is a public method which Searchs
        /// collection of SpecElementRuleExpression objects from the database.
        /// </summary>
        /// <param name="domainObject">WCFSearchParameter object containing the information
        /// that is going to be Searchd.</param>
        public List<SpecElementRuleExpression> Search(WCFSearchParameter domainObject)
        {

            // SearchInts slots 0 to 11 and SearchStrings slots 0 to 3 must be supplied in exactly
            // the order read below.
            int? rs_SpecElementRuleExpressionID = domainObject.SearchInts[0];
            int? rs_SpecSubGroupRuleID = domainObject.SearchInts[1];
            int? rs_SpecGroupRuleID = domainObject.SearchInts[2];
            int? rs_SpecID = domainObject.SearchInts[3];
            int? rs_SpecElementRuleID = domainObject.SearchInts[4];
            // The cast keeps null as null, and in the default unchecked context it truncates
            // values outside short, for example 70000 becomes 4464.
            short? rs_DisplayOrder = (short?)domainObject.SearchInts[5];
            int? rs_ColumnID = domainObject.SearchInts[6];
            // Slots 7 to 9 are paired with SearchStrings 0 to 2 through SearchHelper.StringOp for
            // ColumnName, Operator and Operand.
            int? rs_ColumnName = domainObject.SearchInts[7];
            int? rs_Operator = domainObject.SearchInts[8];
            int? rs_Operand = domainObject.SearchInts[9];
            int? rs_OperatorBitwise = domainObject.SearchInts[10];
            // ActionRequired's int and string are passed separately rather than combined through
            // StringOp.
            int? rs_ActionRequired = domainObject.SearchInts[11];
            string rs_ColumnStr = domainObject.SearchStrings[0];
            string rs_OperatorStr = domainObject.SearchStrings[1];
            string rs_OperandStr = domainObject.SearchStrings[2];
            string rs_ActionRequiredStr = domainObject.SearchStrings[3];
            return repository.GetSpecElementRuleExpressionSearch(rs_SpecElementRuleExpressionID, rs_SpecSubGroupRuleID, rs_SpecGroupRuleID, rs_SpecID, rs_SpecElementRuleID, rs_DisplayOrder, rs_ColumnID, SearchHelper.StringOp(rs_ColumnName, rs_ColumnStr), SearchHelper.StringOp(rs_Operator, rs_OperatorStr), SearchHelper.StringOp(rs_Operand, rs_OperandStr), rs_OperatorBitwise, rs_ActionRequired, rs_ActionRequiredStr);
        }

    }


}
