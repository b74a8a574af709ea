/*
 * Gives access to SQCActionRule records. Each method is a one-line call to an inherited
 * Repository<SQCActionRule> member, and the base gets the database name and the SQCActionRuleID
 * column name at construction.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SQCActionRuleRepository : Repository<SQCActionRule>
    {
        public SQCActionRuleRepository(string databaseName) : base(databaseName, "SQCActionRuleID")
        {
        }

        public List<SQCActionRule> GetAllFromSQCActionRule()
        {
            return GetAll();
        }

        public SQCActionRule GetSQCActionRuleBySQCActionRuleID(int sQCActionRuleID)
        {
            return GetOne(sQCActionRuleID);
        }

        /// <summary>
        /// parameter1, parameter2, localParameter1, parameter3, parameter4, parameter0, parameter5, parameter7, parameter8, localParameter2 name no column of SQCActionRule, so they filter nothing.
        /// </summary>
        public List<SQCActionRule> GetSQCActionRuleSearch(int? parameter1, int? parameter2, string localParameter1, short? parameter3, int? parameter4, bool? parameter0, int? parameter5, int? parameter7, int? parameter8, string localParameter2)
        {
            // Ten arguments go to Search as one anonymous object whose property names copy the
            // parameter names, so renaming a parameter changes what Search is given.
            return Search(new { parameter1, parameter2, localParameter1, parameter3, parameter4, parameter0, parameter5, parameter7, parameter8, localParameter2 });
        }

        public List<SQCActionRule> ProcessManySQCActionRuleXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
