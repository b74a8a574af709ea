/*
 * Reads and writes Standard records, and the base class gets two key columns, StandardID and
 * LocationID, so Remove takes both. Beyond the forwarding helpers, it finds the standards that a
 * job's results use with a subquery on Result. It can also match names with spaces ignored, by
 * parsing the XML value list itself and comparing with SQL REPLACE.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class StandardRepository : Repository<Standard>
    {
        /// <summary>
        /// StandardID and LocationID are both passed as key columns, so one StandardID may have
        /// several rows, one for each location.
        /// </summary>
        public StandardRepository(string databaseName) : base(databaseName, "StandardID", "LocationID")
        {
        }

        public List<Standard> GetAllFromStandard()
        {
            return GetAll();
        }

        public List<Standard> GetLocationsByStandardIDs(List<string> standardIDs)
        {
            // Only StandardID is matched, so a standard stored at several locations comes back
            // once for each location.
            return GetManyIn("StandardID", standardIDs);
        }

        /// <summary>
        /// active, activeOp, allowOpenOp, certifiedValueOp, schemeIDOp, standardCertifiedValueDate, uncertainty name no column of Standard, so they filter nothing.
        /// </summary>
        public List<Standard> GetStandardSearch(bool? active, int? activeOp, string createdBy, int? allowOpenOp, int? certifiedValueOp, string lastUpdatedBy, int? createdByOp, int? createdOnOp, int? schemeIDOp, string shortName, int? lastUpdatedOnOp, int? locationIDOp, string standardName, string shortNameValue, string standardCertifiedValueDate, string standardID, string standardNameValue, string uncertainty)
        {
            // shortNameValue and standardNameValue win over shortName and standardName. For
            // example, shortName "A" with shortNameValue null sends ShortName "A", but
            // shortNameValue "B" sends "B".
            return Search(new { active, activeOp, createdBy, allowOpenOp, certifiedValueOp, lastUpdatedBy, createdByOp, createdOnOp, schemeIDOp, ShortName = shortNameValue ?? shortName, lastUpdatedOnOp, locationIDOp, StandardName = standardNameValue ?? standardName, standardCertifiedValueDate, standardID, uncertainty });
        }

        public void Remove(object standardID, object locationID)
        {
            // The dictionary names both key columns outright, so the removal is limited to the one
            // StandardID and LocationID pair.
            RemoveWhere(new Dictionary<string, object> { { "StandardID", standardID }, { "LocationID", locationID } });
        }

        public Standard GetStandardByID(int standardID)
        {
            return GetOne(standardID);
        }

        /// <summary>
        /// The standards that the job's results use.
        /// </summary>
        public List<Standard> GetStandardByJobID(long jobID)
        {
            // The subquery may list a StandardID many times, but the IN test still returns each
            // standard row once.
            return Query<Standard>("SELECT * FROM " + Table + " WHERE [StandardID] IN (SELECT [StandardID] FROM [Result] WHERE [JobID] = @jobID)", new { jobID });
        }

        public List<Standard> GetStandardByJobIDAndDigestCode(long jobID, string digestCode)
        {
            // Adding the digest code to the subquery means only that digest's results count toward
            // the match.
            return Query<Standard>("SELECT * FROM " + Table + " WHERE [StandardID] IN (SELECT [StandardID] FROM [Result] WHERE [JobID] = @jobID AND [DigestCode] = @digestCode)", new { jobID, digestCode });
        }

        /// <summary>
        /// Standards whose field holds one of the XML list's values. The field
        /// "StandardNameWithoutSpace", or ignoreSpace, compares StandardName with all spaces
        /// removed on both sides.
        /// </summary>
        public List<Standard> GetManyStandardsByStandardField(string xmlFields, string field, bool ignoreSpace)
        {
            // The pseudo field name is swapped for the real column before the branch below, and
            // this forces the space-stripping path.
            if (field == "StandardNameWithoutSpace")
            {
                field = "StandardName";
                ignoreSpace = true;
            }
            if (!ignoreSpace)
                return GetManyByField(xmlFields, field);
            // Each child of the root element gives one value with all spaces removed. For example,
            // <r><v>Std 01</v></r> yields "Std01". The root element's own name is not checked.
            var values = XDocument.Parse(xmlFields).Root.Elements().Select(e => e.Value.Replace(" ", "")).ToArray();
            // The column name cannot be a parameter, so it is placed in the SQL through Quote.
            // REPLACE strips spaces from the stored side as well, which lets "Std 01" in the table
            // match "Std01".
            return Query<Standard>("SELECT * FROM " + Table + " WHERE REPLACE(" + Quote(field) + ", ' ', '') IN @values", new { values });
        }

        public List<Standard> ProcessManyStandardSettingXML(string xml)
        {
            // The XML batch goes to ProcessXML unchanged.
            return ProcessXML(xml);
        }
    }
}
