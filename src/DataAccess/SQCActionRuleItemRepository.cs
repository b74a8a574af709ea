/*
 * Reads and writes SQCActionRuleItem records by forwarding each call to an inherited member of
 * Repository<SQCActionRuleItem> and returning its result unchanged. The constructor gives the base
 * the database name and the SQCActionRuleItemID column name, the lookup passes one int key, and
 * the search packs its eleven arguments into one anonymous object.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SQCActionRuleItemRepository : Repository<SQCActionRuleItem>
    {
        public SQCActionRuleItemRepository(string databaseName) : base(databaseName, "SQCActionRuleItemID")
        {
        }

        public List<SQCActionRuleItem> GetAllFromSQCActionRuleItem()
        {
            return GetAll();
        }

        public SQCActionRuleItem GetSQCActionRuleItemBySQCActionRuleItemID(int sQCActionRuleItemID)
        {
            return GetOne(sQCActionRuleItemID);
        }

        /// <summary>
        /// parameter1, parameter2, parameter3, parameter4, localParameter1, parameter5, parameter0, parameter6, parameter8, parameter9, localParameter2 name no column of SQCActionRuleItem, so they filter nothing.
        /// </summary>
        public List<SQCActionRuleItem> GetSQCActionRuleItemSearch(int? parameter1, int? parameter2, int? parameter3, int? parameter4, string localParameter1, int? parameter5, bool? parameter0, int? parameter6, int? parameter8, int? parameter9, string localParameter2)
        {
            // The anonymous object takes each property name from its variable, so renaming a
            // parameter changes the name Search receives.
            return Search(new { parameter1, parameter2, parameter3, parameter4, localParameter1, parameter5, parameter0, parameter6, parameter8, parameter9, localParameter2 });
        }

        public List<SQCActionRuleItem> ProcessManySQCActionRuleItemXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
