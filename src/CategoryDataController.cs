/*
 * Manages categories through a static CategoryRepository, offering per-item create, read, update
 * and delete, a positional search, and a bulk path that turns a list of categories into one XML
 * string for the repository to process in a single call. The single-item and batch methods only
 * forward to the repository, and the batch versions loop in list order without undoing earlier
 * items when one fails. The XML path builds the whole document in memory first, so the repository
 * gets the full list in one string.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class CategoryDataController : IDALDataController<Category>
    {
        
        private static CategoryRepository repository;

        static CategoryDataController()
        {
            repository = new CategoryRepository("Oblavan");
        }

        public Category GetOne(int iD)
        {
            return repository.GetCategoryByCategoryID(iD);
        }

        /// <summary>
        /// A null list throws; each ID costs one repository call, and the output order and
        /// duplicates match the input.
        /// </summary>
        public List<Category> GetMany(List<int> iD)
        {
            if (iD == null)
                throw new Exception("You must supply an id for Category.GetMany.");

            List<Category> list = new List<Category>();
            foreach (int item in iD)
            {
                list.Add(repository.GetCategoryByCategoryID(item));
            }
            return list;
        }

        public List<Category> GetAll()
        {
            return repository.GetAllFromCategory();
        }

        public Category InsertOne(Category domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        public List<Category> InsertMany(List<Category> domainObject)
        {
            List<Category> list = new List<Category>();
            foreach (Category item in domainObject)
            {
                repository.Add(item);
                list.Add(item);
            }
            return list;
        }

        public void UpdateOne(Category domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<Category> domainObject)
        {
            foreach (Category item in domainObject)
            {
                repository.Save(item);
            }
        }

        public void DeleteOne(Category domainObject)
        {
            repository.Remove(domainObject.CategoryID);
        }

        public void DeleteMany(List<Category> domainObject)
        {
            foreach (Category item in domainObject)
            {
                repository.Remove(item.CategoryID);
            }
        }
        

        #region Process Many xml
        /// <summary>
        /// Builds one Category element per item, escaping text fields through
        /// Global.ReplaceSepciaCharacterXML while IDs are written as plain numbers. An empty list
        /// still produces the root start and end tags, which are passed on as is. The result is the
        /// list the repository returns, not the input.
        /// </summary>
        public List<Category> ProcessManyCategoryXML(List<Category> items)
        {
            // The root start tag is the builder's initial text, so no line break follows it;
            // AppendLine adds one after every later element.
            StringBuilder sbXml = new StringBuilder("<Categorys>");
            foreach (Category item in items)
            {
                sbXml.AppendLine("<Category>");
                sbXml.AppendLine("<CategoryID>" + item.CategoryID + "</CategoryID>");
                sbXml.AppendLine("<CategoryName>" + Global.ReplaceSepciaCharacterXML(item.CategoryName) + "</CategoryName>");
                sbXml.AppendLine("<BelongTo>" + Global.ReplaceSepciaCharacterXML(item.BelongTo) + "</BelongTo>");
                sbXml.AppendLine("<DivisionID>" + item.DivisionID + "</DivisionID>");
                // Null timestamps become empty elements. Set ones use a 12-hour clock with an
                // AM/PM marker in the invariant culture, so a time of 14:05:09 is written as
                // 02:05:09 PM whatever the server locale.
                if (!item.CreatedOn.HasValue)
                    sbXml.AppendLine("<CreatedOn></CreatedOn>");
                else
                    sbXml.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                sbXml.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                if (!item.LastUpdatedOn.HasValue)
                    sbXml.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                else
                    sbXml.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                sbXml.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                // Null and empty ActionRequired both give an empty element, so the repository
                // cannot tell them apart.
                if (string.IsNullOrEmpty(item.ActionRequired))
                    sbXml.AppendLine("<ActionRequired></ActionRequired>");
                else
                    sbXml.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                sbXml.AppendLine("</Category>");
            }
            sbXml.AppendLine("</Categorys>");
            return repository.ProcessManyCategoryXML(sbXml.ToString());
        }
        #endregion
    
        /// <summary>
        /// Reads six operators and three strings by fixed index. Category name and BelongTo are
        /// merged with their operators through SearchHelper.StringOp, whereas division ID and
        /// record type keep their operators as separate arguments. divisionID is narrowed to short?
        /// because the repository takes that type; null stays null.
        /// </summary>
        public List<Category> Search(WCFSearchParameter domainObject)
        {
            int? categoryID = domainObject.SearchInts[0];
            int? divisionID = domainObject.SearchInts[1];
            int? categoryNameOp = domainObject.SearchInts[2];
            int? belongToOp = domainObject.SearchInts[3];
            int? divisionIDOp = domainObject.SearchInts[4];
            int? recordTypeOp = domainObject.SearchInts[5];
            string categoryName = domainObject.SearchStrings[0];
            string belongTo = domainObject.SearchStrings[1];
            string recordType = domainObject.SearchStrings[2];

            return repository.GetCategorySearch(
                categoryID,
                SearchHelper.StringOp(categoryNameOp, categoryName),
                SearchHelper.StringOp(belongToOp, belongTo),
                (short?)divisionID,
                divisionIDOp,
                recordTypeOp,
                recordType);
        }
    }
}
