/*
 * Serves AssetDetail records through the same get, insert, update, delete and search contract, and
 * sends each call to one static AssetDetailRepository. Batch methods make one repository call per
 * list item, in input order. Search reads one nullable boolean, 23 integer codes and 12 strings by
 * position. It runs eleven of the strings through SearchHelper.StringOp with an operator code and
 * passes the rest straight to the repository search.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class AssetDetailDataController : IDALDataController<AssetDetail>
    {
        private static AssetDetailRepository repository;
        /// <summary>
        /// This runs once per application domain, before first use. All instances share the
        /// repository it creates, and a failure here makes every later use throw
        /// TypeInitializationException.
        /// </summary>
        static AssetDetailDataController()
        {
            repository = new AssetDetailRepository("Oblavan");
        }

		public AssetDetail GetOne(int ID) 
		{ 
			return repository.GetAssetDetailByAssetDetailID(ID); 
		}

		public List<AssetDetail> GetMany(List<int> ID)    
		{
			// A null list is rejected here. An empty list returns an empty list without touching
			// the repository.
			if (ID == null)
            {
				throw new Exception("You must supply an id for AssetDetail.GetMany.");
			}
			var list = new List<AssetDetail>();
			foreach(int id in ID)
			{
				list.Add(repository.GetAssetDetailByAssetDetailID(id));
			}
			return list;
		}

		public List<AssetDetail> GetAll()
		{
			return repository.GetAllFromAssetDetail();
		}

		public AssetDetail InsertOne(AssetDetail domainObject)
		{
			// Returns the same reference it was given, so the caller sees whatever state the
			// object has after Add.
			repository.Add(domainObject);
			return domainObject;
		}

        public List<AssetDetail> InsertMany(List<AssetDetail> domainObject)
		{
			var list = new List<AssetDetail>();
			// A null list throws NullReferenceException at the foreach. If Add throws partway
			// through, the items before it have already been passed to the repository and no list
			// is returned.
			foreach(AssetDetail item in domainObject)
			{
				repository.Add(item);
				list.Add(item);
			}
			return list;
		}

		public void UpdateOne(AssetDetail domainObject)
		{
			repository.Save(domainObject);
		}

		public void UpdateMany(List<AssetDetail> domainObject)
		{
			foreach(AssetDetail item in domainObject)
			{
				repository.Save(item);			
			}
		}

		public void DeleteOne(AssetDetail domainObject)
		{
			// Only the ID property is used, so the other fields of the object have no effect on
			// what is removed.
			repository.Remove(domainObject.AssetDetailID);
		}

		public void DeleteMany(List<AssetDetail> domainObject)
		{
			foreach(AssetDetail item in domainObject)
			{
				repository.Remove(item.AssetDetailID);
			}
		}

        public List<AssetDetail> Search(ServiceObjects.WCFSearchParameter domainObject)
        {
			// Unboxing to bool? turns a null entry into null and accepts a boxed bool. An entry of
			// any other type throws InvalidCastException.
			bool? includeStandardBoolean = (bool?)domainObject.SearchObjects[0];
			int? assetDetailProcessID = domainObject.SearchInts[0];
			int? assetDetailDefectTypeID = domainObject.SearchInts[1];
			int? reportNrOp = domainObject.SearchInts[2];
			int? jobNrOp = domainObject.SearchInts[3];
			int? poNrOp = domainObject.SearchInts[4];
			int? poNrItemOp = domainObject.SearchInts[5];
			int? heatNrOp = domainObject.SearchInts[6];
			int? heatNrItemOp = domainObject.SearchInts[7];
			int? heatNrItemNoOp = domainObject.SearchInts[8];
			int? locationOp = domainObject.SearchInts[9];
			int? locationMachineOp = domainObject.SearchInts[10];
			int? lengthMMOp = domainObject.SearchInts[11];
			int? wallThicknessMMOp = domainObject.SearchInts[12];
			int? repairDepthMMOp = domainObject.SearchInts[13];
			// Narrowing happens only when a value is present. A value outside the short range
			// wraps in an unchecked context, so 32768 becomes -32768.
			short? operatoerID = (domainObject.SearchInts[14] == null? null : (short)domainObject.SearchInts[14]);
			int? widthMMOp = domainObject.SearchInts[15];
			int? heightMMOp = domainObject.SearchInts[16];
			int? HBOp = domainObject.SearchInts[17];
			int? repairWidthOp = domainObject.SearchInts[18];
			int? repairLengthOp = domainObject.SearchInts[19];
			int? createdOnOp = domainObject.SearchInts[20];
			int? lastUpdatedOnOp = domainObject.SearchInts[21];
			int? lastUpdatedByOp = domainObject.SearchInts[22];

			string reportNrValue = domainObject.SearchStrings[0];
			string jobNrValue = domainObject.SearchStrings[1];
			string poNrValue = domainObject.SearchStrings[2];
			string poNrItemValue = domainObject.SearchStrings[3];
			string heatNrValue = domainObject.SearchStrings[4];
			string heatNrItemValue = domainObject.SearchStrings[5];
			string heatNrItemNoValue = domainObject.SearchStrings[6];
			string locationValue = domainObject.SearchStrings[7];
			string locationMachineValue = domainObject.SearchStrings[8];
			string lengthMMValue = domainObject.SearchStrings[9];
			string wallThicknessMMValue = domainObject.SearchStrings[10];
			string repairDepthMMValue = domainObject.SearchStrings[11];

		
            // Arguments follow GetAssetDetailSearch's parameter order, not the order the fields
            // are read above, so any change must be matched position by position.
            // locationMachineValue is the only string passed without an operator.
            return repository.GetAssetDetailSearch(assetDetailProcessID, assetDetailDefectTypeID, SearchHelper.StringOp(jobNrOp, reportNrValue), SearchHelper.StringOp(poNrOp, jobNrValue), includeStandardBoolean, SearchHelper.StringOp(poNrItemOp, poNrValue), SearchHelper.StringOp(heatNrOp, poNrItemValue), reportNrOp, SearchHelper.StringOp(heatNrItemOp, heatNrValue), SearchHelper.StringOp(heatNrItemNoOp, heatNrItemValue), SearchHelper.StringOp(locationOp, heatNrItemNoValue), SearchHelper.StringOp(locationMachineOp, locationValue), SearchHelper.StringOp(repairWidthOp, lengthMMValue), SearchHelper.StringOp(repairLengthOp, wallThicknessMMValue), repairDepthMMOp, operatoerID, SearchHelper.StringOp(createdOnOp, repairDepthMMValue), widthMMOp, heightMMOp, HBOp, lastUpdatedOnOp, lastUpdatedByOp, lengthMMOp, wallThicknessMMOp, locationMachineValue   
			);
		}
		
		public List<AssetDetail> GetManyAssetDetailByFieldIDs(String xmlFields, String searchField)
	    {
			// Null and empty strings are both rejected before the repository is reached.
			if( String.IsNullOrEmpty(xmlFields))
				throw new Exception("You must supply an XML containing names for AssetDetail" );

			return repository.GetManyAssetDetailByFieldIDs(xmlFields, searchField);
		}
    }
}
