/*
 * Reads products through the generic Repository base: by key, in full, by a twelve-field search,
 * or from XML, each through one forwarding call.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ProductRepository : Repository<Product>
    {
        public ProductRepository(string databaseName) : base(databaseName, "ProductID")
        {
        }

        public List<Product> GetAllFromProduct()
        {
            return GetAll();
        }

        public Product GetProductByProductID(int productID)
        {
            return GetOne(productID);
        }

        public List<Product> GetProductSearch(int? divisionID, short? flags, string productName, string productDescription, string productCategory, string productSubCategory, bool? active, int? uNNumberOp, int? packingGroupOp, int? productClassOp, string lastUpdatedBy, string createdBy)
        {
            // Each of the twelve arguments becomes a property of the same name. The Op-suffixed
            // ones go in as plain values beside the others, and no operator is applied to them
            // here.
            return Search(new { divisionID, flags, productName, productDescription, productCategory, productSubCategory, active, uNNumberOp, packingGroupOp, productClassOp, lastUpdatedBy, createdBy });
        }

        public List<Product> ProcessManyProductXML(string xml)
        {
            // The XML string passes to ProcessXML untouched.
            return ProcessXML(xml);
        }
    }
}
