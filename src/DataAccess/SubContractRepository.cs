/*
 * Reads SubContract rows through Repository<SubContract> base methods, fetches many by an ID
 * string and hands XML to ProcessXML; two public methods make the same ProcessXML call, and the
 * ID-string lookup names the SubContractID column itself as well as passing it to the constructor.
 */
using System.Collections.Generic;
using System;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SubContractRepository : Repository<SubContract>
    {
        public SubContractRepository(string databaseName) : base(databaseName, "SubContractID")
        {
        }

        public List<SubContract> GetAllFromSubContract()
        {
            return GetAll();
        }

        public SubContract GetSubContractBySubContractID(long subContractID)
        {
            return GetOne(subContractID);
        }

        /// <summary>
        /// cnf_BelongsTO_ID, cnf_userJob, cnf_startDateAdded, cnf_Cancelled, cnf_BelongsTo_Options, cnf_LocationID_Options, cnf_Reason_Options, cnf_Type_Options, cnf_LocationID, cnf_SubContractIDs, cnf_Type_Operater, cnf_BelongsTo_Operater, cnf_endDateAdded, cnf_DateExternalPrinted name no column of SubContract, so they filter nothing.
        /// </summary>
        public List<SubContract> GetSubContractSearch(long? cnf_BelongsTO_ID, string subContractNumber, string belongsTo, string type, long? cnf_userJob, DateTime? cnf_startDateAdded, bool? cnf_Cancelled, short? cnf_BelongsTo_Options, int? cnf_LocationID_Options, int? cnf_Reason_Options, int? cnf_Type_Options, string reason, string instructedBy, string attention, string cnf_LocationID, string cnf_SubContractIDs, int? cnf_Type_Operater, int? cnf_BelongsTo_Operater, DateTime? cnf_endDateAdded, DateTime? cnf_DateExternalPrinted)
        {
            // Six values are missing from the summary's list: subContractNumber, belongsTo, type,
            // reason, instructedBy and attention; all twenty travel under their parameter names,
            // the mixed-case cnf_ ones included.
            return Search(new { cnf_BelongsTO_ID, subContractNumber, belongsTo, type, cnf_userJob, cnf_startDateAdded, cnf_Cancelled, cnf_BelongsTo_Options, cnf_LocationID_Options, cnf_Reason_Options, cnf_Type_Options, reason, instructedBy, attention, cnf_LocationID, cnf_SubContractIDs, cnf_Type_Operater, cnf_BelongsTo_Operater, cnf_endDateAdded, cnf_DateExternalPrinted });
        }

        public List<SubContract> ProcessManySubContractXML(string xml)
        {
            // Makes the same call as UpdateSubContractsXML; the two differ only in name.
            return ProcessXML(xml);
        }

        /// <summary>
        /// Ids as one comma-separated string, "1,2,3".
        /// </summary>
        public IEnumerable<SubContract> GetManySubContractBySubContractIDs(string subContractIDs)
        {
            // Returns IEnumerable rather than List; the string is passed to GetManyByIDString with
            // no parsing or checks made here.
            return GetManyByIDString("SubContractID", subContractIDs);
        }

        public List<SubContract> UpdateSubContractsXML(string xml)
        {
            // Identical to ProcessManySubContractXML: the XML goes to ProcessXML and its list
            // comes back unchanged.
            return ProcessXML(xml);
        }
    }
}
