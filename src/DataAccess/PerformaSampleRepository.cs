/*
 * Reads PerformaSample records one at a time or by parent Performa, and searches them, through the
 * generic Repository base keyed by "PerformaSampleID".
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class PerformaSampleRepository : Repository<PerformaSample>
    {
        public PerformaSampleRepository(string databaseName) : base(databaseName, "PerformaSampleID")
        {
        }

        public PerformaSample GetPerformaSampleByPerformaSampleID(int performaSampleID)
        {
            return GetOne(performaSampleID);
        }

        /// <summary>
        /// isRejected, schemeSampleID, comment, performaSampleStatusID, conditionOnArrivalID, fileDestgnation name no column of PerformaSample, so they filter nothing.
        /// </summary>
        public List<PerformaSample> GetPerformaSampleSearch(bool? isRejected, int? schemeSampleID, string comment, int? performaSampleStatusID, int? performaID, int? conditionOnArrivalID, string fileDestgnation)
        {
            return Search(new { isRejected, schemeSampleID, comment, performaSampleStatusID, conditionOnArrivalID, fileDestgnation });
        }

        public List<PerformaSample> GetPerformaSampleByPerformaID(int performaID)
        {
            // This returns a list, so a Performa with several samples yields all of them through
            // the member named performaID. GetPerformaSampleByPerformaSampleID, by contrast,
            // returns a single record.
            return GetManyWhere(new { performaID });
        }
    }
}
