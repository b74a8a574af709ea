/*
 * Reads DynamicFieldTemplateType records keyed on DynamicFieldTemplateTypeID. It returns all of
 * them, one by id, or the result of a search that passes its arguments to Search under their own
 * names.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class DynamicFieldTemplateTypeRepository : Repository<DynamicFieldTemplateType>
    {
        public DynamicFieldTemplateTypeRepository(string databaseName) : base(databaseName, "DynamicFieldTemplateTypeID")
        {
        }

        public List<DynamicFieldTemplateType> GetAllFromDynamicFieldTemplateType()
        {
            return GetAll();
        }

        public DynamicFieldTemplateType GetDynamicFieldTemplateTypeByDynamicFieldTemplateTypeID(int dynamicFieldTemplateTypeID)
        {
            return GetOne(dynamicFieldTemplateTypeID);
        }

        /// <summary>
        /// dynamicFieldTypeID, dynamicFieldTemplateTypeName, count, loopBy, dynamicFieldTemplateTypeDesc name no column of DynamicFieldTemplateType, so they filter nothing.
        /// </summary>
        public List<DynamicFieldTemplateType> GetDynamicFieldTemplateTypeSearch(int? dynamicFieldTemplateTypeID, int? dynamicFieldTypeID, string dynamicFieldTemplateTypeName, int? count, int? loopBy, string dynamicFieldTemplateTypeDesc)
        {
            // dynamicFieldTemplateTypeID is the one argument whose name matches a
            // DynamicFieldTemplateType column, so it is the only one that can narrow this search.
            // The other five reach Search without effect.
            return Search(new { dynamicFieldTemplateTypeID, dynamicFieldTypeID, dynamicFieldTemplateTypeName, count, loopBy, dynamicFieldTemplateTypeDesc });
        }
    }
}
