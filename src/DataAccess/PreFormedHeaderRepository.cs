using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class PreFormedHeaderRepository : Repository<PreFormedHeader>
    {
        public PreFormedHeaderRepository(string databaseName) : base(databaseName, "PreFormedHeaderID")
        {
        }

        public List<PreFormedHeader> GetAllFromPreFormedHeader()
        {
            return GetAll();
        }

        public PreFormedHeader GetPreFormedHeaderByPreFormedHeaderID(int preFormedHeaderID)
        {
            return GetOne(preFormedHeaderID);
        }

        /// <summary>
        /// bHeaderonly, iFuelsuppliercontactid, sReleasedOnAlert, iLabTechnicianid, sClientCode, iFuelSupprierid, sLocation, iPortAgentid, iPartOfVesselid, sStandardRevNo, iClientOfficeid, iVesselTypeid, iClientid, iOfficeid, sFuelsuppliercontact, iMaterialTypeid, iFuelSupplierOfficeid, iFuelSupplierVesselid, iHeaderTypeid, iAnalysisPackageid, iClientCodeid, iDeliveryPointid, sFuelsupplierCode, sFuelsupplierOffice, sFuelsupplierContact, sDeliveryPoint, iFuelGradeid, iMMTGradeid, sLocode name no column of PreFormedHeader, so they filter nothing.
        /// </summary>
        public List<PreFormedHeader> GetPreFormedHeaderSearch(bool? bHeaderonly, int? iFuelsuppliercontactid, string sReleasedOnAlert, int? iLabTechnicianid, string sClientCode, int? iFuelSupprierid, string sLocation, int? iPortAgentid, int? iPartOfVesselid, string sStandardRevNo, int? iClientOfficeid, int? iVesselTypeid, int? iClientid, int? iOfficeid, string sFuelsuppliercontact, int? iMaterialTypeid, int? iFuelSupplierOfficeid, int? iFuelSupplierVesselid, short? iHeaderTypeid, int? iAnalysisPackageid, int? iClientCodeid, int? iDeliveryPointid, string sFuelsupplierCode, string sFuelsupplierOffice, string sFuelsupplierContact, string sDeliveryPoint, int? iFuelGradeid, int? iMMTGradeid, string sLocode)
        {
            return Search(new { bHeaderonly, iFuelsuppliercontactid, sReleasedOnAlert, iLabTechnicianid, sClientCode, iFuelSupprierid, sLocation, iPortAgentid, iPartOfVesselid, sStandardRevNo, iClientOfficeid, iVesselTypeid, iClientid, iOfficeid, sFuelsuppliercontact, iMaterialTypeid, iFuelSupplierOfficeid, iFuelSupplierVesselid, iHeaderTypeid, iAnalysisPackageid, iClientCodeid, iDeliveryPointid, sFuelsupplierCode, sFuelsupplierOffice, sFuelsupplierContact, sDeliveryPoint, iFuelGradeid, iMMTGradeid, sLocode });
        }
    }
}
