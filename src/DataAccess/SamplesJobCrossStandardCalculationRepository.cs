using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SamplesJobCrossStandardCalculationRepository : Repository<SamplesJobCrossStandardCalculation>
    {
        public SamplesJobCrossStandardCalculationRepository(string databaseName) : base(databaseName, "SamplesJobCrossStandardCalculationID")
        {
        }

        public List<SamplesJobCrossStandardCalculation> GetAllFromSamplesJobCrossStandardCalculation()
        {
            return GetAll();
        }

        public SamplesJobCrossStandardCalculation GetSamplesJobCrossStandardCalculationBySamplesJobCrossStandardCalculationID(long samplesJobCrossStandardCalculationID)
        {
            return GetOne(samplesJobCrossStandardCalculationID);
        }

        /// <summary>
        /// samplesJobCrossStandardCalculationIDStart, samplesJobCrossStandardCalculationIDEnd, jobIDStart, jobIDEnd, crossStandardCalculationTemplateIDSearchOperator, flagsSearchOperator, locationIDSearchOperator, createdBySearchOperator, createdBySearchValue name no column of SamplesJobCrossStandardCalculation, so they filter nothing.
        /// </summary>
        public List<SamplesJobCrossStandardCalculation> GetSamplesJobCrossStandardCalculationSearch(long? samplesJobCrossStandardCalculationIDStart, long? samplesJobCrossStandardCalculationIDEnd, long? jobIDStart, long? jobIDEnd, int? crossStandardCalculationTemplateIDSearchOperator, int? flagsSearchOperator, int? locationIDSearchOperator, int? createdBySearchOperator, string createdBySearchValue)
        {
            return Search(new { samplesJobCrossStandardCalculationIDStart, samplesJobCrossStandardCalculationIDEnd, jobIDStart, jobIDEnd, crossStandardCalculationTemplateIDSearchOperator, flagsSearchOperator, locationIDSearchOperator, createdBySearchOperator, createdBySearchValue });
        }
    }
}
