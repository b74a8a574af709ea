/*
 * Reads pre-formed headers through the generic Repository base: all rows, one by key, a string of
 * ids, and filtered searches whose filters go to Search as anonymous objects. The Verifuel and MMT
 * lookups both forward the same arguments to GetMatchingDue. GetMatchingDue runs Search on the
 * party ids and then, in memory, keeps only the headers that are due by the given day counts. The
 * class keeps no state of its own; each call goes to the base with the database name given at
 * construction. An optional DbTransaction lets the id-string lookup run inside a caller's
 * transaction.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class PreFormedHeaderRepository : Repository<PreFormedHeader>
    {
        /// <summary>
        /// Passes the database name and PreFormedHeaderID, the key name the base uses for this
        /// entity.
        /// </summary>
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
        /// sReleasedOnAlert, sClientCode, sLocation, sStandardRevNo, iClientOfficeid, iVesselTypeid, iClientid, iOfficeid, sFuelsuppliercontact, iMaterialTypeid, iHeaderTypeid, iAnalysisPackageid, iClientCodeid, iDeliveryPointid, sFuelsupplierCode, sFuelsupplierOffice, sFuelsupplierContact, sDeliveryPoint, iFuelGradeid, iMMTGradeid, sLocode name no column of PreFormedHeader, so they filter nothing.
        /// </summary>
        public List<PreFormedHeader> GetPreFormedHeaderSearch(bool? headerOnly, int? fuelSupplierContactID, string sReleasedOnAlert, int? labTechnicianID, string sClientCode, int? iFuelSupprierid, string sLocation, int? portAgentID, int? partOfVesselID, string sStandardRevNo, int? iClientOfficeid, int? iVesselTypeid, int? iClientid, int? iOfficeid, string sFuelsuppliercontact, int? iMaterialTypeid, int? fuelSupplierOfficeID, int? fuelSupplierVesselID, short? iHeaderTypeid, int? iAnalysisPackageid, int? iClientCodeid, int? iDeliveryPointid, string sFuelsupplierCode, string sFuelsupplierOffice, string sFuelsupplierContact, string sDeliveryPoint, int? iFuelGradeid, int? iMMTGradeid, string sLocode)
        {
            // iFuelSupprierid goes in under the property name FuelSupplierID; every other argument
            // keeps its parameter name as the property name.
            return Search(new { headerOnly, fuelSupplierContactID, sReleasedOnAlert, labTechnicianID, sClientCode, FuelSupplierID = iFuelSupprierid, sLocation, portAgentID, partOfVesselID, sStandardRevNo, iClientOfficeid, iVesselTypeid, iClientid, iOfficeid, sFuelsuppliercontact, iMaterialTypeid, fuelSupplierOfficeID, fuelSupplierVesselID, iHeaderTypeid, iAnalysisPackageid, iClientCodeid, iDeliveryPointid, sFuelsupplierCode, sFuelsupplierOffice, sFuelsupplierContact, sDeliveryPoint, iFuelGradeid, iMMTGradeid, sLocode });
        }

        public IEnumerable<PreFormedHeader> GetManyPreFormedHeaderByPreFormedHeaderIDs(string preFormedHeaderIDs, DbTransaction dbTransaction = null)
        {
            // The id string goes on unchanged and is matched against PreFormedHeaderID;
            // dbTransaction defaults to null when the caller gives none.
            return GetManyByIDString("PreFormedHeaderID", preFormedHeaderIDs, dbTransaction);
        }

        /// <summary>
        /// Headers whose parties equal the given ids; a null id or flag matches any header.
        /// </summary>
        public List<PreFormedHeader> GetMatchingPreformedHeader(bool? headerOnly, int? fuelSupplierID, int? fuelSupplierContactID, int? labTechnicianID, int? portAgentID, int? partOfVesselID)
        {
            // Here fuelSupplierID is passed under its own name, whereas the search above passes
            // iFuelSupprierid under the name FuelSupplierID.
            return Search(new { headerOnly, fuelSupplierID, fuelSupplierContactID, labTechnicianID, portAgentID, partOfVesselID });
        }

        /// <summary>
        /// Same body as GetMatchingPreformedHeaderForMMT: both pass every argument in the same
        /// order to GetMatchingDue, so a change there affects both.
        /// </summary>
        public List<PreFormedHeader> GetMatchingPreformedHeaderForVerifuel(int? fuelSupplierID, int? fuelSupplierContactID, int? portAgentID, int? partOfVesselID, int? bunkerLocationID, short? fuelSupplierOfficeID, bool? headerOnly, bool onlyDue, short? fuelSupplierVesselID, int? daysTilOperation, int? daysTilEnd)
        {
            return GetMatchingDue(fuelSupplierID, fuelSupplierContactID, portAgentID, partOfVesselID, bunkerLocationID, fuelSupplierOfficeID, headerOnly, onlyDue, fuelSupplierVesselID, daysTilOperation, daysTilEnd);
        }

        public List<PreFormedHeader> GetMatchingPreformedHeaderForMMT(int? fuelSupplierID, int? fuelSupplierContactID, int? portAgentID, int? partOfVesselID, int? bunkerLocationID, short? fuelSupplierOfficeID, bool? headerOnly, bool onlyDue, short? fuelSupplierVesselID, int? daysTilOperation, int? daysTilEnd)
        {
            return GetMatchingDue(fuelSupplierID, fuelSupplierContactID, portAgentID, partOfVesselID, bunkerLocationID, fuelSupplierOfficeID, headerOnly, onlyDue, fuelSupplierVesselID, daysTilOperation, daysTilEnd);
        }

        /// <summary>
        /// Headers whose parties equal the given ids (a null id matches any). With onlyDue, only
        /// headers whose OperationDate falls within daysTilOperation days from now (by now when
        /// null) and, when daysTilEnd is given, whose EndDate falls within that many days.
        /// </summary>
        private List<PreFormedHeader> GetMatchingDue(int? fuelSupplierID, int? fuelSupplierContactID, int? portAgentID, int? partOfVesselID, int? bunkerLocationID, short? fuelSupplierOfficeID, bool? headerOnly, bool onlyDue, short? fuelSupplierVesselID, int? daysTilOperation, int? daysTilEnd)
        {
            // Computed once per call. A daysTilOperation of 3 at noon gives noon three days later,
            // null gives the current time, and a negative count moves the bound into the past.
            DateTime operationBy = DateTime.Now.AddDays(daysTilOperation ?? 0);
            // Search narrows by the eight ids and flags first, and the due filter then runs in
            // memory on the list it returns; onlyDue false keeps every row. Only an upper bound is
            // checked, so a header whose OperationDate is already past still passes. daysTilEnd is
            // read only when it is not null, and its bound is taken from DateTime.Now again for
            // each row, unlike operationBy. For example, onlyDue with daysTilOperation 3 and
            // daysTilEnd null keeps rows whose OperationDate is up to three days ahead, whatever
            // their EndDate.
            return Search(new { fuelSupplierID, fuelSupplierContactID, portAgentID, partOfVesselID, bunkerLocationID, fuelSupplierOfficeID, headerOnly, fuelSupplierVesselID })
                .Where(h => !onlyDue || (h.OperationDate <= operationBy && (daysTilEnd == null || h.EndDate <= DateTime.Now.AddDays(daysTilEnd.Value))))
                .ToList();
        }
    }
}
