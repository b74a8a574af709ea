using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class JobFoodRepository : Repository<JobFood>
    {
        public JobFoodRepository(string databaseName) : base(databaseName, "JobID")
        {
        }

        public List<JobFood> GetAllFromJobFood()
        {
            return GetAll();
        }

        public JobFood GetJobFoodByJobID(long jobID)
        {
            return GetOne(jobID);
        }

        /// <summary>
        /// op1, op2, jobType, op3, op4, op5, op6, op7, workflowID, op8, op9, op10, workflowStep, userType, finAction, op12, invoiceToID, op13, deliveryPoint, recSampleLocation, deliveryPerson, totalTATTime, rptDateFrom, rptDateTo, op14, op15, searchInt24, chargeableMonitor, appendToJobID, op17, deliveryDateFrom, deliveryDateTo, appendToJobIDOp name no column of JobFood, so they filter nothing.
        /// </summary>
        public List<JobFood> GetJobFoodSearch(long? jobID, string op1, string op2, short? jobType, string op3, string op4, string op5, string op6, string op7, short? workflowID, string op8, string op9, string op10, int? workflowStep, int? userType, int? finAction, string op12, int? invoiceToID, string op13, int? deliveryPoint, int? recSampleLocation, int? deliveryPerson, int? flags, int? totalTATTime, DateTime? rptDateFrom, DateTime? rptDateTo, string op14, string op15, int? searchInt24, int? chargeableMonitor, string appendToJobID, string op17, DateTime? deliveryDateFrom, DateTime? deliveryDateTo, string appendToJobIDOp)
        {
            return Search(new { jobID, op1, op2, jobType, op3, op4, op5, op6, op7, workflowID, op8, op9, op10, workflowStep, userType, finAction, op12, invoiceToID, op13, deliveryPoint, recSampleLocation, deliveryPerson, flags, totalTATTime, rptDateFrom, rptDateTo, op14, op15, searchInt24, chargeableMonitor, appendToJobID, op17, deliveryDateFrom, deliveryDateTo, appendToJobIDOp });
        }

        public List<JobFood> GetManyJobFoodByJobIDs(string jobIDs)
        {
            return GetManyByIDString("JobID", jobIDs);
        }

        public List<JobFood> ProcessManyJobFoodXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
