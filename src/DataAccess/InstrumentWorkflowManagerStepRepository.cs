/*
 * Gives typed access to InstrumentWorkflowManagerStep records through the generic Repository base,
 * keyed on "InstrumentWorkflowManagerStepID". Reads by key, a parameter search and XML processing
 * each forward to a single inherited method. The class keeps no state of its own.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class InstrumentWorkflowManagerStepRepository : Repository<InstrumentWorkflowManagerStep>
    {
        /// <summary>
        /// The key column name is an unchecked literal handed to the base constructor.
        /// </summary>
        public InstrumentWorkflowManagerStepRepository(string databaseName) : base(databaseName, "InstrumentWorkflowManagerStepID")
        {
        }

        public List<InstrumentWorkflowManagerStep> GetAllFromInstrumentWorkflowManagerStep()
        {
            return GetAll();
        }

        public InstrumentWorkflowManagerStep GetInstrumentWorkflowManagerStepByInstrumentWorkflowManagerStepID(int instrumentWorkflowManagerStepID)
        {
            // The int id is passed to GetOne without any range check.
            return GetOne(instrumentWorkflowManagerStepID);
        }

        /// <summary>
        /// cycleNumber, reference, instrumentStepName, instrumentStepDescription, testTempRangeMin, testTempRangeMax, flashPointDefinition name no column of InstrumentWorkflowManagerStep, so they filter nothing.
        /// </summary>
        public List<InstrumentWorkflowManagerStep> GetInstrumentWorkflowManagerStepSearch(int? instrumentWorkflowManagerID, int? locationID, int? instrumentWorkflowManagerStepID, int? cycleNumber, int? sequenceNo, int? flags, string reference, string instrumentStepName, string instrumentStepDescription, int? testTempRangeMin, int? testTempRangeMax, string flashPointDefinition)
        {
            // Twelve members reach Search, named after the parameters. They include the parent
            // instrumentWorkflowManagerID alongside the step's own
            // instrumentWorkflowManagerStepID, and any left null are still sent as null.
            return Search(new { instrumentWorkflowManagerID, locationID, instrumentWorkflowManagerStepID, cycleNumber, sequenceNo, flags, reference, instrumentStepName, instrumentStepDescription, testTempRangeMin, testTempRangeMax, flashPointDefinition });
        }

        public List<InstrumentWorkflowManagerStep> ProcessManyInstrumentWorkflowManagerStepXML(string xml)
        {
            // The XML string is forwarded to ProcessXML exactly as received.
            return ProcessXML(xml);
        }
    }
}
