/*
 * Serves SpecElementRuleComment records through IDALDataController<SpecElementRuleComment>,
 * forwarding each call to one SpecElementRuleCommentRepository shared by all instances. Besides
 * the per-item loops of the standard contract, it can serialize a whole list of comments into one
 * XML string and hand it to the repository in a single call, returning the list the repository
 * produces. Search unpacks positional WCFSearchParameter slots into named filters, merging some
 * operators with their text and passing others through as bare codes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SpecElementRuleCommentDataController : IDALDataController<SpecElementRuleComment>
    {
        /// <summary>
        /// Created once in the static constructor; every instance reads this same object.
        /// </summary>
        static SpecElementRuleCommentRepository repository;
        static SpecElementRuleCommentDataController() 
        {
            repository = new SpecElementRuleCommentRepository("Oblavan");
        }

        public SpecElementRuleComment GetOne(int iD)
        {
            return repository.GetSpecElementRuleCommentBySpecElementRuleCommentID(iD);
        }
        /// <summary>
        /// One repository read per id in list order, duplicates included; an empty list returns an
        /// empty list and a null list throws.
        /// </summary>
        public List<SpecElementRuleComment> GetMany(List<int> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for SpecElementRuleComment.GetMany.");
            }

            else
            {
                List<SpecElementRuleComment> objs = new List<SpecElementRuleComment>();
                foreach (int i in iD)
                {
                    objs.Add(repository.GetSpecElementRuleCommentBySpecElementRuleCommentID(i));
                }
                return objs;
            }
        }

        public List<SpecElementRuleComment> GetAll()
        {
            return repository.GetAllFromSpecElementRuleComment();
        }

        /// <summary>
        /// Null or empty XML throws before the repository is called; FieldName is sent as its enum
        /// member name.
        /// </summary>
        public List<SpecElementRuleComment> GetManyByIDs(string strXMLIDs, SpecElementRuleCommentGetMany FieldName)
        {
            if (string.IsNullOrEmpty(strXMLIDs))
            {
                throw new Exception("You must supply an XML containing job ids for SpecElementRuleCommentDataController.GetManyByIDS.");
            }

            return repository.GetManySpecElementRuleCommentByIDs(strXMLIDs, FieldName.ToString());
        }

        public SpecElementRuleComment InsertOne(SpecElementRuleComment domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }
        /// <summary>
        /// Adds items one by one and returns a new list of the same objects; an exception from Add
        /// stops the loop with the earlier items already added.
        /// </summary>
        public List<SpecElementRuleComment> InsertMany(List<SpecElementRuleComment> domainObject)
        {
            List<SpecElementRuleComment> lstSpecElementRuleComment = new List<SpecElementRuleComment>();

            foreach (SpecElementRuleComment obj in domainObject)
            {
                repository.Add(obj);
                lstSpecElementRuleComment.Add(obj);
            }

            return lstSpecElementRuleComment;
        }
        public void UpdateOne(SpecElementRuleComment domainObject)
        {
            repository.Save(domainObject);
        }
        public void UpdateMany(List<SpecElementRuleComment> domainObject)
        {
            foreach (SpecElementRuleComment obj in domainObject)
            {
                repository.Save(obj);
            }
        }
        /// <summary>
        /// Uses only SpecElementRuleCommentID from the argument.
        /// </summary>
        public void DeleteOne(SpecElementRuleComment domainObject)
        {
            repository.Remove(domainObject.SpecElementRuleCommentID);
        }
        public void DeleteMany(List<SpecElementRuleComment> domainObject)
        {
            foreach (SpecElementRuleComment obj in domainObject)
            {
                repository.Remove(obj.SpecElementRuleCommentID);
            }
        }

        /// <summary>
        /// Builds one XML document from all items and sends it in a single repository call.
        /// Children are written in a fixed order and null values become empty elements, e.g. an
        /// item with DisplayOrder null and Flags 3 yields &lt;DisplayOrder&gt;&lt;/DisplayOrder&gt;
        /// and &lt;Flags&gt;3&lt;/Flags&gt;. An empty list produces only the root element.
        /// </summary>
        public List<SpecElementRuleComment> ProcessManySpecElementRuleCommentXML(List<SpecElementRuleComment> items)
        {
            // The root opening tag is added without a line break, so the first item's tag follows
            // on the same line.
            StringBuilder strXML = new StringBuilder("<SpecElementRuleComments>");

            foreach (SpecElementRuleComment objItem in items)
            {
                strXML.AppendLine("<SpecElementRuleComment>");
                strXML.AppendLine("<SpecElementRuleCommentID>" + objItem.SpecElementRuleCommentID.ToString() + "</SpecElementRuleCommentID>");
                strXML.AppendLine("<SpecSubGroupRuleID>" + objItem.SpecSubGroupRuleID.ToString() + "</SpecSubGroupRuleID>");
                strXML.AppendLine("<SpecGroupRuleID>" + objItem.SpecGroupRuleID.ToString() + "</SpecGroupRuleID>");
                strXML.AppendLine("<SpecID>" + objItem.SpecID.ToString() + "</SpecID>");
                strXML.AppendLine("<SpecElementRuleID>" + objItem.SpecElementRuleID.ToString() + "</SpecElementRuleID>");

                // A null value is written as an empty element, so each item carries the same set
                // of child elements.
                if (objItem.DisplayOrder == null)
                {
                    strXML.AppendLine("<DisplayOrder></DisplayOrder>");
                }
                else
                {
                    strXML.AppendLine("<DisplayOrder>" + objItem.DisplayOrder.Value.ToString() + "</DisplayOrder>");
                }

                // Text fields pass through Global.ReplaceSepciaCharacterXML before being placed
                // between tags, while the numeric ids above are written with ToString directly.
                strXML.AppendLine("<Condition>" + Global.ReplaceSepciaCharacterXML(objItem.Condition) + "</Condition>");
                strXML.AppendLine("<Comment>" + Global.ReplaceSepciaCharacterXML(objItem.Comment) + "</Comment>");
                strXML.AppendLine("<ConditionColour>" + Global.ReplaceSepciaCharacterXML(objItem.ConditionColour) + "</ConditionColour>");

                if (objItem.Flags == null)
                {
                    strXML.AppendLine("<Flags></Flags>");
                }
                else
                {
                    strXML.AppendLine("<Flags>" + objItem.Flags.Value.ToString() + "</Flags>");
                }

                strXML.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(objItem.CreatedBy) + "</CreatedBy>");

                if (objItem.CreatedOn == null)
                {
                    strXML.AppendLine("<CreatedOn></CreatedOn>");
                }
                else
                {
                    // "hh" is the 12-hour clock with "tt" as the AM/PM marker, e.g. 14:05:09 on 3
                    // March 2021 is written as 2021-03-03 02:05:09 PM. The marker and separators
                    // follow the invariant culture, so they are the same on every server.
                    strXML.AppendLine("<CreatedOn>" + objItem.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                }

                strXML.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(objItem.LastUpdatedBy) + "</LastUpdatedBy>");

                if (objItem.LastUpdatedOn == null)
                {
                    strXML.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                }
                else
                {
                    // Same pattern as CreatedOn, so both timestamps reach the repository in one
                    // layout.
                    strXML.AppendLine("<LastUpdatedOn>" + objItem.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }

                // Unlike the other text fields, ActionRequired is tested for both null and empty,
                // and only a non-empty value goes through the replace helper.
                if (string.IsNullOrEmpty(objItem.ActionRequired))
                {
                    strXML.AppendLine("<ActionRequired></ActionRequired>");
                }
                else
                {
                    strXML.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(objItem.ActionRequired) + "</ActionRequired>");
                }

                strXML.AppendLine("</SpecElementRuleComment>");
            }

            strXML.AppendLine("</SpecElementRuleComments>");

            // The returned list comes from the repository, not from the items passed in.
            return repository.ProcessManySpecElementRuleCommentXML(strXML.ToString());
        }

        /// <summary>
        /// Needs at least 11 SearchInts and 4 SearchStrings. Only the condition, comment and colour
        /// operators are merged into their text by StringOp, e.g. Comment = StringOp(SearchInts[7],
        /// SearchStrings[1]); the display-order, created-by and last-updated-by operators go to the
        /// repository as bare codes with no paired text.
        /// </summary>
        public List<SpecElementRuleComment> Search(WCFSearchParameter domainObject)
        {
            int? SpecSubGroupRuleID = domainObject.SearchInts[0];
            int? SpecGroupRuleID = domainObject.SearchInts[1];
            int? SpecID = domainObject.SearchInts[2];
            int? SpecElementRuleID = domainObject.SearchInts[3];

            int? DisplayOrderOperator = domainObject.SearchInts[4];
            // Narrowed to short?, so the slot must hold a value within the short range; null stays
            // null.
            short? Flags = (short?)domainObject.SearchInts[5];
            int? ConditionOperator = domainObject.SearchInts[6];
            int? CommentOperator = domainObject.SearchInts[7];
            int? ConditionColourOperator = domainObject.SearchInts[8];
            int? CreatedByOperator = domainObject.SearchInts[9];
            int? LastUpdatedByOperator = domainObject.SearchInts[10];

            string Condition = SearchHelper.StringOp(ConditionOperator, domainObject.SearchStrings[0]);
            string Comment = SearchHelper.StringOp(CommentOperator, domainObject.SearchStrings[1]);
            string ConditionColour = SearchHelper.StringOp(ConditionColourOperator, domainObject.SearchStrings[2]);
            // ActionRequired is raw text with no operator applied.
            string ActionRequired = domainObject.SearchStrings[3];


            return repository.GetSpecElementRuleCommentSearch(SpecSubGroupRuleID, SpecGroupRuleID, SpecID, SpecElementRuleID,
                 DisplayOrderOperator, Flags, Condition, Comment, ConditionColour, CreatedByOperator, LastUpdatedByOperator, ActionRequired);
        }
    }
}
