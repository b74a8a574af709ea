/*
 * Exposes create, read, update, delete and search operations for PreFormedHeader records by
 * passing every call to one static PreFormedHeaderRepository, which the static constructor
 * creates. Single-item methods make one repository call. The list methods loop and make one call
 * per element, and this class does no rollback of items already processed if a later call throws.
 * The search methods unpack a WCFSearchParameter by fixed index: flags from SearchObjects, ids
 * from SearchInts and text from SearchStrings. They pass these on in the repository's own argument
 * order, which differs from the index order. Trailing optional slots are read only when the
 * collection is long enough, and missing required slots throw.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using Microsoft.SqlServer.Server;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Controller for prepared sample headers. All instances share one repository, built once by
    /// the static constructor, so every call goes through the same "Oblavan" repository object.
    /// </summary>
    public class PreFormedHeaderDataController : IDALDataController<PreFormedHeader>
    {
        /// <summary>
        /// Shared by every instance and every thread of the process; the static constructor below
        /// assigns it once, before first use.
        /// </summary>
        private static PreFormedHeaderRepository repository;
        static PreFormedHeaderDataController()
        {
            repository = new PreFormedHeaderRepository("Oblavan");
        }

        /// <summary>
        /// Returns whatever the repository lookup yields for the id; no null or existence check is
        /// made here.
        /// </summary>
        public PreFormedHeader GetOne(int iD)
        {
            return repository.GetPreFormedHeaderByPreFormedHeaderID(iD);
        }

        /// <summary>
        /// Obsolete. The string overload below makes one repository call for the whole set, while
        /// this one makes one call per id.
        /// </summary>
        [Obsolete()]
        public List<PreFormedHeader> GetMany(List<int> iD)
        {
            // A null list throws, while an empty list passes through and yields an empty result.
            if (iD == null)
            {
                throw new Exception("You must supply an id for PreFormedHeader.GetMany.");
            }

            var retVal = new List<PreFormedHeader>();
            // Order and duplicates are kept: ids [5, 5, 7] give three lookups and a three-element
            // list.
            foreach (var id in iD)
            {
                retVal.Add(repository.GetPreFormedHeaderByPreFormedHeaderID(id));
            }
            return retVal;
        }

        public List<PreFormedHeader> GetMany(string iDs, System.Data.Common.DbTransaction dbTransaction = null)
        {
            List<PreFormedHeader> retVal = new List<PreFormedHeader>();
            // Null or empty input returns an empty list without touching the repository, unlike
            // the list overload, which throws on null.
            if (string.IsNullOrEmpty(iDs))
            {
                return retVal;
            }
            // The id string goes to the repository unchanged, and dbTransaction, null by default,
            // is handed through with it.
            retVal.AddRange(repository.GetManyPreFormedHeaderByPreFormedHeaderIDs(iDs, dbTransaction));
            return retVal;
        }

        public List<PreFormedHeader> GetAll()
        {
            return repository.GetAllFromPreFormedHeader();
        }

        /// <summary>
        /// Returns the same instance that was passed in, not a reloaded copy, so the caller sees
        /// whatever state Add leaves on it.
        /// </summary>
        public PreFormedHeader InsertOne(PreFormedHeader domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        public List<PreFormedHeader> InsertMany(List<PreFormedHeader> domainObject)
        {
            var retVal = new List<PreFormedHeader>();
            // A null list throws as soon as foreach starts. If Add throws on the third item, the
            // first two Add calls have already run and the exception propagates.
            foreach (var item in domainObject)
            {
                repository.Add(item);
                retVal.Add(item);
            }
            return retVal;
        }

        public void UpdateOne(PreFormedHeader domainObject)
        {
            repository.Save(domainObject);

        }

        public void UpdateMany(List<PreFormedHeader> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Save(item);
            }
        }

        public void DeleteOne(PreFormedHeader domainObject)
        {

            // Only the id is read from the object. A null object throws before the repository is
            // reached.
            repository.Remove(domainObject.PreFormedHeaderID);

        }

        public void DeleteMany(List<PreFormedHeader> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Remove(item.PreFormedHeaderID);
            }
        }

        public List<PreFormedHeader> Search(WCFSearchParameter domainObject)
        {
            // SearchObjects[0] is unboxed to bool?, so a null element is allowed and passes on as
            // null; a boxed value of any other type throws.
            var bHeaderonly = (bool?)domainObject.SearchObjects[0];
            // SearchInts must hold at least 24 elements (indexes 0 to 23), or one of these reads
            // throws.
            var iFuelSupprierid = domainObject.SearchInts[0];
            var iFuelsuppliercontactid = domainObject.SearchInts[1];
            var iLabTechnicianid = domainObject.SearchInts[2];
            var iPortAgentid = domainObject.SearchInts[3];
            var IPartOfVesselid = domainObject.SearchInts[4];
            var iBunkerLocationid = domainObject.SearchInts[5];
            var iLabid = domainObject.SearchInts[6];
            var iPointofconTactid = domainObject.SearchInts[7];
            var iMMTContactid = domainObject.SearchInts[8];
            var iClientid = domainObject.SearchInts[9];
            var iOfficeid = domainObject.SearchInts[10];
            var iClientOfficeid = domainObject.SearchInts[11];
            var iVesselTypeid = domainObject.SearchInts[12];
            var iMaterialTypeid = domainObject.SearchInts[13];
            var iFuelSupplierOfficeid = domainObject.SearchInts[14];
            var iFuelSupplierVesselid = domainObject.SearchInts[15];
            var iHeaderTypeid = domainObject.SearchInts[16];
            var iAnalysisPackageid = domainObject.SearchInts[17];
            var iClientCodeid = domainObject.SearchInts[18];
            var iDeliveryPointid = domainObject.SearchInts[19];
            var iFuelSupplierCodeid = domainObject.SearchInts[20];
            var iLocationid = domainObject.SearchInts[21];
            var iFuelGradeid = domainObject.SearchInts[22];
            var iMMTGradeid = domainObject.SearchInts[23];
            // Index 24 is optional: with exactly 24 ints iLocode stays null, and with 25 it takes
            // the last one.
            int? iLocode = null;
            if (domainObject.SearchInts.Count() > 24)
            {
                iLocode = domainObject.SearchInts[24];
            }

            // SearchStrings needs at least 9 entries; index 9 is optional in the same way as index
            // 24 of SearchInts.
            var sReleasedOnAlert = domainObject.SearchStrings[0];
            var sClientCode = domainObject.SearchStrings[1];
            var sLocation = domainObject.SearchStrings[2];
            var sStandardRevNo = domainObject.SearchStrings[3];
            var sFuelsuppliercontact = domainObject.SearchStrings[4];
            var sFuelsupplierCode = domainObject.SearchStrings[5];
            var sFuelsupplierOffice = domainObject.SearchStrings[6];
            var sFuelsupplierContact = domainObject.SearchStrings[7];
            var sDeliveryPoint = domainObject.SearchStrings[8];
            string sLocode = null;
            if (domainObject.SearchStrings.Count() > 9)
            {
                sLocode = domainObject.SearchStrings[9];
            }

            // Arguments follow the repository's parameter order, not the array order:
            // SearchInts[1] goes second and SearchInts[0] sixth. Id and string slots are combined
            // by position through SearchHelper.StringOp, for example SearchInts[6] with
            // SearchStrings[0]. iHeaderTypeid is narrowed to short? here.
            return repository.GetPreFormedHeaderSearch(bHeaderonly, iFuelsuppliercontactid,
                                                         SearchHelper.StringOp(iLabid, sReleasedOnAlert),
                                                         iLabTechnicianid,
                                                         SearchHelper.StringOp(iPointofconTactid, sClientCode),
                                                         iFuelSupprierid,
                                                         SearchHelper.StringOp(iMMTContactid, sLocation),
                                                         iPortAgentid, IPartOfVesselid,
                                                         SearchHelper.StringOp(iBunkerLocationid, sStandardRevNo),
                                                         iClientOfficeid, iVesselTypeid, iClientid, iOfficeid,
                                                         sFuelsuppliercontact, iMaterialTypeid,
                                                         iFuelSupplierOfficeid, iFuelSupplierVesselid,
                                                         (short?)iHeaderTypeid, iAnalysisPackageid, iClientCodeid,
                                                         iDeliveryPointid,
                                                         SearchHelper.StringOp(iFuelSupplierCodeid, sFuelsupplierCode),
                                                         sFuelsupplierOffice,
                                                         SearchHelper.StringOp(iLocationid, sFuelsupplierContact),
                                                         sDeliveryPoint, iFuelGradeid, iMMTGradeid,
                                                         SearchHelper.StringOp(iLocode, sLocode));
        }

        /// <summary>
        /// Reads only SearchObjects[0] and the first five SearchInts; any further elements are
        /// ignored.
        /// </summary>
        public List<PreFormedHeader> GetMatchingPreformedHeader(WCFSearchParameter domainObject)
        {
            var bHeaderonly = (bool?)domainObject.SearchObjects[0];
            var iFuelSupprierid = domainObject.SearchInts[0];
            var iFuelsuppliercontactid = domainObject.SearchInts[1];
            var iLabTechnicianid = domainObject.SearchInts[2];
            var iPortAgentid = domainObject.SearchInts[3];
            var IPartOfVesselid = domainObject.SearchInts[4];


            return repository.GetMatchingPreformedHeader(bHeaderonly, iFuelSupprierid, iFuelsuppliercontactid, iLabTechnicianid, iPortAgentid, IPartOfVesselid);
        }

        public List<PreFormedHeader> GetMatchingPreformedHeaderForVerifuel(WCFSearchParameter domainObject)
        {
            var bHeaderonly = (bool?)domainObject.SearchObjects[0];
            // SearchObjects[1] is unboxed to plain bool, so unlike index 0 it must be present and
            // non-null, or the cast throws.
            var bOnlyDue = (bool)domainObject.SearchObjects[1];
            var iFuelSupprierid = domainObject.SearchInts[0];
            var iFuelsuppliercontactid = domainObject.SearchInts[1];
            var iPortAgentid = domainObject.SearchInts[2];
            var IPartOfVesselid = domainObject.SearchInts[3];
            var iBunkerLocationid = domainObject.SearchInts[4];
            // A null slot stays null; otherwise the int is narrowed to short?. SearchInts must
            // hold at least seven elements for these reads.
            var iFuelSupplierOfficeid = domainObject.SearchInts[5] == null ? null : (short?)domainObject.SearchInts[5];
            var iFuelSupplierVesselid = domainObject.SearchInts[6] == null ? null : (short?)domainObject.SearchInts[6];
            // Indexes 7 and 8 are optional and read independently: with 8 ints, daysTilOperation
            // is set and daysTilEnd stays null.
            int? daysTilOperation = null;
            if (domainObject.SearchInts.Count() > 7)
            {
                daysTilOperation = domainObject.SearchInts[7];
            }

            int? daysTilEnd = null;
            if (domainObject.SearchInts.Count() > 8)
            {
                daysTilEnd = domainObject.SearchInts[8];
            }
            // bHeaderonly and bOnlyDue are passed after the office id rather than first, matching
            // the repository's parameter order.
            return repository.GetMatchingPreformedHeaderForVerifuel(iFuelSupprierid, iFuelsuppliercontactid, iPortAgentid, IPartOfVesselid, iBunkerLocationid, iFuelSupplierOfficeid, bHeaderonly, bOnlyDue, iFuelSupplierVesselid, daysTilOperation, daysTilEnd);
        }

        /// <summary>
        /// Reads exactly the same slots as GetMatchingPreformedHeaderForVerifuel and differs only
        /// in the repository method it calls, so one parameter object fits either.
        /// </summary>
        public List<PreFormedHeader> GetMatchingPreformedHeaderForMMT(WCFSearchParameter domainObject)
        {
            var bHeaderonly = (bool?)domainObject.SearchObjects[0];
            var bOnlyDue = (bool)domainObject.SearchObjects[1];
            var iFuelSupprierid = domainObject.SearchInts[0];
            var iFuelsuppliercontactid = domainObject.SearchInts[1];
            var iPortAgentid = domainObject.SearchInts[2];
            var IPartOfVesselid = domainObject.SearchInts[3];
            var iBunkerLocationid = domainObject.SearchInts[4];
            var iFuelSupplierOfficeid = domainObject.SearchInts[5] == null ? null : (short?)domainObject.SearchInts[5];
            var iFuelSupplierVesselid = domainObject.SearchInts[6] == null ? null : (short?)domainObject.SearchInts[6];
            int? daysTilOperation = null;
            if (domainObject.SearchInts.Count() > 7)
            {
                daysTilOperation = domainObject.SearchInts[7];
            }

            int? daysTilEnd = null;
            if (domainObject.SearchInts.Count() > 8)
            {
                daysTilEnd = domainObject.SearchInts[8];
            }

            return repository.GetMatchingPreformedHeaderForMMT(iFuelSupprierid, iFuelsuppliercontactid, iPortAgentid, IPartOfVesselid, iBunkerLocationid, iFuelSupplierOfficeid, bHeaderonly, bOnlyDue, iFuelSupplierVesselid, daysTilOperation, daysTilEnd);
        }
    }
}
