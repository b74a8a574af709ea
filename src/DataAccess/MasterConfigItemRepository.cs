/*
 * Reads MasterConfigItem records through the Repository base, keyed on MasterConfigItemID, as the
 * full list, by key or by search. It also passes an XML batch to the base ProcessXML and returns
 * the items that call yields.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class MasterConfigItemRepository : Repository<MasterConfigItem>
    {
        public MasterConfigItemRepository(string databaseName) : base(databaseName, "MasterConfigItemID")
        {
        }

        public List<MasterConfigItem> GetAllFromMasterConfigItem()
        {
            return GetAll();
        }

        public MasterConfigItem GetMasterConfigItemByMasterConfigItemID(long masterConfigItemID)
        {
            // The key is a long, so ids above 2,147,483,647 can be looked up as well.
            return GetOne(masterConfigItemID);
        }

        /// <summary>
        /// arg9, searchStringOp6, searchStringOp7, sortParameter name no column of MasterConfigItem, so they filter nothing.
        /// </summary>
        public List<MasterConfigItem> GetMasterConfigItemSearch(long? masterConfigItemID, string name, string masterConfigData, int? masterConfigTypeID, string masterConfigDataCategory, string masterConfigDataType, string description, bool? active, int? flags, short? arg9, int? searchStringOp6, int? searchStringOp7, string sortParameter)
        {
            // Nine of the thirteen values name a column; sortParameter names none, so the search
            // does not order its rows by it.
            return Search(new { masterConfigItemID, name, masterConfigData, masterConfigTypeID, masterConfigDataCategory, masterConfigDataType, description, active, flags, arg9, searchStringOp6, searchStringOp7, sortParameter });
        }

        public List<MasterConfigItem> ProcessManyMasterConfigItemXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
