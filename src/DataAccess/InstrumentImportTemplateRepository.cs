/*
 * Gives typed access to InstrumentImportTemplate records through the generic Repository base,
 * keyed on "InstrumentImportTemplateID". Each public method forwards its arguments unchanged to
 * one inherited call.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class InstrumentImportTemplateRepository : Repository<InstrumentImportTemplate>
    {
        /// <summary>
        /// The key column name is passed to the base constructor as an unchecked literal.
        /// </summary>
        public InstrumentImportTemplateRepository(string databaseName) : base(databaseName, "InstrumentImportTemplateID")
        {
        }

        public List<InstrumentImportTemplate> GetAllFromInstrumentImportTemplate()
        {
            return GetAll();
        }

        public InstrumentImportTemplate GetInstrumentImportTemplateByInstrumentImportTemplateID(int instrumentImportTemplateID)
        {
            // The int id goes straight to GetOne with no range check.
            return GetOne(instrumentImportTemplateID);
        }

        /// <summary>
        /// active, instrumentid, arg2, colorindicator, modifiedby, instrumentimporttemplatename name no column of InstrumentImportTemplate, so they filter nothing.
        /// </summary>
        public List<InstrumentImportTemplate> GetInstrumentImportTemplateSearch(int? active, int? instrumentid, string arg2, int? colorindicator, int? modifiedby, string instrumentimporttemplatename)
        {
            // Search receives six members named exactly as the lower-case parameters, in the same
            // order. Each is null when its argument is omitted as null.
            return Search(new { active, instrumentid, arg2, colorindicator, modifiedby, instrumentimporttemplatename });
        }
    }
}
