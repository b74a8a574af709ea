/*
 * Adapts the IDALDataController<ProductGrade> contract onto a single ProductGradeRepository shared
 * by every instance of the class. Reads, inserts, saves and deletes go to the repository one
 * record at a time. The batch methods simply loop, so a failure partway leaves earlier records
 * already processed. ProcessManyProductGradeXML instead turns a whole list into one XML string and
 * hands it to the repository in a single call. Search unpacks positional slots of a
 * WCFSearchParameter into the repository's typed search arguments.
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
	public  class ProductGradeDataController : IDALDataController<ProductGrade>
	{
		/// <summary>
		/// Static, so one repository serves every controller object; the static constructor assigns
		/// it before any member runs.
		/// </summary>
		private static ProductGradeRepository repository;

		static  ProductGradeDataController()
		{
			repository = new ProductGradeRepository("Oblavan");
		}

		public ProductGrade GetOne(int iD)
		{
            return repository.GetProductGradeByProductGradeID(iD);
        }

		/// <summary>
		/// A null list throws at once and an empty list returns an empty list. Each id costs one
		/// repository lookup, results keep input order, and a repeated id is looked up and added
		/// again.
		/// </summary>
		public List<ProductGrade> GetMany(List<int> iD)
		{
		    if (iD == null)
		    {
		        throw new Exception("You must supply an id for ProductGrade.GetMany.");
            }
			var results = new List<ProductGrade>();
            foreach (var item in iD)
            {
                results.Add(repository.GetProductGradeByProductGradeID(item));
            }

            return results;
        }

		public List<ProductGrade> GetAll()
		{
		    return repository.GetAllFromProductGrade();

        }
		/// <summary>
		/// Returns the very reference passed in, not a fresh object from the repository, so the
		/// caller sees whatever state Add leaves on it.
		/// </summary>
		public ProductGrade InsertOne(ProductGrade domainObject)
		{
			repository.Add(domainObject);
			return domainObject;
		}

		public List<ProductGrade> InsertMany(List<ProductGrade> domainObject)
		{
			List<ProductGrade> results = new List<ProductGrade>();
			foreach (var item in domainObject)
			{
				repository.Add(item);
				results.Add(item);
			}
			return results;
		}

		public void UpdateOne(ProductGrade domainObject)
		{
			repository.Save(domainObject);
		}

		public void UpdateMany(List<ProductGrade> domainObject)
		{
			foreach (var item in domainObject)
			{
				repository.Save(item);
			}
		}

		public void DeleteOne(ProductGrade domainObject)
		{
			repository.Remove(domainObject.ProductGradeID);
		}

		public void DeleteMany(List<ProductGrade> domainObject)
		{
			foreach (var item in domainObject)
			{
				repository.Remove(item.ProductGradeID);
			}
		}
        public List<ProductGrade> ProcessManyProductGradeXML(List<ProductGrade> items)
        {
            // The root tag goes in through the constructor rather than AppendLine, so the first
            // child follows it on the same line. An empty list yields only the opening and closing
            // root tags.
            StringBuilder sb = new StringBuilder("<ProductGrades>");
            foreach (ProductGrade item in items)
            {
                sb.AppendLine("<ProductGrade>");
                sb.AppendLine("<ProductGradeID>" + item.ProductGradeID.ToString() + "</ProductGradeID>");
                sb.AppendLine("<DivisionID>" + item.DivisionID.ToString() + "</DivisionID>");
                sb.AppendLine("<ProductID>" + item.ProductID.ToString() + "</ProductID>");
                sb.AppendLine("<GradeID>" + item.GradeID.ToString() + "</GradeID>");

                // A null nullable number or date becomes an empty element rather than being left
                // out, so every ProductGrade element carries the same children.
                if (item.OrderNo == null)
                {
                    sb.AppendLine("<OrderNo></OrderNo>");
                }
                else
                {
                    sb.AppendLine("<OrderNo>" + item.OrderNo.Value.ToString() + "</OrderNo>");
                }
                sb.AppendLine("<UNNumber>" + Global.ReplaceSepciaCharacterXML(item.UNNumber) + "</UNNumber>");
                sb.AppendLine("<PackingGroup>" + Global.ReplaceSepciaCharacterXML(item.PackingGroup) + "</PackingGroup>");
                sb.AppendLine("<ProductClass>" + Global.ReplaceSepciaCharacterXML(item.ProductClass) + "</ProductClass>");
                if (item.Active == null)
                {
                    sb.AppendLine("<Active></Active>");
                }
                else
                {
                    sb.AppendLine("<Active>" + item.Active.Value.ToString() + "</Active>");
                }
                if (item.Flags == null)
                {
                    sb.AppendLine("<Flags></Flags>");
                }
                else
                {
                    sb.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>");
                }
                if (item.CreatedOn == null)
                {
                    sb.AppendLine("<CreatedOn></CreatedOn>");
                }
                else
                {
                    // hh is a 12-hour clock paired with tt, and the invariant culture fixes the
                    // AM/PM designator, so 14:05 is written as 02:05:00 PM after the date.
                    sb.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                }
                sb.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                if (item.LastUpdatedOn == null)
                {
                    sb.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                }
                else
                {
                    sb.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }
                sb.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                // Like the other text fields, ActionRequired is written through
                // ReplaceSepciaCharacterXML before it goes into the XML.
                if (string.IsNullOrEmpty(item.ActionRequired))
                {
                    sb.AppendLine("<ActionRequired></ActionRequired>");
                }
                else
                {
                    sb.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                }
                sb.AppendLine("</ProductGrade>");
            }
            sb.AppendLine("</ProductGrades>");
            // The whole document reaches the repository in one call, and the list it returns is
            // passed straight back instead of the items argument.
            return repository.ProcessManyProductGradeXML(sb.ToString());
        }

        public List<ProductGrade> Search(WCFSearchParameter domainObject)
		{
    	    // SearchObjects[0] must hold a boxed bool or null, since the cast throws on any other
    	    // type. SearchInts needs at least nine entries and SearchStrings two, or the indexer
    	    // throws.
    	    bool? isOverSpec = (bool?)domainObject.SearchObjects[0];
    	    int? productGradeID = domainObject.SearchInts[0];
    	    int? divisionID = domainObject.SearchInts[1];
    	    int? productID = domainObject.SearchInts[2];
    	    int? gradeID = domainObject.SearchInts[3];
    	    int? orderNo = domainObject.SearchInts[4];
    	    int? testMatrixID = domainObject.SearchInts[5];
    	    int? lastUpdatedOnOp = domainObject.SearchInts[6];
    	    int? ownerID = domainObject.SearchInts[7];
    	    int? division = domainObject.SearchInts[8];
    	    string lastUpdatedOn = domainObject.SearchStrings[0];
    	    string owner = domainObject.SearchStrings[1];

		    // divisionID and orderNo are narrowed to short?; null stays null, and in an unchecked
		    // context 40000 wraps to -25536. lastUpdatedOnOp is not sent alone but combined with
		    // lastUpdatedOn through SearchHelper.StringOp.
		    return repository.GetProductGradeSearch(productGradeID, (short?)divisionID, productID, gradeID, (short?)orderNo, SearchHelper.StringOp(lastUpdatedOnOp, lastUpdatedOn), isOverSpec, testMatrixID, ownerID, division, owner);
        }

        
	}
}
