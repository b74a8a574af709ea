/*
 * Reads DataPointAssessment records keyed on a long DataPointAssessmentID. It also hands an XML
 * string to the base ProcessXML and returns the records that call yields. The search renames its
 * lower id bound before passing the arguments to the base Search.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class DataPointAssessmentRepository : Repository<DataPointAssessment>
    {
        public DataPointAssessmentRepository(string databaseName) : base(databaseName, "DataPointAssessmentID")
        {
        }

        public List<DataPointAssessment> GetAllFromDataPointAssessment()
        {
            return GetAll();
        }

        public DataPointAssessment GetDataPointAssessmentByDataPointAssessmentID(long dataPointAssessmentID)
        {
            return GetOne(dataPointAssessmentID);
        }

        /// <summary>
        /// rootDataPointAssessmentId names no column of DataPointAssessment, so it filters nothing.
        /// dataPointAssessmentId and dataPointAssessmentIdTo are the from/to pair of ids that the
        /// controller reads.
        /// </summary>
        public List<DataPointAssessment> GetDataPointAssessmentSearch(long? dataPointAssessmentId, long? dataPointAssessmentIdTo, long? rootDataPointAssessmentId, string ruleViolation, string condition, int? chartDataPointId, int? controlLimitSetId, int? zoneTypeId, int? flags, string createdBy)
        {
            // The lower id goes in as DataPointAssessmentIDFrom rather than under its parameter
            // name, so Search can pair it with dataPointAssessmentIdTo as a bound pair. For
            // example, 100 and 250 ask for ids between 100 and 250. The remaining arguments keep
            // their own names.
            return Search(new { DataPointAssessmentIDFrom = dataPointAssessmentId, dataPointAssessmentIdTo, rootDataPointAssessmentId, ruleViolation, condition, chartDataPointId, controlLimitSetId, zoneTypeId, flags, createdBy });
        }

        public List<DataPointAssessment> ProcessManyDataPointAssessmentXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
