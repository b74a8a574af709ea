using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class JobRepository : Repository<Job>
    {
        public JobRepository(string databaseName) : base(databaseName, "JobID")
        {
        }

        public List<Job> GetAllFromJob()
        {
            return GetAll();
        }

        public Job GetJobByJobID(long jobID, DbTransaction dbTransaction = null)
        {
            return GetOne(jobID, dbTransaction);
        }

        /// <summary>
        /// arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11, arg12, arg13, arg14, arg15, arg16, arg17, arg18, arg19, arg20, arg21, arg22, arg23, arg24, arg25, arg26, arg27, arg28, arg29, arg30, arg31, arg32, arg33, arg34, arg35, arg36, arg37, arg38, arg39, arg40, arg41, arg42, arg43, arg44, arg45, arg46, arg47, arg48, arg49, arg50, arg51, arg52, arg53, arg54, arg55, arg56, arg57, arg58 name no column of Job, so they filter nothing.
        /// </summary>
        public List<Job> GetJobSearch(bool? arg0, bool? arg1, long? arg2, long? arg3, int? arg4, int? arg5, int? arg6, int? arg7, int? arg8, int? arg9, int? arg10, int? arg11, int? arg12, int? arg13, string arg14, int? arg15, int? arg16, int? arg17, int? arg18, int? arg19, int? arg20, int? arg21, int? arg22, int? arg23, int? arg24, int? arg25, int? arg26, int? arg27, int? arg28, int? arg29, int? arg30, int? arg31, string arg32, string arg33, string arg34, string arg35, string arg36, string arg37, string arg38, string arg39, string arg40, string arg41, string arg42, string arg43, string arg44, DateTime? arg45, DateTime? arg46, DateTime? arg47, DateTime? arg48, DateTime? arg49, DateTime? arg50, string arg51, string arg52, string arg53, int? arg54, int? arg55, int? arg56, string arg57, short? arg58)
        {
            return Search(new { arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8, arg9, arg10, arg11, arg12, arg13, arg14, arg15, arg16, arg17, arg18, arg19, arg20, arg21, arg22, arg23, arg24, arg25, arg26, arg27, arg28, arg29, arg30, arg31, arg32, arg33, arg34, arg35, arg36, arg37, arg38, arg39, arg40, arg41, arg42, arg43, arg44, arg45, arg46, arg47, arg48, arg49, arg50, arg51, arg52, arg53, arg54, arg55, arg56, arg57, arg58 });
        }

        public List<Job> GetManyJobByJsonJobIDs(string jobIDs)
        {
            return GetManyByJson("JobID", jobIDs);
        }
    }
}
