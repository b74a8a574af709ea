/*
 * Reads DryCalSampleResult records keyed on a long DryCalSampleResultID, searches them, and hands
 * XML to the base ProcessXML. Before calling Search, the search method renames several parameters
 * to the column and operator names that Search matches on.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class DryCalSampleResultRepository : Repository<DryCalSampleResult>
    {
        public DryCalSampleResultRepository(string databaseName) : base(databaseName, "DryCalSampleResultID")
        {
        }

        public List<DryCalSampleResult> GetAllFromDryCalSampleResult()
        {
            return GetAll();
        }

        public DryCalSampleResult GetDryCalSampleResultByDryCalSampleResultID(long dryCalSampleResultID)
        {
            return GetOne(dryCalSampleResultID);
        }

        /// <summary>
        /// rowID names no column of DryCalSampleResult, so it filters nothing.
        /// The LocationID and ResultID operators filter nothing: the controller passes no value of
        /// their own.
        /// </summary>
        public List<DryCalSampleResult> GetDryCalSampleResultSearch(long? dryCalSampleResultID, int? externalSystemID, string createdBy, string iGN, string instrumentID, int? flags, string lastUpdatedBy, int? locationIDIntOp, int? locationIDStringOp, int? resultIDIntOp, string rowID, DateTime? createdOnDate, string samBOMB, DateTime? lastUpdatedOnDate, int? samCALIntOp, int? samCVintOP, string samCAL, string samCV, string samSample)
        {
            // When both location operators are given, the int one wins. locationIDIntOp 2 with
            // locationIDStringOp 5 passes LocationIDOp 2, and with the int one null it passes 5.
            // createdOnDate and lastUpdatedOnDate go in as CreatedOn and LastUpdatedOn.
            // samCALIntOp and samCVintOP become samCALOp and samCVOp, alongside the samCAL and
            // samCV values.
            return Search(new { dryCalSampleResultID, externalSystemID, createdBy, iGN, instrumentID, flags, lastUpdatedBy, LocationIDOp = locationIDIntOp ?? locationIDStringOp, ResultIDOp = resultIDIntOp, rowID, CreatedOn = createdOnDate, samBOMB, LastUpdatedOn = lastUpdatedOnDate, samCALOp = samCALIntOp, samCVOp = samCVintOP, samCAL, samCV, samSample });
        }

        public List<DryCalSampleResult> ProcessManyDryCalSampleResultsXMLString(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
