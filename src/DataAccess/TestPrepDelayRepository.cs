/*
 * Reads TestPrepDelay records, either all of them or one by its TestPrepDelayID key, through the
 * generic Repository base.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class TestPrepDelayRepository : Repository<TestPrepDelay>
    {
        /// <summary>
        /// The second argument names the key column that GetOne uses.
        /// </summary>
        public TestPrepDelayRepository(string databaseName) : base(databaseName, "TestPrepDelayID")
        {
        }

        public List<TestPrepDelay> GetAllFromTestPrepDelay()
        {
            return GetAll();
        }

        public TestPrepDelay GetTestPrepDelayByTestPrepDelayID(int testPrepDelayID)
        {
            return GetOne(testPrepDelayID);
        }
    }
}
