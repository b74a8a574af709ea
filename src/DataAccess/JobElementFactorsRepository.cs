/*
 * Reads, searches and bulk-inserts JobElementFactors records through the generic repository base,
 * whose id column is JobElementFactorsID.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class JobElementFactorsRepository : Repository<JobElementFactors>
    {
        /// <summary>
        /// Besides the database name, the base gets JobElementFactorsID as the id column that the
        /// single-record lookup below matches.
        /// </summary>
        public JobElementFactorsRepository(string databaseName) : base(databaseName, "JobElementFactorsID")
        {
        }

        public List<JobElementFactors> GetAllFromJobElementFactors()
        {
            return GetAll();
        }

        public JobElementFactors GetJobElementFactorsByJobElementFactorsID(int jobElementFactorsID)
        {
            return GetOne(jobElementFactorsID);
        }

        /// <summary>
        /// appliedFactor name no column of JobElementFactors, so they filter nothing.
        /// </summary>
        public List<JobElementFactors> GetJobElementFactorsSearch(int? jobElementFactorsID, long? jobId, string elementSymbol, decimal? factorA, string type, int? appliedFactor, int? applyCorrection, int? interElementSource, string factorB)
        {
            // Of these values, jobElementFactorsID, jobId, elementSymbol, factorA, type,
            // applyCorrection, interElementSource and factorB are the ones left to filter.
            return Search(new { jobElementFactorsID, jobId, elementSymbol, factorA, type, appliedFactor, applyCorrection, interElementSource, factorB });
        }

        /// <summary>
        /// Inserts every record of the document, in one transaction.
        /// </summary>
        public void InsertJobElementFactorsXML(string xml)
        {
            // Each Add gets the same transaction, which is what keeps every insert in one; the
            // lambda returns 0 only because InTransaction takes a delegate with a result, which
            // this void method discards.
            InTransaction(transaction => { ReadXML(xml).ForEach(item => Add(item, transaction)); return 0; });
        }
    }
}
