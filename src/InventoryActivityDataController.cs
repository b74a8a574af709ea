/*
 * Exposes inventory-activity records through the IDALDataController contract by forwarding each
 * call to one InventoryActivityRepository kept in a static field and shared by all instances.
 * Reads, inserts, updates and deletes, single or batched, are direct repository calls, and the
 * batch forms loop over the list in order. ProcessManyInventoryActivityXML writes a list of
 * activities as one XML string with culture-independent dates and decimals and hands it to the
 * repository in one call. Search maps positional search arrays, including dates and boxed
 * decimals, onto the repository's search parameters.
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
    public class InventoryActivityDataController : IDALDataController<InventoryActivity>
    {
        /// <summary>
        /// Created once by the static constructor and used by every instance, so all controllers
        /// work against the same repository object.
        /// </summary>
        private static InventoryActivityRepository repository;

        /// <summary>
        /// Runs before the first use of the class; if the repository cannot be built, the type
        /// fails to initialise and no method of this class can be called afterwards.
        /// </summary>
        static InventoryActivityDataController()
        {
            repository = new InventoryActivityRepository("Oblavan");
        }


		public InventoryActivity GetOne(int iD)
		{
			return repository.GetInventoryActivityByInventoryActivityID(iD);
		}

		public List<InventoryActivity> GetMany(List<int> iD)
		{
			// A null list throws, but an empty list just returns an empty list without touching
			// the repository.
			if(iD == null)
			{
				throw new Exception("You must supply an id for InventoryActivity.GetMany.");
			}
			List<InventoryActivity> list = new List<InventoryActivity>();
			
			// Lookups happen one per ID in input order, so duplicates are fetched and returned
			// again, once per occurrence.
			foreach(int id in iD)
			{
				list.Add(repository.GetInventoryActivityByInventoryActivityID(id));
			}
			
			return list;
		}

		public List<InventoryActivity> GetAll()
		{
			return repository.GetAllFromInventoryActivity();
		}
		
		public InventoryActivity InsertOne(InventoryActivity domainObject)
		{
			repository.Add(domainObject);
			// The caller gets back the very object it passed in, with whatever changes Add made to
			// it.
			return domainObject;
		}
		
		public List<InventoryActivity> InsertMany(List<InventoryActivity> domainObject)
		{
			List<InventoryActivity> list = new List<InventoryActivity>();
			
			// Items are added one at a time; if Add throws on the third of five items, the first
			// two have already been added and the last two are not attempted. A null list fails
			// with a NullReferenceException at the foreach.
			foreach(InventoryActivity item in domainObject)
			{
				repository.Add(item);
				list.Add(item);
			}
			
			return list;
		}
		
		public void UpdateOne(InventoryActivity domainObject)
		{
			repository.Save(domainObject);
		}
		
		public void UpdateMany(List<InventoryActivity> domainObject)
		{
			// Each item is saved separately, so an exception partway leaves the earlier items
			// already saved.
			foreach(InventoryActivity item in domainObject)
			{
				repository.Save(item);
			}
		}
		
		public void DeleteOne(InventoryActivity domainObject)
		{
			// Deletion is by InventoryActivityID alone.
			repository.Remove(domainObject.InventoryActivityID);
		}
		
		public void DeleteMany(List<InventoryActivity> domainObject)
		{
			foreach(InventoryActivity item in domainObject)
			{
				repository.Remove(item.InventoryActivityID);
			}
		}

        public List<InventoryActivity> ProcessManyInventoryActivityXML(List<InventoryActivity> items)
        {

            // Each activity becomes one child element of this root, and an empty input list gives
            // a document with only the root tags.
            System.Text.StringBuilder xml = new System.Text.StringBuilder("<InventoryActivitys>");

            foreach (InventoryActivity item in items)
            {
                xml.AppendLine("<InventoryActivity>");
                // InventoryActivityID and InventoryID are written with a plain ToString and have
                // no empty-element branch.
                xml.AppendLine("<InventoryActivityID>" + item.InventoryActivityID.ToString() + "</InventoryActivityID>");
                xml.AppendLine("<InventoryID>" + item.InventoryID.ToString() + "</InventoryID>");


                if (!item.TransactionON.HasValue)
                {
                    xml.AppendLine("<TransactionON></TransactionON>");
                }
                else
                {
                    // 12-hour clock with an AM/PM marker under the invariant culture. For example,
                    // 09:30:00 on 1 June 2021 is written as "2021-06-01 09:30:00 AM".
                    xml.AppendLine("<TransactionON>" + item.TransactionON.Value.ToString("yyyy-MM-dd hh:mm:ss tt", System.Globalization.CultureInfo.InvariantCulture) + "</TransactionON>");
                }

                // Free-text fields pass through Global.ReplaceSepciaCharacterXML; the identifiers,
                // flags and dates do not.
                xml.AppendLine("<TransactionBy>" + Global.ReplaceSepciaCharacterXML(item.TransactionBy) + "</TransactionBy>");

                xml.AppendLine("<Type>" + Global.ReplaceSepciaCharacterXML(item.Type) + "</Type>");


                // Absent nullable values give empty elements, so the element set stays the same
                // for every activity.
                if (!item.Quantity.HasValue)
                {
                    xml.AppendLine("<Quantity></Quantity>");
                }
                else
                {
                    // Decimal ToString uses the invariant culture, so 2.5 is written as "2.5" even
                    // under a culture that uses a comma.
                    xml.AppendLine("<Quantity>" + item.Quantity.Value.ToString(CultureInfo.InvariantCulture) + "</Quantity>");
                }


                if (!item.Cost.HasValue)
                {
                    xml.AppendLine("<Cost></Cost>");
                }
                else
                {
                    xml.AppendLine("<Cost>" + item.Cost.Value.ToString(CultureInfo.InvariantCulture) + "</Cost>");
                }

                xml.AppendLine("<Comment>" + Global.ReplaceSepciaCharacterXML(item.Comment) + "</Comment>");

                xml.AppendLine("<PONumber>" + Global.ReplaceSepciaCharacterXML(item.PONumber) + "</PONumber>");


                if (!item.ReceivedOn.HasValue)
                {
                    xml.AppendLine("<ReceivedOn></ReceivedOn>");
                }
                else
                {
                    xml.AppendLine("<ReceivedOn>" + item.ReceivedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", System.Globalization.CultureInfo.InvariantCulture) + "</ReceivedOn>");
                }

                xml.AppendLine("<ReceivedBy>" + Global.ReplaceSepciaCharacterXML(item.ReceivedBy) + "</ReceivedBy>");

                xml.AppendLine("<InvoiceNumber>" + Global.ReplaceSepciaCharacterXML(item.InvoiceNumber) + "</InvoiceNumber>");


                if (!item.OrderID.HasValue)
                {
                    xml.AppendLine("<OrderID></OrderID>");
                }
                else
                {
                    xml.AppendLine("<OrderID>" + item.OrderID.Value.ToString() + "</OrderID>");
                }


                if (!item.CreatedOn.HasValue)
                {
                    xml.AppendLine("<CreatedOn></CreatedOn>");
                }
                else
                {
                    xml.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", System.Globalization.CultureInfo.InvariantCulture) + "</CreatedOn>");
                }

                xml.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");

                if (!item.LastUpdatedOn.HasValue)
                {
                    xml.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                }
                else
                {
                    xml.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", System.Globalization.CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }

                xml.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");

                // Active is written with a plain ToString and no HasValue branch, unlike the
                // nullable fields around it.
                xml.AppendLine("<Active>" + item.Active.ToString() + "</Active>");


                if (!item.Flags.HasValue)
                {
                    xml.AppendLine("<Flags></Flags>");
                }
                else
                {
                    xml.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>");
                }


                // Null and empty ActionRequired are treated alike, both giving an empty element;
                // only a non-empty value goes through the helper.
                if (string.IsNullOrEmpty(item.ActionRequired))
                {
                    xml.AppendLine("<ActionRequired></ActionRequired>");
                }
                else
                {
                    xml.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                }

                xml.AppendLine("</InventoryActivity>");

            }
            xml.AppendLine("</InventoryActivitys>");

            // The repository gets the whole batch as one string, and its returned list is this
            // method's result.
            return repository.ProcessManyInventoryActivityXML(xml.ToString());

        }

        public List<InventoryActivity> Search(WCFSearchParameter domainObject)
        {
			// SearchObjects is not read in index order: Active is at [1], Quantity at [0] and Cost
			// at [2]. Unboxing to decimal? works only for a boxed decimal or null, so a boxed
			// double such as 2.5 throws InvalidCastException.
			bool? _Active = (bool?)domainObject.SearchObjects[1];
			decimal? _Quantity = (decimal?)domainObject.SearchObjects[0];
			decimal? _Cost = (decimal?)domainObject.SearchObjects[2];
			int? _InventoryActivityID = domainObject.SearchInts[0];
			int? _InventoryID = domainObject.SearchInts[1];
			int? _OrderID = domainObject.SearchInts[2];
			int? _TransactionByOperator = domainObject.SearchInts[3];
			int? _TypeOperator = domainObject.SearchInts[4];
			int? _CommentOperator = domainObject.SearchInts[5];
			int? _PONumberOperator = domainObject.SearchInts[6];
			int? _ReceivedByOperator = domainObject.SearchInts[7];
			int? _InvoiceNumberOperator = domainObject.SearchInts[8];
			int? _CreatedByOperator = domainObject.SearchInts[9];
			int? _LastUpdatedByOperator = domainObject.SearchInts[10];
			// SearchStrings holds the text for each operator read from SearchInts[3] to [8] in the
			// same order, for example SearchInts[3] with SearchStrings[0] for TransactionBy.
			string _TransactionBy = domainObject.SearchStrings[0];
			string _Type = domainObject.SearchStrings[1];
			string _Comment = domainObject.SearchStrings[2];
			string _PONumber = domainObject.SearchStrings[3];
			string _ReceivedBy = domainObject.SearchStrings[4];
			string _InvoiceNumber = domainObject.SearchStrings[5];
			string _ActionRequired = domainObject.SearchStrings[6];
			DateTime? _TransactionON = domainObject.SearchDates[0];
			DateTime? _ReceivedOn = domainObject.SearchDates[1];			
            // The repository takes Cost before Quantity, the reverse of the order in which they
            // were read, and the two dates go in unchanged without an operator.
            return repository.GetInventoryActivitySearch(_InventoryActivityID, _TransactionON, SearchHelper.StringOp(_TransactionByOperator, _TransactionBy), SearchHelper.StringOp(_TypeOperator, _Type), _Cost , _Quantity , SearchHelper.StringOp(_CommentOperator, _Comment), SearchHelper.StringOp(_PONumberOperator, _PONumber), _ReceivedOn, SearchHelper.StringOp(_ReceivedByOperator, _ReceivedBy), SearchHelper.StringOp(_InvoiceNumberOperator, _InvoiceNumber), _InventoryID, _Active, _OrderID, _CreatedByOperator, _LastUpdatedByOperator, _ActionRequired);
        }

       
       
    }
	
	}
