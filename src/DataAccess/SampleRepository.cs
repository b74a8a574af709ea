using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SampleRepository : FieldXmlRepository<Sample>
    {
        public SampleRepository(string databaseName) : base(databaseName, "SampleID")
        {
        }

        public List<Sample> GetAllFromSample()
        {
            return GetAll();
        }

        public List<Sample> GetManySamplesByJsonSampleIDs(string sampleIDs)
        {
            return GetManyByJson("SampleID", sampleIDs);
        }

        public List<Sample> GetManySamplesBySampleIds(string sampleIDs)
        {
            return GetManyByIDString("SampleID", sampleIDs);
        }

        /// <summary>
        /// Seal numbers as one comma-separated string.
        /// </summary>
        public List<Sample> GetManySamplesBySealNumber(string sealNumbers)
        {
            return GetManyByIDString("SealNumber", sealNumbers);
        }

        public List<Sample> GetPrepLOVAndWeighingSamplesByJobID(long jobID)
        {
            return GetManyWhere(new { jobID });
        }

        /// <summary>
        /// Takes the sample category before the location, in the order that SampleDataController
        /// passes them.
        /// </summary>
        public Sample GetSampleByJobIDAndByLocationIDAndBySampleCategoryIDAndByStatusID(int jobID, int sampleCategoryID, int locationID, int statusID)
        {
            return GetOneWhere(new { jobID, locationID, sampleCategoryID, statusID });
        }

        public Sample GetSampleBySampleID(long sampleID)
        {
            return GetOne(sampleID);
        }

        /// <summary>
        /// The three client sample number filters go to ClientSampleNo, the first that is given.
        /// discrepancyStatus, weighted, sampleStatus, jobElementID, isDefaultSite, toDate, fromDate,
        /// isRootSample, sitegroup and sampleComments name no column of Sample, so they filter
        /// nothing.
        /// </summary>
        public List<Sample> GetSampleSearch(int? statusID, long? sampleCategoryID, int? discrepancyStatus, long? jobID, int? weighted, int? sampleStatus, int? departmentID, long? jobElementID, string clientSampleNoContains, string clientSampleNoLike, string clientSampleNoExact, int? isDefaultSite, int? jobSampleConfigurationID, string prefix, string suffix, int? oldSampleID, DateTime? toDate, DateTime? fromDate, bool? isRootSample, string sealNumber, string retainedSealNumber, DateTime? collectedOn, string holeNumber, string sitegroup, string sampleComments)
        {
            string clientSampleNo = clientSampleNoContains ?? clientSampleNoLike ?? clientSampleNoExact;
            return Search(new { statusID, sampleCategoryID, discrepancyStatus, jobID, weighted, sampleStatus, departmentID, jobElementID, clientSampleNo, isDefaultSite, jobSampleConfigurationID, prefix, suffix, oldSampleID, toDate, fromDate, isRootSample, sealNumber, retainedSealNumber, collectedOn, holeNumber, sitegroup, sampleComments });
        }

        public List<Sample> GetSamplesByJobID(long jobID, DbTransaction dbTransaction = null)
        {
            return GetManyWhere(new { jobID }, dbTransaction);
        }

        public List<Sample> GetSamplesByJobIDAndSampleCategoryID(long jobID, int sampleCategoryID)
        {
            return GetManyWhere(new { jobID, sampleCategoryID });
        }

        /// <summary>
        /// The job ids as a JSON array, [1,2].
        /// </summary>
        public List<Sample> GetSamplesByManyJobIDs(string jobIDs, DbTransaction dbTransaction = null)
        {
            return GetManyByJson("JobID", jobIDs, dbTransaction);
        }

        /// <summary>
        /// Ids as one comma-separated string. With shouldCalculateRootClientSampleNum, a sample
        /// that has a parent (ParentSampleID) carries the ClientSampleNo of its root sample.
        /// </summary>
        public List<Sample> GetSamplesBySampleIDs(string sampleIDs, bool shouldCalculateRootClientSampleNum = false, DbTransaction dbTransaction = null)
        {
            return RootClientSampleNo(GetManyByIDString("SampleID", sampleIDs, dbTransaction), shouldCalculateRootClientSampleNum, dbTransaction);
        }

        /// <summary>
        /// Client sample numbers as one comma-separated string; the root rule of
        /// GetSamplesBySampleIDs.
        /// </summary>
        public List<Sample> GetSamplesByClientSampleNos(string clientSampleNos, bool shouldCalculateRootClientSampleNum = false)
        {
            return RootClientSampleNo(GetManyByIDString("ClientSampleNo", clientSampleNos), shouldCalculateRootClientSampleNum, null);
        }

        private List<Sample> RootClientSampleNo(List<Sample> samples, bool calculate, DbTransaction dbTransaction)
        {
            if (!calculate)
                return samples;
            foreach (Sample sample in samples)
            {
                var seen = new HashSet<long> { sample.SampleID };
                Sample root = sample;
                while (root.ParentSampleID != null && seen.Add(root.ParentSampleID.Value))
                {
                    Sample parent = GetOne(root.ParentSampleID.Value, dbTransaction);
                    if (parent == null)
                        break;
                    root = parent;
                }
                sample.ClientSampleNo = root.ClientSampleNo;
            }
            return samples;
        }

        /// <summary>
        /// The job's samples that have a result of the digest code whose Flags are none (null or 0).
        /// </summary>
        public List<Sample> GetSampleWithNoFlagsForPrinting(long jobID, string digestCode)
        {
            return Query<Sample>("SELECT * FROM Sample s WHERE s.JobID = @jobID AND EXISTS (SELECT 1 FROM Result r WHERE r.SampleID = s.SampleID AND r.DigestCode = @digestCode AND IFNULL(r.Flags, 0) = 0)",
                new { jobID, digestCode });
        }

        /// <summary>
        /// The job's samples that have a result of the digest code, for one of the element symbols
        /// (comma-separated; empty: any), that holds none of the result flags (comma-separated flag
        /// values; empty: any flags).
        /// </summary>
        public List<Sample> GetSampleByJobIDWithNoFlags(long jobID, string digestCode, string elementSymbols, string resultFlags)
        {
            return SamplesWithNoFlags(jobID, digestCode, elementSymbols, resultFlags, "");
        }

        /// <summary>
        /// As GetSampleByJobIDWithNoFlags, leaving out standards (samples with a result of a
        /// standard, StandardID set). prepValue names no column, so it filters nothing.
        /// </summary>
        public List<Sample> GetSampleWithNoFlagsAndExcludeStd(long jobID, string digestCode, string prepValue, string elementSymbols, string resultFlags)
        {
            return SamplesWithNoFlags(jobID, digestCode, elementSymbols, resultFlags,
                " AND NOT EXISTS (SELECT 1 FROM Result d WHERE d.SampleID = s.SampleID AND d.StandardID IS NOT NULL)");
        }

        private List<Sample> SamplesWithNoFlags(long jobID, string digestCode, string elementSymbols, string resultFlags, string extra)
        {
            var symbols = SplitList(elementSymbols).ToList();
            long mask = Ids(resultFlags).Aggregate(0L, (all, flag) => all | flag);
            return Query<Sample>("SELECT * FROM Sample s WHERE s.JobID = @jobID AND EXISTS (SELECT 1 FROM Result r WHERE r.SampleID = s.SampleID AND r.DigestCode = @digestCode"
                + (symbols.Count > 0 ? " AND r.ElementSymbol IN @symbols" : "") + " AND (IFNULL(r.Flags, 0) & @mask) = 0)" + extra,
                new { jobID, digestCode, symbols, mask });
        }

        /// <summary>
        /// Sets, on the samples (comma-separated ids) that have no FinalCondition yet, the condition
        /// recorded for them (CoalCondition).
        /// </summary>
        public void UpdateFinalSampleCondition(string sampleIDs)
        {
            Execute("UPDATE Sample SET FinalCondition = CoalCondition WHERE SampleID IN @ids AND IFNULL(FinalCondition, '') = ''", new { ids = Ids(sampleIDs) });
        }

        /// <summary>
        /// Removes, for each job of the &lt;JOB&gt; batch, its stored samples that the batch no
        /// longer lists, with their tests and results.
        /// </summary>
        public void SampleDeleteAndSelectXML(string xml)
        {
            var records = ReadFields(xml, "Sample");
            var jobs = records.Where(r => r.ContainsKey("JobID") && r["JobID"] != "").Select(r => long.Parse(r["JobID"])).Distinct().ToList();
            var kept = records.Where(r => r.ContainsKey("SampleID") && r["SampleID"] != "").Select(r => long.Parse(r["SampleID"])).ToList();
            const string gone = "SELECT SampleID FROM Sample WHERE JobID IN @jobs AND SampleID NOT IN @kept";
            InTransaction(transaction =>
            {
                Execute("DELETE FROM Result WHERE SampleID IN (" + gone + ")", new { jobs, kept }, transaction);
                Execute("DELETE FROM Test WHERE SampleID IN (" + gone + ")", new { jobs, kept }, transaction);
                return Execute("DELETE FROM Sample WHERE SampleID IN (" + gone + ")", new { jobs, kept }, transaction);
            }, null);
        }

        /// <summary>
        /// The &lt;JOB&gt; batch of SampleDMXML: a &lt;Sample&gt; with IsOldRecord 1 updates the
        /// fields it holds in the sample of its SampleID; any other is inserted (a SampleID above 0
        /// is kept). Returns the samples as stored, in batch order.
        /// </summary>
        public List<Sample> InsertAndUpdateSampleXML(string xml)
        {
            return InTransaction(transaction => ReadFields(xml, "Sample").Select(fields =>
            {
                string old;
                if (fields.TryGetValue("IsOldRecord", out old) && old == "1")
                {
                    UpdateFields(fields, "SampleID", transaction);
                    return GetOne(long.Parse(fields["SampleID"]), transaction);
                }
                Sample sample = Build(fields);
                Add(sample, transaction);
                return sample;
            }).ToList(), null);
        }

        /// <summary>
        /// Adds every sample in one transaction: all or none.
        /// </summary>
        public void AddMultiple(List<Sample> samples)
        {
            InTransaction(transaction =>
            {
                foreach (Sample sample in samples)
                    Add(sample, transaction);
                return samples.Count;
            }, null);
        }

        /// <summary>
        /// Each &lt;Sample&gt; sets its InitialMass (empty: none) on the sample of its SampleID.
        /// </summary>
        public void UpdateSampleInitialMassXML(string xml)
        {
            InTransaction(transaction => ReadFields(xml, "Sample").Sum(fields => UpdateFields(fields, "SampleID", transaction)), null);
        }

        /// <summary>
        /// The job's samples take the job's status (Job.StatusID) once it is accepted.
        /// </summary>
        public void UpdateSampleStatusForAcceptedJob(long jobID)
        {
            Execute("UPDATE Sample SET StatusID = (SELECT StatusID FROM Job WHERE JobID = @jobID) WHERE JobID = @jobID", new { jobID });
        }

        public List<Sample> ProcessManySampleXML(string xml, DbTransaction dbTransaction = null)
        {
            return ProcessXML(xml, dbTransaction);
        }
    }
}
