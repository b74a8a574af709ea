/*
 * Reads NameValueSetMapping rows through the generic Repository base keyed on
 * NameValueSetMappingID: by key, in full, or by a pair of column values.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class NameValueSetMappingRepository : Repository<NameValueSetMapping>
    {
        public NameValueSetMappingRepository(string databaseName) : base(databaseName, "NameValueSetMappingID")
        {
        }

        public List<NameValueSetMapping> GetAllFromNameValueSetMapping()
        {
            return GetAll();
        }

        public NameValueSetMapping GetNameValueSetMappingByNameValueSetMappingID(int nameValueSetMappingID)
        {
            return GetOne(nameValueSetMappingID);
        }
    

        public List<NameValueSetMapping> GetNameValueSetMappingByBelongsToAndByNameValueSetID(string belongsTo, int nameValueSetID)
        {
            // The filter names its properties BelongsTo and NameValueSetID explicitly, so both
            // values travel together under those names in one GetManyWhere call.
            return GetManyWhere(new { BelongsTo = belongsTo, NameValueSetID = nameValueSetID });
        }
}
}
