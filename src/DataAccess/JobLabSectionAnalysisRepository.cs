using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// Progress of each lab section of a job: the job's tests whose scheme belongs to the
    /// section's suite lab section, and how many of them are finished.
    /// </summary>
    public class JobLabSectionAnalysisRepository : Repository
    {
        public JobLabSectionAnalysisRepository(string databaseName) : base(databaseName)
        {
        }

        public List<JobLabSectionAnalysis> GetManyJobLabSectionAnalysisByManyJobID(List<long> jobIds)
        {
            return Query<JobLabSectionAnalysis>(
                "SELECT j.JobID, j.LabSectionID, l.LabSectionName, COUNT(t.JobID) AS TotalTests, COUNT(t.DateFinished) AS FinishedTests"
                + " FROM JobLabSection j LEFT JOIN LabSection l ON l.LabSectionID = j.LabSectionID"
                + " LEFT JOIN Scheme s ON s.LabSectionID = j.SuiteLabSectionID"
                + " LEFT JOIN Test t ON t.JobID = j.JobID AND t.SuiteID = s.SchemeID"
                + " WHERE j.JobID IN @jobIds GROUP BY j.JobLabSectionID ORDER BY j.JobID, j.LabSectionID",
                new { jobIds = jobIds ?? new List<long>() });
        }
    }
}
