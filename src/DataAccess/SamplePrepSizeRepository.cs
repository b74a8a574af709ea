/*
 * Gives access to SamplePrepSize records keyed by SamplePrepSizeID, each public method forwarding
 * to one call of the generic Repository base.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SamplePrepSizeRepository : Repository<SamplePrepSize>
    {
        public SamplePrepSizeRepository(string databaseName) : base(databaseName, "SamplePrepSizeID")
        {
        }

        public List<SamplePrepSize> GetAllFromSamplePrepSize()
        {
            return GetAll();
        }

        public SamplePrepSize GetSamplePrepSizeBySamplePrepSizeID(int samplePrepSizeID)
        {
            return GetOne(samplePrepSizeID);
        }

        /// <summary>
        /// mbi1, mbi2, mi1, mi2, ms1 name no column of SamplePrepSize, so they filter nothing.
        /// </summary>
        public List<SamplePrepSize> GetSamplePrepSizeSearch(long? mbi1, long? mbi2, int? mi1, int? mi2, string ms1)
        {
            // Each value reaches Search under its parameter's name, so renaming a parameter
            // changes the key Search receives.
            return Search(new { mbi1, mbi2, mi1, mi2, ms1 });
        }

        public List<SamplePrepSize> GetSamplePrepSizeByJobID(long jobID)
        {
            // The anonymous object carries a single property named jobID, so GetManyWhere gets
            // that name along with the value.
            return GetManyWhere(new { jobID });
        }
    }
}
