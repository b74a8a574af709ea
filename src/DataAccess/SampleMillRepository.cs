using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SampleMillRepository : Repository<SampleMill>
    {
        public SampleMillRepository(string databaseName) : base(databaseName, "SampleMillID")
        {
        }

        public List<SampleMill> GetAllFromSampleMill()
        {
            return GetAll();
        }

        public SampleMill GetSampleMillBySampleMillID(int sampleMillID)
        {
            return GetOne(sampleMillID);
        }
    }
}
