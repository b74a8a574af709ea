using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class JobElementRepository : Repository<JobElement>
    {
        public JobElementRepository(string databaseName) : base(databaseName, "JobElementID")
        {
        }

        public List<JobElement> GetAllFromJobElement()
        {
            return GetAll();
        }

        public JobElement GetJobElementByJobElementID(int jobElementID)
        {
            return GetOne(jobElementID);
        }

        public List<JobElement> GetJobElementByJobID(long jobID)
        {
            return GetManyWhere(new { jobID });
        }

        /// <summary>
        /// orderBy names the column the elements are ordered by; text that names no column is the
        /// search's element ids (SearchStrings[4]), a list "1,3" that filters ElementID. arg2 is the
        /// digest code (DigestCode) and arg9 the signed-off flag (IsSignedOff).
        /// arg5, arg8 name no column of JobElement, so they filter nothing.
        /// </summary>
        public List<JobElement> GetJobElementSearch(long? jobID, int? locationID, int? arg2, string elementSymbol, string elementName, string arg5, string reportedName, int? flags, int? arg8, int? arg9, string orderBy)
        {
            PropertyInfo order = orderBy == null ? null : Column(orderBy);
            List<JobElement> found = Search(new { jobID, locationID, DigestCode = arg2, elementSymbol, elementName, arg5, reportedName, flags, arg8, IsSignedOff = arg9, ElementIDs = order == null ? orderBy : null });
            return order == null ? found : found.OrderBy(e => order.GetValue(e)).ToList();
        }

        /// <summary>
        /// Job ids as "1,2,3"; flags, when given, keeps the elements whose Flags hold all its bits.
        /// </summary>
        public List<JobElement> GetManyJobElementByManyJobID(string jobIDs, int? flags)
        {
            return GetManyByIDString("JobID", jobIDs).Where(e => flags == null || ((e.Flags ?? 0) & flags) == flags).ToList();
        }

        /// <summary>
        /// The elements at the location of the jobs that have a production list priority, in
        /// priority order, then by job and display order.
        /// </summary>
        public List<JobElement> GetPriorityJobElements(int locationID)
        {
            return Query<JobElement>("SELECT e.* FROM JobElement e JOIN Job j ON j.JobID = e.JobID"
                + " WHERE e.LocationID = @locationID AND j.ProductionListPriority IS NOT NULL"
                + " ORDER BY j.ProductionListPriority, e.JobID, e.DisplayOrder", new { locationID });
        }

        public void DeleteJobElementsByJobID(long jobID)
        {
            RemoveWhere(new { jobID });
        }

        public void DeleteJobElementByJobElementIds(string jobElementIds)
        {
            var ids = SplitList(jobElementIds);
            Execute("DELETE FROM " + Table + " WHERE JobElementID IN @ids", new { ids });
        }

        /// <summary>
        /// The document holds the elements that each of its jobs keeps: every stored element of
        /// those jobs that the document does not list is deleted.
        /// </summary>
        public void JobElementDeleteAndSelectJobElementXML(string xml)
        {
            List<JobElement> kept = ReadXML(xml);
            InTransaction(transaction =>
            {
                foreach (var job in kept.GroupBy(e => e.JobID))
                    Execute("DELETE FROM " + Table + " WHERE JobID = @jobID AND JobElementID NOT IN @ids",
                        new { jobID = job.Key, ids = job.Select(e => e.JobElementID).ToArray() }, transaction);
                return 0;
            });
        }

        /// <summary>
        /// Each element of the document that is stored (by JobElementID) is updated; the others
        /// are inserted, a JobElementID of 0 or less getting a new one.
        /// </summary>
        public void JobElementInsertAndUpdateXML(string xml)
        {
            List<JobElement> items = ReadXML(xml);
            InTransaction(transaction =>
            {
                foreach (JobElement item in items)
                {
                    if (item.JobElementID > 0 && GetOne(item.JobElementID, transaction) != null)
                        Save(item, transaction);
                    else
                        Add(item, transaction);
                }
                return 0;
            });
        }
    }
}
