/*
 * Reads DynamicFieldTemplate records keyed on DynamicFieldTemplateID. It returns all of them, one
 * by id, or the result of a search that passes its arguments to Search under their own names.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class DynamicFieldTemplateRepository : Repository<DynamicFieldTemplate>
    {
        public DynamicFieldTemplateRepository(string databaseName) : base(databaseName, "DynamicFieldTemplateID")
        {
        }

        public List<DynamicFieldTemplate> GetAllFromDynamicFieldTemplate()
        {
            return GetAll();
        }

        public DynamicFieldTemplate GetDynamicFieldTemplateByDynamicFieldTemplateID(int dynamicFieldTemplateID)
        {
            return GetOne(dynamicFieldTemplateID);
        }

        /// <summary>
        /// dynamicFieldTypeID, dynamicFieldTemplateTypeID, xMLFormat, dynamicFieldTemplateDesc, addRecordMode, sQLCommand name no column of DynamicFieldTemplate, so they filter nothing.
        /// </summary>
        public List<DynamicFieldTemplate> GetDynamicFieldTemplateSearch(int? dynamicFieldTemplateID, int? dynamicFieldTypeID, int? dynamicFieldTemplateTypeID, string xMLFormat, int? dynamicFieldTemplateDesc, int? addRecordMode, string sQLCommand)
        {
            // dynamicFieldTemplateID is the one argument whose name matches a column. sQLCommand
            // and xMLFormat are passed only as filter values; this method neither runs nor parses
            // them.
            return Search(new { dynamicFieldTemplateID, dynamicFieldTypeID, dynamicFieldTemplateTypeID, xMLFormat, dynamicFieldTemplateDesc, addRecordMode, sQLCommand });
        }
    }
}
