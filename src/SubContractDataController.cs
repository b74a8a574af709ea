/*
 * Routes every SubContract read, write, delete, search and batch call to one shared repository.
 * Single-item calls forward directly. List inserts, updates and deletes loop with one repository
 * call per element, while the string overload of GetMany passes its whole ID string in one call.
 * There are two XML batch paths: ProcessManySubContractXML builds the document from objects, and
 * UpdateSubContractsXML forwards one the caller built. Search unpacks positional slots of a
 * WCFSearchParameter, combining several int and string pairs before the repository call. All state
 * is static and shared.
 */
using BraveNor.LIMS.DAL.BusinessEntities;

using BraveNor.LIMS.DAL.DataAccess;



using System;

using System.Collections.Generic;

using System.Globalization;


using System.Data.SqlClient;

using System.Text;



namespace BraveNor.LIMS.DAL.BusinessLogic

{
    public class SubContractDataController : IDALDataBigIntController<SubContract>

    {
        /// <summary>
        /// Created once in the static constructor and shared by all instances and threads; nothing
        /// reassigns it.
        /// </summary>
        private static SubContractRepository repository;



        /// <summary>
        /// Runs once before first use, so the repository exists before any method is called.
        /// </summary>
        static SubContractDataController()

        {

            repository = new SubContractRepository(

                "Oblavan");

        }



        #region CRUDS methods



        // For normal OO, these methods would be ok.

        // For SOA webservices, they need to be overriden so that the correct domain object can be returned.

        public SubContract GetOne(long iD)

        {

            // Return the result from the repository.

            return repository.GetSubContractBySubContractID(iD);

        }



        /// <summary>
        /// Callers get an Obsolete compiler warning. It makes one lookup per ID, keeping input
        /// order and count, duplicates included, and throws only on a null list.
        /// </summary>
        [Obsolete]

        public List<SubContract> GetMany(List<long> iD)

        {

            // Check that we have a correct id input field.

            if (iD == null)

            {

                throw new Exception("You must supply an id for SubContract.GetMany.");

            }

            else

            {

                // Create a new domain object based on the 'id' criteria.

                // Return the result from the repository.

                List<SubContract> newItem = new List<SubContract>();

                foreach (long ID in iD)

                {

                    newItem.Add(repository.GetSubContractBySubContractID(ID));

                }

                return newItem;

            }

        }



        /// <summary>
        /// Unlike the list overload, this sends all IDs to the repository as one string in a single
        /// call. It answers null or empty input with an empty list instead of an exception.
        /// </summary>
        public List<SubContract> GetMany(string iDs)

        {

            // Create a new domain object based on the 'id' criteria.

            // Return the result from the repository.

            List<SubContract> items = new List<SubContract>();

            if (string.IsNullOrEmpty(iDs))

            {

                return items;

            }

            // The repository result is copied into a fresh list, so the caller never holds the
            // collection object the repository returned.
            items.AddRange(repository.GetManySubContractBySubContractIDs(iDs));

            return items;

        }



        public List<SubContract> GetAll()

        {

            // Call the repository method.

            return repository.GetAllFromSubContract();

        }



        /// <summary>
        /// Returns the same instance that was added, so any fields Add sets on it reach the caller.
        /// </summary>
        public SubContract InsertOne(SubContract domainObject)

        {

            // Call the repository method.

            repository.Add(domainObject);

            return domainObject;

        }



        /// <summary>
        /// Returns a new list of the same instances in input order. Each item is added to it after
        /// its Add returns, and earlier Adds stay in place if a later one throws.
        /// </summary>
        public List<SubContract> InsertMany(List<SubContract> domainObject)

        {

            List<SubContract> items = new List<SubContract>();



            foreach (SubContract item in domainObject)

            {

                repository.Add(item);

                items.Add(item);

            }

            return items;

        }



        public void UpdateOne(SubContract domainObject)

        {

            // Call the repository method.

            repository.Save(domainObject);

        }



        public void UpdateMany(List<SubContract> domainObject)

        {

            foreach (SubContract item in domainObject)

            {

                repository.Save(item);

            }

        }



        /// <summary>
        /// Passes the caller's XML through unchanged and returns the repository's list. Here the
        /// caller must build the document, unlike ProcessManySubContractXML, which builds it
        /// itself.
        /// </summary>
        public List<SubContract> UpdateSubContractsXML(string specsXML)

        {

            return repository.UpdateSubContractsXML(specsXML);

        }



        /// <summary>
        /// Only SubContractID is used for the delete.
        /// </summary>
        public void DeleteOne(SubContract domainObject)

        {

            // Call the repository method.

            repository.Remove(domainObject.SubContractID);

        }



        public void DeleteMany(List<SubContract> domainObject)

        {

            foreach (SubContract item in domainObject)

            {

                repository.Remove(item.SubContractID);

            }

        }

        #endregion



        #region SpecificList Methods



        #endregion



        #region Search/Batch Methods



        /// <summary>
        /// Serialises the whole list into one XML document and makes a single repository call. An
        /// empty list still sends the bare root element.
        /// </summary>
        public List<SubContract> ProcessManySubContractXML(List<SubContract> items)

        {

            StringBuilder sbXML = new StringBuilder("<SubContracts>");

            foreach (SubContract item in items)

            {

                sbXML.AppendLine("<SubContract>");

                sbXML.AppendLine("<SubContractID>" + item.SubContractID.ToString() + "</SubContractID>");

                // These text fields go to Global.ReplaceSepciaCharacterXML with no null branch.
                // ActionRequired below is different: it writes an empty element for null or empty
                // text before any escaping.
                sbXML.AppendLine("<SubContractNumber>" + Global.ReplaceSepciaCharacterXML(item.SubContractNumber) + "</SubContractNumber>");

                sbXML.AppendLine("<Type>" + Global.ReplaceSepciaCharacterXML(item.Type) + "</Type>");

                sbXML.AppendLine("<BelongsTo>" + Global.ReplaceSepciaCharacterXML(item.BelongsTo) + "</BelongsTo>");

                // A nullable value that is missing becomes an empty element rather than being
                // omitted, so each SubContract carries the same set of children. A RecordID of 42
                // gives <RecordID>42</RecordID>.
                if (item.RecordID == null)

                {

                    sbXML.AppendLine("<RecordID></RecordID>");

                }

                else

                {

                    sbXML.AppendLine("<RecordID>" + item.RecordID.Value.ToString() + "</RecordID>");

                }

                if (item.SubContractDate == null)

                {

                    sbXML.AppendLine("<SubContractDate></SubContractDate>");

                }

                else

                {

                    // Dates use a 12-hour clock with an AM/PM marker, e.g. 14:05:09 on 3 March
                    // 2021 becomes "2021-03-03 02:05:09 PM". The invariant culture is used, so
                    // the marker text does not depend on the thread culture.
                    sbXML.AppendLine("<SubContractDate>" + item.SubContractDate.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</SubContractDate>");

                }

                sbXML.AppendLine("<Reason>" + Global.ReplaceSepciaCharacterXML(item.Reason) + "</Reason>");

                sbXML.AppendLine("<Info>" + Global.ReplaceSepciaCharacterXML(item.Info) + "</Info>");

                sbXML.AppendLine("<Remark>" + Global.ReplaceSepciaCharacterXML(item.Remark) + "</Remark>");

                if (item.EmailTemplateID == null)

                {

                    sbXML.AppendLine("<EmailTemplateID></EmailTemplateID>");

                }

                else

                {

                    sbXML.AppendLine("<EmailTemplateID>" + item.EmailTemplateID.Value.ToString() + "</EmailTemplateID>");

                }

                sbXML.AppendLine("<SubContractEmail>" + Global.ReplaceSepciaCharacterXML(item.SubContractEmail) + "</SubContractEmail>");

                if (item.Overtime == null)

                {

                    sbXML.AppendLine("<Overtime></Overtime>");

                }

                else

                {

                    // Formatted with the invariant culture, so the text is the same whatever the
                    // thread culture; for a fractional value the decimal separator stays a period.
                    sbXML.AppendLine("<Overtime>" + item.Overtime.Value.ToString(CultureInfo.InvariantCulture) + "</Overtime>");

                }

                if (item.Flags == null)

                {

                    sbXML.AppendLine("<Flags></Flags>");

                }

                else

                {

                    sbXML.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>");

                }

                if (item.DivisionID == null)

                {

                    sbXML.AppendLine("<DivisionID></DivisionID>");

                }

                else

                {

                    sbXML.AppendLine("<DivisionID>" + item.DivisionID.Value.ToString() + "</DivisionID>");

                }

                if (item.LocationID == null)

                {

                    sbXML.AppendLine("<LocationID></LocationID>");

                }

                else

                {

                    sbXML.AppendLine("<LocationID>" + item.LocationID.Value.ToString() + "</LocationID>");

                }

                sbXML.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");

                if (item.CreatedOn == null)

                {

                    sbXML.AppendLine("<CreatedOn></CreatedOn>");

                }

                else

                {

                    // Uses the same 12-hour format as SubContractDate, so 09:30 in the morning
                    // gives a time part of 09:30:00 AM.
                    sbXML.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");

                }

                sbXML.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");

                if (item.LastUpdatedOn == null)

                {

                    sbXML.AppendLine("<LastUpdatedOn></LastUpdatedOn>");

                }

                else

                {

                    sbXML.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");

                }

                sbXML.AppendLine("<Attention>" + Global.ReplaceSepciaCharacterXML(item.Attention) + "</Attention>");

                sbXML.AppendLine("<InstructedBy>" + Global.ReplaceSepciaCharacterXML(item.InstructedBy) + "</InstructedBy>");

                if (string.IsNullOrEmpty(item.ActionRequired))

                {

                    sbXML.AppendLine("<ActionRequired></ActionRequired>");

                }

                else

                {

                    // ActionRequired is escaped like the other text fields.
                    sbXML.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");

                }

                sbXML.AppendLine("</SubContract>");

            }

            sbXML.AppendLine("</SubContracts>");

            return repository.ProcessManySubContractXML(sbXML.ToString());

        }



        /// <summary>
        /// Reads fixed slots, so SearchObjects needs one entry, SearchInts thirteen, SearchStrings
        /// eight, SearchBigInts two and SearchDates three. Indexing past the end throws before the
        /// repository is reached.
        /// </summary>
        public List<SubContract> Search(ServiceObjects.WCFSearchParameter domainObject)

        {

            // The cast succeeds only for null or a boxed bool; any other object in this slot
            // throws InvalidCastException.
            bool? cnf_Cancelled = (bool?)domainObject.SearchObjects[0];

            int? cnf_BelongsTo_Options = domainObject.SearchInts[0];

            int? cnf_LocationID_Options = domainObject.SearchInts[1];

            int? cnf_InstructedBy_Options = domainObject.SearchInts[2];

            int? cnf_Attention_Options = domainObject.SearchInts[3];

            int? cnf_SubcontractNumber_Options = domainObject.SearchInts[4];

            int? cnf_Reason_Options = domainObject.SearchInts[5];

            int? cnf_Type_Options = domainObject.SearchInts[6];

            int? cnf_Type_Operater = domainObject.SearchInts[7];

            int? cnf_BelongsTo_Operater = domainObject.SearchInts[8];

            int? cnf_LocationID_Operater = domainObject.SearchInts[9];

            int? cnf_InstructedBy_Operater = domainObject.SearchInts[10];

            int? cnf_Attention_Operater = domainObject.SearchInts[11];

            int? cnf_SubcontractNumber_Operater = domainObject.SearchInts[12];

            string cnf_SubcontractNumber = domainObject.SearchStrings[0];

            string cnf_BelongsTo = domainObject.SearchStrings[1];

            string cnf_Type = domainObject.SearchStrings[2];

            string cnf_Reason = domainObject.SearchStrings[3];

            string cnf_LocationID = domainObject.SearchStrings[4];

            string cnf_InstructedBy = domainObject.SearchStrings[5];

            string cnf_Attention = domainObject.SearchStrings[6];

            string cnf_SubContractIDs = domainObject.SearchStrings[7];

            long? cnf_BelongsTO_ID = domainObject.SearchBigInts[0];

            long? cnf_userJob = domainObject.SearchBigInts[1];

            DateTime? cnf_startDateAdded = domainObject.SearchDates[0];

            DateTime? cnf_endDateAdded = domainObject.SearchDates[1];

            DateTime? cnf_DateExternalPrinted = domainObject.SearchDates[2];

            // Arguments are positional and must follow the repository's parameter order. Seven of
            // them are built by SearchHelper.StringOp from an int read above and a string, while
            // cnf_Reason, cnf_endDateAdded and cnf_DateExternalPrinted go through as read.
            // cnf_BelongsTo_Options is narrowed to short when it has a value. In the default
            // unchecked context, a value outside the short range wraps, so 40000 arrives as
            // -25536.
            return repository.GetSubContractSearch(cnf_BelongsTO_ID, SearchHelper.StringOp(cnf_InstructedBy_Options, cnf_SubcontractNumber), SearchHelper.StringOp(cnf_Attention_Options, cnf_BelongsTo), SearchHelper.StringOp(cnf_SubcontractNumber_Options, cnf_Type), cnf_userJob, cnf_startDateAdded, cnf_Cancelled, cnf_BelongsTo_Options==null ? null: (short)cnf_BelongsTo_Options, cnf_LocationID_Options, cnf_Reason_Options, cnf_Type_Options, cnf_Reason, SearchHelper.StringOp(cnf_LocationID_Operater, cnf_InstructedBy), SearchHelper.StringOp(cnf_InstructedBy_Operater, cnf_Attention), SearchHelper.StringOp(cnf_Attention_Operater, cnf_LocationID), SearchHelper.StringOp(cnf_SubcontractNumber_Operater, cnf_SubContractIDs), cnf_Type_Operater, cnf_BelongsTo_Operater, cnf_endDateAdded, cnf_DateExternalPrinted);
        }

        #endregion
    }
}
