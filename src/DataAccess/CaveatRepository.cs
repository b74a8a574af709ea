using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class CaveatRepository : Repository<Caveat>
    {
        public CaveatRepository(string databaseName) : base(databaseName, "CaveatID")
        {
        }

        public List<Caveat> GetAllFromCaveat()
        {
            return GetAll();
        }

        public Caveat GetCaveatByCaveatID(int caveatID)
        {
            return GetOne(caveatID);
        }

        public List<Caveat> GetCaveatsByCaveatIDs(string caveatIDs)
        {
            return GetManyByIDString("CaveatID", caveatIDs);
        }

        public List<Caveat> ProcessManyCaveatXML(string xml)
        {
            return ProcessXML(xml);
        }

        /// <summary>
        /// The caveats linked to the reporting templates (ids "1,2,3") through ObjectToCaveat
        /// records that belong to "ReportingTemplate".
        /// </summary>
        public List<Caveat> GetCaveatsByReportingTemplateIDs(string reportingTemplateIDs)
        {
            var ids = SplitList(reportingTemplateIDs);
            return Query<Caveat>("SELECT * FROM " + Table + " WHERE " + Quote("CaveatID") + " IN (SELECT " + Quote("CaveatID")
                + " FROM " + Quote("ObjectToCaveat") + " WHERE " + Quote("BelongsTo") + " = @belongsTo AND " + Quote("RecordID") + " IN @ids)",
                new { belongsTo = "ReportingTemplate", ids });
        }

        /// <summary>
        /// caveatIDOp applies to caveatID, activeOp to nothing (no active value comes). The other
        /// operators, caveatCodeSearchTerm1/2, sysadmin and caveatDescriptionOp name no column,
        /// so they filter nothing.
        /// </summary>
        public List<Caveat> GetCaveatSearch(int? caveatIDOp, string caveatCode, string caveatCodeSearchTerm1, short? caveatID, int? activeOp, string caveatCodeSearchTerm2, string caveatDescriptionOp, bool? sysadmin, short? divisionIDOp, int? locationIDOp, int? caveatTypeOp, int? caveatSubTypeOp, string caveatDescription, string caveatText)
        {
            return Search(new { caveatIDOp, caveatCode, caveatCodeSearchTerm1, caveatID, activeOp, caveatCodeSearchTerm2, caveatDescriptionOp, sysadmin, divisionIDOp, locationIDOp, caveatTypeOp, caveatSubTypeOp, caveatDescription, caveatText });
        }
    }
}
