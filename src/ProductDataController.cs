/*
 * Gives callers read, insert, update, delete, bulk-XML and search access to Product records keyed
 * by int ids, and passes every call to a single shared repository. List variants loop over the
 * input and call the matching single-record repository method for each element.
 * ProcessManyProductXML turns a list into one XML document for a single repository call, and
 * Search unpacks positional search slots into the repository's filter arguments.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    #region System.Character
    public class ProductDataController: IDALDataController<Product>
    {
        /// <summary>
        /// Static and shared by all instances, and built once when the type is first used.
        /// </summary>
        private static ProductRepository repository = new ProductRepository("Oblavan");
        public Product GetOne(int iD)
        {
            return repository.GetProductByProductID(iD);
        }

        /// <summary>
        /// A null list throws and an empty list returns an empty list. There is one lookup per id
        /// in input order, so duplicate ids give repeated entries.
        /// </summary>
        public List<Product> GetMany(List<int> iD)
        {
            if (null == iD)
                throw new Exception("You must supply an id for Product.GetMany.");

            List<Product> returnValue = new List<Product>();

            foreach (int value in iD)
            {
                returnValue.Add(repository.GetProductByProductID(value));
            }

            return returnValue;

        }

        public List<Product> GetAll()
        {
            return repository.GetAllFromProduct();
        }

        public Product InsertOne(Product domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Items are added one at a time. An exception stops the loop after the earlier items have
        /// already been added.
        /// </summary>
        public List<Product> InsertMany(List<Product> domainObject)
        {
            List<Product> returnObject = new List<Product>();

            foreach (Product item in domainObject)
            {
                repository.Add(item);
                returnObject.Add(item);
            }

            return returnObject;
        }

        public void UpdateOne(Product domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<Product> domainObject)
        {
            foreach (Product item in domainObject)
            {
                repository.Save(item);
            }
        }

        /// <summary>
        /// Uses only ProductID.
        /// </summary>
        public void DeleteOne(Product domainObject)
        {
            repository.Remove(domainObject.ProductID);
        }

        public void DeleteMany(List<Product> domainObject)
        {
            foreach (Product item in domainObject)
            {
                repository.Remove(item.ProductID);
            }
        }

		public List<Product> ProcessManyProductXML(List<Product> items) 
		{
			StringBuilder strXML = new StringBuilder("<Products>");
			foreach (Product item in items)
			{
				strXML.AppendLine("<Product>");
				strXML.AppendLine("<ProductID>" + item.ProductID + "</ProductID>");
				// ProductID and DivisionID are written straight into their tags with no
				// empty-element branch, while the text fields after them pass through the escaping
				// helper.
				strXML.AppendLine("<DivisionID>" + item.DivisionID + "</DivisionID>");
				strXML.AppendLine("<ProductName>" + Global.ReplaceSepciaCharacterXML(item.ProductName) + "</ProductName>");
				strXML.AppendLine("<ProductDescription>" + Global.ReplaceSepciaCharacterXML(item.ProductDescription) + "</ProductDescription>");
				strXML.AppendLine("<ProductCategory>" + Global.ReplaceSepciaCharacterXML(item.ProductCategory) + "</ProductCategory>");
				strXML.AppendLine("<ProductSubCategory>" + Global.ReplaceSepciaCharacterXML(item.ProductSubCategory) + "</ProductSubCategory>");
				strXML.AppendLine("<UNNumber>" + Global.ReplaceSepciaCharacterXML(item.UNNumber) + "</UNNumber>");
				strXML.AppendLine("<PackingGroup>" + Global.ReplaceSepciaCharacterXML(item.PackingGroup) + "</PackingGroup>");
				strXML.AppendLine("<ProductClass>" + Global.ReplaceSepciaCharacterXML(item.ProductClass) + "</ProductClass>");
				// A nullable field with no value emits an empty element, so every Product element
				// has the same tags.
				if(!item.Active.HasValue)
				{
					strXML.AppendLine("<Active></Active>");
				}
				else
				{
						strXML.AppendLine("<Active>" +item.Active.Value.ToString() + "</Active>");
				}
	
				if(!item.Flags.HasValue)
				{
					strXML.AppendLine("<Flags></Flags>");
				}
				else
				{
						strXML.AppendLine("<Flags>" +item.Flags.Value.ToString() + "</Flags>");
				}
	
				if(!item.CreatedOn.HasValue)
				{
					strXML.AppendLine("<CreatedOn></CreatedOn>");
				}
				else
				{
						// hh:mm:ss tt gives a 12-hour time with AM/PM under the invariant culture,
						// so 14:05:09 is written as 02:05:09 PM.
						strXML.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
				}
	
				strXML.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
				if(!item.LastUpdatedOn.HasValue)
				{
					strXML.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
				}
				else
				{
						strXML.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
				}
	
				strXML.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
				// ActionRequired is escaped like the other text fields.
				if(string.IsNullOrEmpty(item.ActionRequired))
				{
					// A null or empty value skips the helper and writes an empty element.
					strXML.AppendLine("<ActionRequired></ActionRequired>");
				}
				else
				{
					strXML.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
				}
	
				strXML.AppendLine("</Product>");
			}
			strXML.AppendLine("</Products>");

			// One repository call handles the whole batch, and the list it returns is what callers
			// get back.
			return repository.ProcessManyProductXML(strXML.ToString());
		}
		/// <summary>
		/// Reads SearchObjects[0], SearchInts[0] to [9] and SearchStrings[0] to [5] by position,
		/// and an indexer throws if its collection is shorter.
		/// </summary>
		public List<Product> Search(ServiceObjects.WCFSearchParameter domainObject) {
			bool? active = (bool?)domainObject.SearchObjects[0];
			int? divisionID = domainObject.SearchInts[0];
			int? flags = domainObject.SearchInts[1];
			int? productNameOp = domainObject.SearchInts[3];
			int? productDescriptionOp = domainObject.SearchInts[4];
			int? productCategoryOp = domainObject.SearchInts[5];
			int? productSubCategoryOp = domainObject.SearchInts[6];
			// The UN number operator is read from slot 2, ahead of the product-name operator at
			// slot 3.
			int? uNNumberOp = domainObject.SearchInts[2];
			int? packingGroupOp = domainObject.SearchInts[7];
			int? productClassOp = domainObject.SearchInts[8];
			int? createdByOp = domainObject.SearchInts[9];
			// lastUpdatedBy comes from SearchStrings[4] and is passed on as raw text, with no
			// operator code paired with it.
			string lastUpdatedBy = domainObject.SearchStrings[4];
			string productName = domainObject.SearchStrings[0];
			string productDescription = domainObject.SearchStrings[1];
			string productCategory = domainObject.SearchStrings[2];
			string productSubCategory = domainObject.SearchStrings[3];
			string createdBy = domainObject.SearchStrings[5];
			// flags is narrowed to short? by an explicit cast. uNNumberOp, packingGroupOp and
			// productClassOp go on as bare operator codes with no text, and the other string
			// filters are combined with their codes through StringOp.
			return repository.GetProductSearch(
				divisionID,
				(short?)flags,
				SearchHelper.StringOp(productNameOp, productName),
				SearchHelper.StringOp(productDescriptionOp, productDescription),
				SearchHelper.StringOp(productCategoryOp, productCategory),
				SearchHelper.StringOp(productSubCategoryOp, productSubCategory),
				active,
				uNNumberOp,
				packingGroupOp,
				productClassOp,
				lastUpdatedBy,
				SearchHelper.StringOp(createdByOp, createdBy));
		}

		#endregion
	}
}
