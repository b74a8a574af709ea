/*
 * Reads SamplesJobCrossStandardCalculation records and writes batches of them from XML, each batch
 * inside one InTransaction call. The insert reads the document into entities, adds each one, then
 * reloads each by its SamplesJobCrossStandardCalculationID within the same transaction, so it
 * returns the records as read back. The update saves each entity by its key and returns nothing.
 */
using System.Linq;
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
        /// samplesJobCrossStandardCalculationIDStart, samplesJobCrossStandardCalculationIDEnd, jobIDStart, jobIDEnd, createdBySearchValue name no column of SamplesJobCrossStandardCalculation, so they filter nothing.
        /// </summary>
        public List<SamplesJobCrossStandardCalculation> GetSamplesJobCrossStandardCalculationSearch(long? samplesJobCrossStandardCalculationIDStart, long? samplesJobCrossStandardCalculationIDEnd, long? jobIDStart, long? jobIDEnd, int? crossStandardCalculationTemplateIDOp, int? flagsOp, int? locationIDOp, int? createdByOp, string createdBySearchValue)
        {
            // Each value reaches Search under its parameter's name, so renaming a parameter
            // changes the key.
            return Search(new { samplesJobCrossStandardCalculationIDStart, samplesJobCrossStandardCalculationIDEnd, jobIDStart, jobIDEnd, crossStandardCalculationTemplateIDOp, flagsOp, locationIDOp, createdByOp, createdBySearchValue });
        }

        /// <summary>
        /// Inserts every record of the document, in one transaction, and returns them as stored.
        /// </summary>
        public List<SamplesJobCrossStandardCalculation> InsertManySamplesJobCrossStandardCalculationXML(string xml)
        {
            return InTransaction(transaction =>
            {
                // Parsing happens inside the transaction delegate, so a malformed document throws
                // from within InTransaction before any record is added.
                List<SamplesJobCrossStandardCalculation> items = ReadXML(xml);
                items.ForEach(item => Add(item, transaction));
                // The reload uses the SamplesJobCrossStandardCalculationID each item holds after
                // Add. The list keeps document order, so two records in the document give two
                // reloaded records in the same order.
                return items.Select(item => GetOne(item.SamplesJobCrossStandardCalculationID, transaction)).ToList();
            });
        }

        /// <summary>
        /// Updates every record of the document by its key, in one transaction.
        /// </summary>
        public void UpdateManySamplesJobCrossStandardCalculationXML(string xml)
        {
            // The lambda returns 0 only to give InTransaction a result; the method discards it.
            InTransaction(transaction => { ReadXML(xml).ForEach(item => Save(item, transaction)); return 0; });
        }
    }
}
