/*
 * Provides ControlLimitRuleTemplate access over the generic Repository base, keyed on the long
 * ControlLimitRuleTemplateID. Its get-all, get-by-key, search and XML processing methods are each
 * a single forwarding call.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ControlLimitRuleTemplateRepository : Repository<ControlLimitRuleTemplate>
    {
        public ControlLimitRuleTemplateRepository(string databaseName) : base(databaseName, "ControlLimitRuleTemplateID")
        {
        }

        public List<ControlLimitRuleTemplate> GetAllFromControlLimitRuleTemplate()
        {
            return GetAll();
        }

        public ControlLimitRuleTemplate GetControlLimitRuleTemplateByControlLimitRuleTemplateID(long controlLimitRuleTemplateID)
        {
            return GetOne(controlLimitRuleTemplateID);
        }

        /// <summary>
        /// beginPK, endPK, limitTemplateNo name no column of ControlLimitRuleTemplate, so they filter nothing.
        /// </summary>
        public List<ControlLimitRuleTemplate> GetControlLimitRuleTemplateSearch(long? beginPK, long? endPK, short? sQCLimitTypeID, int? evaluartionOrder, string limitTemplateNo, string @operator, string value1, bool? active, int? controlLimitTemplateID, int? flags, int? createdByOp, string createdBy)
        {
            // No parameter is renamed here, so every property takes its parameter's exact
            // spelling. For example, @operator reaches Search as operator, since @ only escapes
            // the keyword, and sQCLimitTypeID keeps its lower-case first letter.
            return Search(new { beginPK, endPK, sQCLimitTypeID, evaluartionOrder, limitTemplateNo, @operator, value1, active, controlLimitTemplateID, flags, createdByOp, createdBy });
        }

        public List<ControlLimitRuleTemplate> ProcessManyControlLimitRuleTemplateXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
