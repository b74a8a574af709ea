/*
 * Builds the production list query for a location by hand with Dapper. A local helper adds a SQL
 * condition and its parameter only for the filters that were given, and it splits comma-separated
 * strings into arrays for IN clauses. The conditions are joined with AND, the sort column is
 * resolved through the base's Column and Quote, and the query runs through the base's Query
 * method. The short overload forwards to the full method, and the by-field lookup forwards to
 * GetManyByField.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dapper;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class ProductionListRepository : Repository<ProductionList>
    {
        /// <summary>
        /// JobID is the key name given to the base, and it is also the column used as the final
        /// sort key below.
        /// </summary>
        public ProductionListRepository(string databaseName) : base(databaseName, "JobID")
        {
        }

        public List<ProductionList> GetProductionList(int locationID, short? divisionID)
        {
            // Passes a null jobName and leaves every other filter at its default, so only the
            // location and, when given, the division narrow the list.
            return GetProductionList(locationID, divisionID, null);
        }

        /// <summary>
        /// The production list of the location. Each filter given narrows it: the division;
        /// jobName and clientSampleNo as parts of the text; clientIDs, productionIDs, gradeIDs,
        /// jobStatus and jobTypeIds as comma-separated lists; labSection equal; the target date
        /// range when isTargetDate is set, and the received date range. sortBy names the column to
        /// order by (a name that is no column orders by job).
        /// </summary>
        public List<ProductionList> GetProductionList(int locationID, short? divisionID, string jobName, string clientIDs = null, string productionIDs = null, string gradeIDs = null, string jobStatus = null, string labSection = null, bool isTargetDate = false, DateTime? targetDateFrom = null, DateTime? targetDateTo = null, string clientSampleNo = null, DateTime? jobReceivedDateFrom = null, DateTime? jobReceivedDateTo = null, string sortBy = null, string jobTypeIds = null)
        {
            var conditions = new List<string>();
            var parameters = new DynamicParameters();
            Action<string, string, object> add = (condition, name, value) =>
            {
                // Null values and empty strings add nothing. A string of spaces is not empty, so
                // it still adds its condition.
                if (value == null || (value is string && (string)value == ""))
                    return;
                conditions.Add(condition);
                // When the value is a string and the condition uses IN, the value is split on
                // commas and each part is trimmed. For example, "3, 7" becomes the array
                // ["3","7"], which Dapper expands into a parameter list; the parts stay strings.
                // Every other value, including a string for an = or LIKE condition, goes in as
                // given.
                parameters.Add(name, value is string && condition.Contains(" IN ") ? ((string)value).Split(',').Select(v => v.Trim()).ToArray() : value);
            };
            // locationID is a non-nullable int, so this condition is always added, and that keeps
            // the WHERE clause from ever being empty.
            add("LocationID = @locationID", "locationID", locationID);
            add("DivisionID = @divisionID", "divisionID", divisionID);
            // The text goes in as a parameter and is joined to the % wildcards in SQL, so "AB"
            // matches any JobName that contains AB.
            add("JobName LIKE '%' || @jobName || '%'", "jobName", jobName);
            // ClientID IN: "5,9" becomes ["5","9"] through the split in the helper.
            add("ClientID IN @clientIDs", "clientIDs", clientIDs);
            add("ProductionID IN @productionIDs", "productionIDs", productionIDs);
            add("GradeID IN @gradeIDs", "gradeIDs", gradeIDs);
            add("JobStatus IN @jobStatus", "jobStatus", jobStatus);
            add("LabSection = @labSection", "labSection", labSection);
            add("JobTypeID IN @jobTypeIds", "jobTypeIds", jobTypeIds);
            add("ClientSampleNo LIKE '%' || @clientSampleNo || '%'", "clientSampleNo", clientSampleNo);
            // The target date bounds apply only when isTargetDate is set; otherwise any dates
            // given here are ignored. Each bound is added on its own, so a from date alone gives
            // an open-ended range.
            if (isTargetDate)
            {
                add("TargetDate >= @targetDateFrom", "targetDateFrom", targetDateFrom);
                add("TargetDate <= @targetDateTo", "targetDateTo", targetDateTo);
            }
            // The received date bounds apply whenever they are given, with no flag, and both ends
            // are inclusive.
            add("JobReceivedDate >= @jobReceivedDateFrom", "jobReceivedDateFrom", jobReceivedDateFrom);
            add("JobReceivedDate <= @jobReceivedDateTo", "jobReceivedDateTo", jobReceivedDateTo);
            // The sortBy text never goes into the SQL itself; only the Name of the column that
            // Column resolves it to is quoted in. A null sortBy is looked up as an empty name.
            string order = Column(sortBy ?? "") == null ? "JobID" : Quote(Column(sortBy).Name);
            // JobID is always appended as the last sort key, so rows with equal sort values come
            // out in job order.
            return Query<ProductionList>("SELECT * FROM ProductionList WHERE " + string.Join(" AND ", conditions) + " ORDER BY " + order + ", JobID", parameters);
        }

        public List<ProductionList> GetManyProductionListByJobIDs(string xmlIDs, string fieldName)
        {
            // Looks up by whatever fieldName the caller gives, not by a fixed JobID field.
            return GetManyByField(xmlIDs, fieldName);
        }
    }
}
