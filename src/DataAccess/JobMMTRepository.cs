/*
 * Reads, searches and bulk-processes JobMMT records through the generic repository base, whose id
 * column is JobID, so each record is found by its job's id.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class JobMMTRepository : Repository<JobMMT>
    {
        /// <summary>
        /// JobID, rather than an id of its own, goes to the base as the id column, which is why
        /// GetJobMMTByJobID can pass its jobID straight to GetOne.
        /// </summary>
        public JobMMTRepository(string databaseName) : base(databaseName, "JobID")
        {
        }

        public List<JobMMT> GetAllFromJobMMT()
        {
            return GetAll();
        }

        public JobMMT GetJobMMTByJobID(long jobID)
        {
            return GetOne(jobID);
        }

        public List<JobMMT> GetManyJobMMTByJobID(string jobID)
        {
            // jobID is a string handed to GetManyByIDString, the call the job-element repository
            // feeds with comma-separated ids such as "1,2,3", so this returns a list that can
            // cover many jobs.
            return GetManyByIDString("JobID", jobID);
        }

        public List<JobMMT> ProcessManyJobMMTXML(string xml)
        {
            // Hands the whole document to the base's ProcessXML and returns the list it gives
            // back.
            return ProcessXML(xml);
        }

        /// <summary>
        /// jobID, locationID, statusID, sourceSystemID, sourceSystemJobName, isActivated, boxNo,
        /// gradeOrdered, presentation, jobCoordinator, lotNo, isMadeUpComposite and isNoMsds
        /// filter their columns; the other values name no column of JobMMT and filter nothing.
        /// </summary>
        public List<JobMMT> GetJobMMTSearch(string searchString0, int? jobID, int? locationID, DateTime? fromDate, DateTime? toDate, int? sourceSystemID, int? workTypeID, int? statusID, int? templateID, int? customerID, int? businessAreaID, string coordinator, bool? matchAll, int? isActivated, string sourceSystemJobName, string boxNo, string gradeOrdered, string presentation, string jobCoordinator, string lotNo, string batchNo, string isMadeUpComposite, string isNoMsds, DateTime? searchDate2, DateTime? searchDate3, string rhine, int? sampleDescCategoryID, int? sampleDescTypeID, int? sampleDescModifierID, int? sampleDescColourID, string code, string description)
        {
            // Every value keeps its parameter name in this object, none renamed the way
            // JobReportControlRepository renames pFlags to Flags, so a value reaches a column only
            // where its own name matches one.
            return Search(new { searchString0, jobID, locationID, fromDate, toDate, sourceSystemID, workTypeID, statusID, templateID, customerID, businessAreaID, coordinator, matchAll, isActivated, sourceSystemJobName, boxNo, gradeOrdered, presentation, jobCoordinator, lotNo, batchNo, isMadeUpComposite, isNoMsds, searchDate2, searchDate3, rhine, sampleDescCategoryID, sampleDescTypeID, sampleDescModifierID, sampleDescColourID, code, description });
        }
    }
}
