/*
 * Reads product grades through the generic Repository base: all rows, one by key, a filtered
 * search, or a batch from XML. Each method forwards to a single base call.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ProductGradeRepository : Repository<ProductGrade>
    {
        public ProductGradeRepository(string databaseName) : base(databaseName, "ProductGradeID")
        {
        }

        public List<ProductGrade> GetAllFromProductGrade()
        {
            return GetAll();
        }

        public ProductGrade GetProductGradeByProductGradeID(int productGradeID)
        {
            return GetOne(productGradeID);
        }

        /// <summary>
        /// isOverSpec, testMatrixID, ownerID, division, owner name no column of ProductGrade, so they filter nothing.
        /// </summary>
        public List<ProductGrade> GetProductGradeSearch(int? productGradeID, short? divisionID, int? productID, int? gradeID, short? orderNo, string lastUpdatedOn, bool? isOverSpec, int? testMatrixID, int? ownerID, int? division, string owner)
        {
            // Both divisionID (a short) and division (an int) are passed, and only divisionID is
            // outside the note above. lastUpdatedOn is a string, so any date in it goes to Search
            // as text and is not converted here.
            return Search(new { productGradeID, divisionID, productID, gradeID, orderNo, lastUpdatedOn, isOverSpec, testMatrixID, ownerID, division, owner });
        }

        public List<ProductGrade> ProcessManyProductGradeXML(string xml)
        {
            // Returns ProcessXML's list unchanged.
            return ProcessXML(xml);
        }
    }
}
