/*
 * Wraps the generic Repository base for asset client contact to report rows, keyed on
 * AssetClientContactToReportID, with all rows, lookup by key, a positional-argument search and an
 * XML batch.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class AssetClientContactToReportRepository : Repository<AssetClientContactToReport>
    {
        public AssetClientContactToReportRepository(string databaseName) : base(databaseName, "AssetClientContactToReportID")
        {
        }

        public List<AssetClientContactToReport> GetAllFromAssetClientContactToReport()
        {
            return GetAll();
        }

        public AssetClientContactToReport GetAssetClientContactToReportByAssetClientContactToReportID(int assetClientContactToReportID)
        {
            return GetOne(assetClientContactToReportID);
        }

        /// <summary>
        /// arg0, arg1, arg2, arg3, arg4, arg6, arg7, arg8 name no column of AssetClientContactToReport, so they filter nothing.
        /// </summary>
        public List<AssetClientContactToReport> GetAssetClientContactToReportSearch(int? arg0, string arg1, string arg2, int? arg3, int? arg4, bool? active, int? arg6, int? arg7, string arg8)
        {
            // The properties keep the arg names, so Search receives arg0 to arg8 and active under
            // those names; only active has a descriptive name.
            return Search(new { arg0, arg1, arg2, arg3, arg4, active, arg6, arg7, arg8 });
        }

        public List<AssetClientContactToReport> ProcessManyAssetClientContactToReportXML(string xml)
        {
            // Returns whatever list the base produces from the XML.
            return ProcessXML(xml);
        }
    }
}
