using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class JobMineralsRepository : Repository<Job>
    {
        public JobMineralsRepository(string databaseName) : base(databaseName, "JobID")
        {
        }

        public List<Job> GetAllFromJob()
        {
            return GetAll();
        }

        public Job GetJobMineralsByJobID(long jobID)
        {
            return GetOne(jobID);
        }

        /// <summary>
        /// isStaff, isFromMyClient, createdBy, workflowID, tRFStatus, assignedTo, salesperson, finAction, labID, laboratory, contactID, appendToJobIDOp, deliveryPoint, procFacility, printTemplateID, searchInt13, workflowStatus, recSampleLocation, deliveryPerson, invoiceToID, sampleQty, flags, totalTATTime, totalSamplePrepTime, totalTestingTime, totalOverdueTime, chargeableMonitor, searchInt26, op1, op2, op3, op4, op5, op6, op7, op8, op9, op10, op11, op12, op14, rptDateFrom, rptDateTo, deliveryDateFrom, deliveryDateTo, rptDateStart, rptDateEnd, op13, op15, op16, searchInt41, searchInt42, searchInt43, op17, totalMonitor name no column of Job, so they filter nothing.
        /// </summary>
        public List<Job> GetJobMineralsSearch(bool? isStaff, bool? isFromMyClient, long? jobID, long? createdBy, int? jobType, int? workflowID, int? jobPriority, int? tRFStatus, int? assignedTo, int? salesperson, int? finAction, int? labID, int? laboratory, int? contactID, string appendToJobIDOp, int? deliveryPoint, int? procFacility, int? printTemplateID, int? searchInt13, int? jobStatus, int? workflowStatus, int? recSampleLocation, int? deliveryPerson, int? invoiceToID, int? sampleQty, int? flags, int? totalTATTime, int? totalSamplePrepTime, int? totalTestingTime, int? totalOverdueTime, int? chargeableMonitor, int? searchInt26, string op1, string op2, string op3, string op4, string op5, string op6, string op7, string op8, string op9, string op10, string op11, string op12, string op14, DateTime? rptDateFrom, DateTime? rptDateTo, DateTime? deliveryDateFrom, DateTime? deliveryDateTo, DateTime? rptDateStart, DateTime? rptDateEnd, string op13, string op15, string op16, int? searchInt41, int? searchInt42, int? searchInt43, string op17, short? totalMonitor)
        {
            return Search(new { isStaff, isFromMyClient, jobID, createdBy, JobTypeID = jobType, workflowID, PriorityID = jobPriority, tRFStatus, assignedTo, salesperson, finAction, labID, laboratory, contactID, appendToJobIDOp, deliveryPoint, procFacility, printTemplateID, searchInt13, StatusID = jobStatus, workflowStatus, recSampleLocation, deliveryPerson, invoiceToID, sampleQty, flags, totalTATTime, totalSamplePrepTime, totalTestingTime, totalOverdueTime, chargeableMonitor, searchInt26, op1, op2, op3, op4, op5, op6, op7, op8, op9, op10, op11, op12, op14, rptDateFrom, rptDateTo, deliveryDateFrom, deliveryDateTo, rptDateStart, rptDateEnd, op13, op15, op16, searchInt41, searchInt42, searchInt43, op17, totalMonitor });
        }

        /// <summary>
        /// The jobs of the ids in a JSON array, in the order of the ids.
        /// </summary>
        public List<Job> GetManyJobByJsonJobIDs(string jobIDs)
        {
            return GetManyInOrder("JobID", JsonValues(jobIDs));
        }
    }
}
