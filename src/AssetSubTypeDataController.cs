/*
 * Serves AssetSubType records through a get, insert, update, delete and search contract backed by
 * one static AssetSubTypeRepository. Besides per-item batch loops, it can serialize a whole list
 * into one XML text and hand it to the repository in a single call, returning the list the
 * repository sends back. Search decodes one boolean, six integer codes and two strings by
 * position.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using BraveNor.LIMS.DAL;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class AssetSubTypeDataController : IDALDataController<AssetSubType>
    {
        private static AssetSubTypeRepository repository;
        /// <summary>
        /// Runs once before first use, and every instance shares the repository it creates.
        /// </summary>
        static AssetSubTypeDataController()
        {
            repository = new AssetSubTypeRepository("Oblavan");
        }

		public AssetSubType GetOne(int ID) 
		{ 
			return repository.GetAssetSubTypeByAssetSubTypeID(ID); 
		}

		/// <summary>
		/// Null is rejected, an empty list yields an empty list, and ids are looked up one call at
		/// a time in order.
		/// </summary>
		public List<AssetSubType> GetMany(List<int> ID)    
		{
			if (ID == null)
            {
				throw new Exception("You must supply an id for AssetSubType.GetMany.");
			}
			var list = new List<AssetSubType>();
			foreach(int id in ID)
			{
				list.Add(repository.GetAssetSubTypeByAssetSubTypeID(id));
			}
			return list;
		}

		public List<AssetSubType> GetAll()
		{
			return repository.GetAllFromAssetSubType();
		}

		/// <summary>
		/// The object passed in is returned as is once Add completes.
		/// </summary>
		public AssetSubType InsertOne(AssetSubType domainObject)
		{
			repository.Add(domainObject);
			return domainObject;
		}

        public List<AssetSubType> InsertMany(List<AssetSubType> domainObject)
		{
			var list = new List<AssetSubType>();
			foreach(AssetSubType item in domainObject)
			{
				repository.Add(item);
				list.Add(item);
			}
			return list;
		}

		public void UpdateOne(AssetSubType domainObject)
		{
			repository.Save(domainObject);
		}

		public void UpdateMany(List<AssetSubType> domainObject)
		{
			foreach(AssetSubType item in domainObject)
			{
				repository.Save(item);			
			}
		}

		public void DeleteOne(AssetSubType domainObject)
		{
			repository.Remove(domainObject.AssetSubTypeID);
		}

		public void DeleteMany(List<AssetSubType> domainObject)
		{
			foreach(AssetSubType item in domainObject)
			{
				repository.Remove(item.AssetSubTypeID);
			}
		}

        /// <summary>
        /// A null items list throws at the foreach. An empty list sends the text
        /// &lt;AssetSubTypes&gt;&lt;/AssetSubTypes&gt; followed by a line break.
        /// </summary>
        public List<AssetSubType> ProcessManyAssetSubTypeXML(List<AssetSubType> items)
        {
            // The opening root tag is written without a line break, so the first <AssetSubType>
            // element starts on the same line.
            StringBuilder sbXML = new StringBuilder("<AssetSubTypes>");
            foreach (AssetSubType item in items)
            {
                sbXML.AppendLine("<AssetSubType>");

                sbXML.AppendLine("<AssetSubTypeID>" + item.AssetSubTypeID.ToString() + "</AssetSubTypeID>");
                // Free-text fields pass through Global.ReplaceSepciaCharacterXML before they are
                // embedded. IDs, flags and dates are written with ToString.
                sbXML.AppendLine("<AssetSubTypeName>" + Global.ReplaceSepciaCharacterXML(item.AssetSubTypeName) + "</AssetSubTypeName>");
                // A null value gives an empty element instead of dropping the element, so every
                // record carries the same set of child elements.
                if (item.Flags == null)
                sbXML.AppendLine("<Flags></Flags>");
                else
                    sbXML.AppendLine("<Flags>" + item.Flags.ToString() + "</Flags>");
                // hh is a 12-hour clock with tt as the designator, so 14:05:09 is written as
                // 02:05:09 PM. The designator text comes from the invariant culture, so it is
                // always AM or PM.
                if (item.CreatedOn == null)
                    sbXML.AppendLine("<CreatedOn></CreatedOn>");
                else
                    sbXML.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                sbXML.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                if (item.LastUpdatedOn == null)
                    sbXML.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                else
                    sbXML.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                sbXML.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                if (item.AssetTypeID == null)
                sbXML.AppendLine("<AssetTypeID></AssetTypeID>");
                else
                    sbXML.AppendLine("<AssetTypeID>" + item.AssetTypeID.ToString() + "</AssetTypeID>");
                if (item.Active == null)
                    sbXML.AppendLine("<Active></Active>");
                else
                    sbXML.AppendLine("<Active>" + item.Active.ToString() + "</Active>");

                // Null and empty strings both give an empty element, and the replacer is called
                // only for non-empty text.
                if (string.IsNullOrEmpty(item.ActionRequired))
                    sbXML.AppendLine("<ActionRequired></ActionRequired>");
                else
                    sbXML.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");

                sbXML.AppendLine("</AssetSubType>");
            }
            sbXML.AppendLine("</AssetSubTypes>");

            // The repository receives the XML as one string, and its returned list is what the
            // caller gets.
            return repository.ProcessManyAssetSubTypeXML(sbXML.ToString());
        }

        public List<AssetSubType> Search(ServiceObjects.WCFSearchParameter domainObject)
        {
			// A null entry becomes null, a boxed bool is unboxed, and any other type throws
			// InvalidCastException.
			bool? includeStandardBoolean = (bool?)domainObject.SearchObjects[0];
			int? machineID = domainObject.SearchInts[0];
			int? assetGroupLimitID = domainObject.SearchInts[1];
			int? assetSubTypeName = domainObject.SearchInts[2];
			int? affinityID = domainObject.SearchInts[3];
			int? assetTypeID = domainObject.SearchInts[4];
			int? operatoerID = domainObject.SearchInts[5];

			string assetSubTypeNameValue = domainObject.SearchStrings[0];
			string operatoerValue = domainObject.SearchStrings[1];

		
            // Only the name filter goes through SearchHelper.StringOp. operatoerValue is passed as
            // raw text next to the operatoerID code.
            return repository.GetAssetSubTypeSearch(machineID, SearchHelper.StringOp(affinityID, assetSubTypeNameValue), assetSubTypeName, includeStandardBoolean, assetGroupLimitID, assetTypeID, operatoerID, operatoerValue   
			);
		}
		
    }
}
