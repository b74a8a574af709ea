/*
 * Serves AssetPart records through a get, insert, update, delete and search contract backed by one
 * static AssetPartRepository. Batch methods make one repository call per item. A separate delete
 * removes parts by their owning asset id. Search decodes four loosely typed objects, 14 integer
 * codes and 6 strings by position into the repository's search parameters.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class AssetPartDataController : IDALDataController<AssetPart>
    {
        private static AssetPartRepository repository;
        /// <summary>
        /// All instances share this single repository, which is created once before the class is
        /// first used.
        /// </summary>
        static AssetPartDataController()
        {
            repository = new AssetPartRepository("Oblavan");
        }

		public AssetPart GetOne(int ID) 
		{ 
			return repository.GetAssetPartByAssetPartID(ID); 
		}

		public List<AssetPart> GetMany(List<int> ID)    
		{
			if (ID == null)
            {
				throw new Exception("You must supply an id for AssetPart.GetMany.");
			}
			var list = new List<AssetPart>();
			foreach(int id in ID)
			{
				list.Add(repository.GetAssetPartByAssetPartID(id));
			}
			return list;
		}

		public List<AssetPart> GetAll()
		{
			return repository.GetAllFromAssetPart();
		}

		public AssetPart InsertOne(AssetPart domainObject)
		{
			repository.Add(domainObject);
			return domainObject;
		}

        /// <summary>
        /// The returned list holds the same references as the input, in the same order. A null
        /// input throws at the foreach.
        /// </summary>
        public List<AssetPart> InsertMany(List<AssetPart> domainObject)
		{
			var list = new List<AssetPart>();
			foreach(AssetPart item in domainObject)
			{
				repository.Add(item);
				list.Add(item);
			}
			return list;
		}

		public void UpdateOne(AssetPart domainObject)
		{
			repository.Save(domainObject);
		}

		public void UpdateMany(List<AssetPart> domainObject)
		{
			foreach(AssetPart item in domainObject)
			{
				repository.Save(item);			
			}
		}

		public void DeleteOne(AssetPart domainObject)
		{
			repository.Remove(domainObject.AssetPartID);
		}

		public void DeleteMany(List<AssetPart> domainObject)
		{
			foreach(AssetPart item in domainObject)
			{
				repository.Remove(item.AssetPartID);
			}
		}

		
		/// <summary>
		/// One repository call is made with the asset id. Unlike DeleteMany, no AssetPart objects
		/// are needed.
		/// </summary>
		public void DeleteManyAssetPartByAssetID (int assetID)
		{
			repository.RemoveByAssetID(assetID); 
		}

        public List<AssetPart> Search(ServiceObjects.WCFSearchParameter domainObject)
        {
			// Unboxing needs the exact type: a boxed 5m gives 5, a boxed int 5 throws
			// InvalidCastException, and null gives null.
			decimal? gaugeLengthMin = (decimal?)domainObject.SearchObjects[0];
			decimal? gaugeLengthMax = (decimal?)domainObject.SearchObjects[1];
			bool? includeBoolean1 = (bool?)domainObject.SearchObjects[2];
			bool? includeBoolean2 = (bool?)domainObject.SearchObjects[3];
			// Index 0 stays an int?, while indexes 10 and 11 are narrowed to short? below.
			int? operatoerID = domainObject.SearchInts[0];
			int? assetPartNoOp = domainObject.SearchInts[1];
			int? descriptionOp = domainObject.SearchInts[2];
			int? positionOp = domainObject.SearchInts[3];
			int? widthMMOp = domainObject.SearchInts[4];
			int? heightMMOp = domainObject.SearchInts[5];
			int? lengthMMOp = domainObject.SearchInts[6];
			int? diameterMMOp = domainObject.SearchInts[7];
			int? assetPartMaterialID = domainObject.SearchInts[8];
			int? assetPartIDOperatoer = domainObject.SearchInts[9];
			// The null check comes first because casting a null int? straight to short would throw
			// InvalidOperationException.
			short? operatoerID1 = (domainObject.SearchInts[10] == null? null : (short)domainObject.SearchInts[10]);
			short? operatoerID2 = (domainObject.SearchInts[11] == null? null : (short)domainObject.SearchInts[11]);
			int? conditionOp = domainObject.SearchInts[12];
			int? assetPartIDMinMax = domainObject.SearchInts[13];

			string positionValue = domainObject.SearchStrings[0];
			string assetPartNoValue = domainObject.SearchStrings[1];
			string widthMMValue = domainObject.SearchStrings[2];
			string heightMMValue = domainObject.SearchStrings[3];
			string lengthMMValue = domainObject.SearchStrings[4];
			string diameterMMValue = domainObject.SearchStrings[5];

		
            // Five string values are joined to operator codes by SearchHelper.StringOp, several
            // codes go through as raw ints, and diameterMMValue is passed unchanged. Arguments
            // must match GetAssetPartSearch's parameter order.
            return repository.GetAssetPartSearch(operatoerID, assetPartNoOp, descriptionOp, SearchHelper.StringOp(heightMMOp, positionValue), gaugeLengthMin, positionOp, gaugeLengthMax, widthMMOp, includeBoolean1, SearchHelper.StringOp(lengthMMOp, assetPartNoValue), operatoerID1, operatoerID2, SearchHelper.StringOp(diameterMMOp, widthMMValue), includeBoolean2, SearchHelper.StringOp(assetPartMaterialID, heightMMValue), SearchHelper.StringOp(assetPartIDOperatoer, lengthMMValue), conditionOp, assetPartIDMinMax, diameterMMValue   
			);
		}
		
    }
}
