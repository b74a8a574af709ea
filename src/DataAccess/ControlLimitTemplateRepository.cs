/*
 * Gives read, search and XML processing access to ControlLimitTemplate records through the generic
 * Repository base, keyed on the long ControlLimitTemplateID. Every method hands its arguments to
 * exactly one base call and returns that call's result.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ControlLimitTemplateRepository : Repository<ControlLimitTemplate>
    {
        public ControlLimitTemplateRepository(string databaseName) : base(databaseName, "ControlLimitTemplateID")
        {
        }

        public List<ControlLimitTemplate> GetAllFromControlLimitTemplate()
        {
            return GetAll();
        }

        public ControlLimitTemplate GetControlLimitTemplateByControlLimitTemplateID(long controlLimitTemplateID)
        {
            return GetOne(controlLimitTemplateID);
        }

        /// <summary>
        /// bigint_ControlLimitTemplateID, string_Name, int_SQCChartType, int_LocationID, int_DivisionID, int_Flags, boolean_Active, int_Active_BoolOp, int_CreatedOn_DateOp, int_LastUpdatedOn_DateOp, string_CreatedBy name no column of ControlLimitTemplate, so they filter nothing.
        /// </summary>
        public List<ControlLimitTemplate> GetControlLimitTemplateSearch(long? bigint_ControlLimitTemplateID, string string_Name, int? int_SQCChartType, int? int_LocationID, int? int_DivisionID, short? int_Flags, bool? boolean_Active, int? int_Active_BoolOp, int? int_CreatedOn_DateOp, int? int_LastUpdatedOn_DateOp, string string_CreatedBy)
        {
            // The eleven filters are projected with their type prefixes intact, such as
            // string_Name and boolean_Active. The int_Flags filter is typed short?, and the three
            // _Op parameters travel as separate int? properties.
            return Search(new { bigint_ControlLimitTemplateID, string_Name, int_SQCChartType, int_LocationID, int_DivisionID, int_Flags, boolean_Active, int_Active_BoolOp, int_CreatedOn_DateOp, int_LastUpdatedOn_DateOp, string_CreatedBy });
        }

        public List<ControlLimitTemplate> ProcessManyControlLimitTemplateXML(string xml)
        {
            // The XML text goes to ProcessXML unparsed; an empty or malformed document is handled,
            // or rejected, by the base.
            return ProcessXML(xml);
        }
    }
}
