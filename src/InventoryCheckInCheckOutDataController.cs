/*
 * Exposes inventory check-in and check-out records, keyed by long IDs, through the
 * IDALDataBigIntController contract by forwarding each call to one static
 * InventoryCheckInCheckOutRepository shared by all instances. The CRUD methods are direct
 * repository calls or loops over them in list order. Search unpacks a WCFSearchParameter's
 * positional arrays, including a long ID from SearchBigInts, into the repository's search method.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.DataAccess;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class InventoryCheckInCheckOutDataController : IDALDataBigIntController<InventoryCheckInCheckOut>
    {
        /// <summary>
        /// Built once in the static constructor and shared by every instance of the controller.
        /// </summary>
        private static InventoryCheckInCheckOutRepository repository;

        static InventoryCheckInCheckOutDataController()
        {
            repository = new InventoryCheckInCheckOutRepository("Oblavan");
        }


		public InventoryCheckInCheckOut GetOne(long iD)
		{
			return repository.GetInventoryCheckInCheckOutByInventoryCheckInCheckOutID(iD);
		}

		public List<InventoryCheckInCheckOut> GetMany(List<long> iD)
		{
			// Only null is rejected; an empty list returns an empty list, and each ID, duplicates
			// included, gets its own lookup in input order.
			if(iD == null)
			{
				throw new Exception("You must supply an id for InventoryCheckInCheckOut.GetMany.");
			}
			List<InventoryCheckInCheckOut> list = new List<InventoryCheckInCheckOut>();
			
			foreach(long id in iD)
			{
				list.Add(repository.GetInventoryCheckInCheckOutByInventoryCheckInCheckOutID(id));
			}
			
			return list;
		}

		public List<InventoryCheckInCheckOut> GetAll()
		{
			return repository.GetAllFromInventoryCheckInCheckOut();
		}
		
		public InventoryCheckInCheckOut InsertOne(InventoryCheckInCheckOut domainObject)
		{
			repository.Add(domainObject);
			return domainObject;
		}
		
		public List<InventoryCheckInCheckOut> InsertMany(List<InventoryCheckInCheckOut> domainObject)
		{
			List<InventoryCheckInCheckOut> list = new List<InventoryCheckInCheckOut>();
			
			// A null list fails at the foreach; if Add throws midway, earlier items have already
			// been added.
			foreach(InventoryCheckInCheckOut item in domainObject)
			{
				repository.Add(item);
				list.Add(item);
			}
			
			return list;
		}
		
		public void UpdateOne(InventoryCheckInCheckOut domainObject)
		{
			repository.Save(domainObject);
		}
		
		public void UpdateMany(List<InventoryCheckInCheckOut> domainObject)
		{
			foreach(InventoryCheckInCheckOut item in domainObject)
			{
				repository.Save(item);
			}
		}
		
		public void DeleteOne(InventoryCheckInCheckOut domainObject)
		{
			// Removal uses only InventoryCheckInCheckOutID, which is a long here.
			repository.Remove(domainObject.InventoryCheckInCheckOutID);
		}
		
		public void DeleteMany(List<InventoryCheckInCheckOut> domainObject)
		{
			foreach(InventoryCheckInCheckOut item in domainObject)
			{
				repository.Remove(item.InventoryCheckInCheckOutID);
			}
		}

 
        public List<InventoryCheckInCheckOut> Search(WCFSearchParameter domainObject)
        {
			// Quantity is unboxed from SearchObjects[0], so it must be a boxed decimal or null;
			// any other boxed type throws InvalidCastException.
			decimal? _Quantity = (decimal?)domainObject.SearchObjects[0];
			int? _InventoryCheckInCheckOutTypeID = domainObject.SearchInts[0];
			int? _InventoryStockID = domainObject.SearchInts[1];
			int? _FromUserID = domainObject.SearchInts[2];
			int? _ToUserID = domainObject.SearchInts[3];
			int? _ToLocationIDOperator = domainObject.SearchInts[4];
			int? _CreatedByOperator = domainObject.SearchInts[5];
			int? _LastUpdatedByOperator = domainObject.SearchInts[6];
			int? _CommentsOperator = domainObject.SearchInts[7];
			int? _AcknowledgedByOperator = domainObject.SearchInts[8];
			int? _ActionRequiredOperator = domainObject.SearchInts[9];
			// The ID comes from SearchBigInts rather than SearchInts, so a caller filling only
			// SearchInts leaves it unset.
			long? _InventoryCheckInCheckOutID = domainObject.SearchBigInts[0];
			string _ToLocationID = domainObject.SearchStrings[0];
			string _CreatedBy = domainObject.SearchStrings[1];
			string _LastUpdatedBy = domainObject.SearchStrings[2];
			string _Comments = domainObject.SearchStrings[3];
			string _ActionRequired = domainObject.SearchStrings[4];
			DateTime? _AcknowledgedOn = domainObject.SearchDates[0];			
            // ToLocationID is searched as text, combined with its operator through
            // SearchHelper.StringOp like the other string fields.
            return repository.GetInventoryCheckInCheckOutSearch(_InventoryCheckInCheckOutID, _InventoryCheckInCheckOutTypeID, _InventoryStockID, _Quantity, _FromUserID, SearchHelper.StringOp(_ToLocationIDOperator, _ToLocationID), _AcknowledgedOn, SearchHelper.StringOp(_CreatedByOperator, _CreatedBy), _ToUserID, SearchHelper.StringOp(_LastUpdatedByOperator, _LastUpdatedBy), SearchHelper.StringOp(_CommentsOperator, _Comments), _AcknowledgedByOperator, _ActionRequiredOperator, _ActionRequired);
        }
    }
 }
