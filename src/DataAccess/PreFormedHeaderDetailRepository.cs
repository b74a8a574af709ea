/*
 * Reads PreFormedHeaderDetail records by key, by one parent header or by several; it also searches
 * and bulk-processes them. Everything goes through the generic Repository base keyed by
 * "PreFormedHeaderDetailID". Each method is one pass-through; the two parent reads differ in
 * taking an int or a string of ids.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class PreFormedHeaderDetailRepository : Repository<PreFormedHeaderDetail>
    {
        public PreFormedHeaderDetailRepository(string databaseName) : base(databaseName, "PreFormedHeaderDetailID")
        {
        }

        public List<PreFormedHeaderDetail> GetAllFromPreFormedHeaderDetail()
        {
            return GetAll();
        }

        public PreFormedHeaderDetail GetPreFormedHeaderDetailByPreFormedHeaderDetailID(int preFormedHeaderDetailID)
        {
            return GetOne(preFormedHeaderDetailID);
        }

        public List<PreFormedHeaderDetail> GetPreFormedHeaderDetailByPreFormedHeaderID(int preFormedHeaderID)
        {
            return GetManyWhere(new { preFormedHeaderID });
        }

        public List<PreFormedHeaderDetail> GetPreFormedHeaderDetailByPreFormedHeaderIDs(string preFormedHeaderIDs)
        {
            // The parent ids arrive as one string and go to the base with the column text
            // "PreFormedHeaderID". This method neither checks nor splits the string, so its format
            // is whatever GetManyByIDString expects.
            return GetManyByIDString("PreFormedHeaderID", preFormedHeaderIDs);
        }

        /// <summary>
        /// iFuelsuppliercontactid, iLabTechnicianid, sFuelsuppliercontact, iPortAgentid, sFuelsupplierCode, iPartOfVesselid, sFuelsupplierOffice, iFuelSupprierid, iMMTGradeid, sSamplingDetailsFirstLine name no column of PreFormedHeaderDetail, so they filter nothing.
        /// </summary>
        public List<PreFormedHeaderDetail> GetPreFormedHeaderDetailSearch(int? iFuelsuppliercontactid, int? iLabTechnicianid, string sFuelsuppliercontact, int? iPortAgentid, string sFuelsupplierCode, int? iPartOfVesselid, DateTime? lastUpdatedOn, string sFuelsupplierOffice, string lastUpdatedBy, int? iFuelSupprierid, string standardRevNo, int? preFormedHeaderDetailTypeID, int? iMMTGradeid, string sSamplingDetailsFirstLine)
        {
            // lastUpdatedOn, lastUpdatedBy, standardRevNo and preFormedHeaderDetailTypeID are the
            // members outside the list above. lastUpdatedOn is a single DateTime with no from/to
            // pair.
            return Search(new { iFuelsuppliercontactid, iLabTechnicianid, sFuelsuppliercontact, iPortAgentid, sFuelsupplierCode, iPartOfVesselid, lastUpdatedOn, sFuelsupplierOffice, lastUpdatedBy, iFuelSupprierid, standardRevNo, preFormedHeaderDetailTypeID, iMMTGradeid, sSamplingDetailsFirstLine });
        }

        public List<PreFormedHeaderDetail> ProcessManyPreFormedHeaderDetailXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
