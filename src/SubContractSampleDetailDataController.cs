/*
 * Routes every SubContractSampleDetail read, write, delete, search and batch call to one shared
 * repository. Single-item calls forward directly, and the list variants loop with one repository
 * call per element, in input order. GetManyByIDs instead passes an XML ID string and the name of a
 * SubContractSampleDetailGetMany member in one call. The batch method serialises the whole list
 * into one XML string for a single repository call. Search unpacks positional slots of a
 * WCFSearchParameter.
 */
using BraveNor.LIMS.DAL.BusinessEntities;

using BraveNor.LIMS.DAL.DataAccess;



using System;

using System.Collections.Generic;


using System.Data.SqlClient;

using System.Text;
using System.Globalization;



namespace BraveNor.LIMS.DAL.BusinessLogic

{
    public class SubContractSampleDetailDataController : IDALDataBigIntController<SubContractSampleDetail>

    {
        /// <summary>
        /// Created once in the static constructor and shared by all instances and threads; nothing
        /// reassigns it.
        /// </summary>
        private static SubContractSampleDetailRepository repository;



        /// <summary>
        /// Runs once before first use, so the repository exists before any method is called.
        /// </summary>
        static SubContractSampleDetailDataController()

        {

            repository = new SubContractSampleDetailRepository(

                "Oblavan");

        }



        #region CRUDS methods



        // For normal OO, these methods would be ok.

        // For SOA webservices, they need to be overriden so that the correct domain object can be returned.

        public SubContractSampleDetail GetOne(long iD)

        {

            // Return the result from the repository.

            return repository.GetSubContractSampleDetailBySubContractSampleDetailID(iD);

        }



        /// <summary>
        /// Makes one lookup per ID, keeping input order and count, duplicates included. Only a null
        /// list is rejected; an empty one returns an empty list without a repository call.
        /// </summary>
        public List<SubContractSampleDetail> GetMany(List<long> iD)

        {

            // Check that we have a correct id input field.

            if (iD == null)

            {

                throw new Exception("You must supply an id for SubContractSampleDetail.GetMany.");

            }

            else

            {

                // Create a new domain object based on the 'id' criteria.

                // Return the result from the repository.

                List<SubContractSampleDetail> newItem = new List<SubContractSampleDetail>();

                foreach (long ID in iD)

                {

                    newItem.Add(repository.GetSubContractSampleDetailBySubContractSampleDetailID(ID));

                }

                return newItem;

            }

        }



        public List<SubContractSampleDetail> GetAll()

        {

            // Call the repository method.

            return repository.GetAllFromSubContractSampleDetail();

        }



        /// <summary>
        /// The enum value reaches the repository as its member name via ToString, so renaming a
        /// member changes the string sent. A value with no named member is sent as its number.
        /// </summary>
        public List<SubContractSampleDetail> GetManyByIDs(string strXMLIDs, SubContractSampleDetailGetMany FieldName)

        {

            // Check that we have a correct id input field.

            if (string.IsNullOrEmpty(strXMLIDs))

            {

                // Null or empty input throws before the repository is called.
                throw new Exception("You must supply an XML containing job ids for JobToProduct.GetManyByIDS.");

            }

            return repository.GetManySubContractSampleDetailByIDs(strXMLIDs, FieldName.ToString());

        }



        /// <summary>
        /// Returns the instance it was given, so any fields Add sets on it are visible to the
        /// caller.
        /// </summary>
        public SubContractSampleDetail InsertOne(SubContractSampleDetail domainObject)

        {

            // Call the repository method.

            repository.Add(domainObject);

            return domainObject;

        }



        /// <summary>
        /// Returns a new list of the same instances in input order. An item is added after its Add
        /// returns, and earlier Adds remain if a later one throws.
        /// </summary>
        public List<SubContractSampleDetail> InsertMany(List<SubContractSampleDetail> domainObject)

        {

            List<SubContractSampleDetail> items = new List<SubContractSampleDetail>();



            foreach (SubContractSampleDetail item in domainObject)

            {

                repository.Add(item);

                items.Add(item);

            }

            return items;

        }



        public void UpdateOne(SubContractSampleDetail domainObject)

        {

            // Call the repository method.

            repository.Save(domainObject);

        }



        public void UpdateMany(List<SubContractSampleDetail> domainObject)

        {

            foreach (SubContractSampleDetail item in domainObject)

            {

                repository.Save(item);

            }

        }



        /// <summary>
        /// Only SubContractSampleDetailID is used for the delete.
        /// </summary>
        public void DeleteOne(SubContractSampleDetail domainObject)

        {

            // Call the repository method.

            repository.Remove(domainObject.SubContractSampleDetailID);

        }



        public void DeleteMany(List<SubContractSampleDetail> domainObject)

        {

            foreach (SubContractSampleDetail item in domainObject)

            {

                repository.Remove(item.SubContractSampleDetailID);

            }

        }

        #endregion



        #region SpecificList Methods



        #endregion



        #region Search/Batch Methods



        /// <summary>
        /// Builds one XML document for the whole list and makes a single repository call. An empty
        /// list still sends the bare root element, and the returned list goes straight back to the
        /// caller.
        /// </summary>
        public List<SubContractSampleDetail> ProcessManySubContractSampleDetailXML(List<SubContractSampleDetail> items)

        {

            StringBuilder sbXML = new StringBuilder("<SubContractSampleDetails>");

            foreach (SubContractSampleDetail item in items)

            {

                sbXML.AppendLine("<SubContractSampleDetail>");

                // The ID is written with plain ToString and no null branch, unlike the nullable
                // fields that follow.
                sbXML.AppendLine("<SubContractSampleDetailID>" + item.SubContractSampleDetailID.ToString() + "</SubContractSampleDetailID>");

                // Each missing nullable value becomes an empty element, so every detail carries
                // the same children. A SubContractID of 12 gives
                // <SubContractID>12</SubContractID>.
                if (item.SubContractID == null)

                {

                    sbXML.AppendLine("<SubContractID></SubContractID>");

                }

                else

                {

                    sbXML.AppendLine("<SubContractID>" + item.SubContractID.Value.ToString() + "</SubContractID>");

                }

                if (item.SourceSampleID == null)

                {

                    sbXML.AppendLine("<SourceSampleID></SourceSampleID>");

                }

                else

                {

                    sbXML.AppendLine("<SourceSampleID>" + item.SourceSampleID.Value.ToString() + "</SourceSampleID>");

                }

                if (item.SubContractSampleID == null)

                {

                    sbXML.AppendLine("<SubContractSampleID></SubContractSampleID>");

                }

                else

                {

                    sbXML.AppendLine("<SubContractSampleID>" + item.SubContractSampleID.Value.ToString() + "</SubContractSampleID>");

                }

                if (item.SampleContainerID == null)

                {

                    sbXML.AppendLine("<SampleContainerID></SampleContainerID>");

                }

                else

                {

                    sbXML.AppendLine("<SampleContainerID>" + item.SampleContainerID.Value.ToString() + "</SampleContainerID>");

                }

                if (item.Flags == null)

                {

                    sbXML.AppendLine("<Flags></Flags>");

                }

                else

                {

                    sbXML.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>");

                }

                // CreatedBy and LastUpdatedBy go through the escaping helper with no null branch,
                // unlike ActionRequired.
                sbXML.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");

                if (item.CreatedOn == null)

                {

                    sbXML.AppendLine("<CreatedOn></CreatedOn>");

                }

                else

                {

                    // 12-hour format with AM/PM, e.g. 14:05:09 on 3 March 2021 becomes "2021-03-03
                    // 02:05:09 PM"; the marker text comes from the invariant culture.
                    sbXML.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");

                }

                sbXML.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");

                if (item.LastUpdatedOn == null)

                {

                    sbXML.AppendLine("<LastUpdatedOn></LastUpdatedOn>");

                }

                else

                {

                    // Uses the same 12-hour format and invariant culture as CreatedOn.
                    sbXML.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");

                }

                if (string.IsNullOrEmpty(item.ActionRequired))

                {

                    sbXML.AppendLine("<ActionRequired></ActionRequired>");

                }

                else

                {

                    // ActionRequired is escaped in the same way as CreatedBy and LastUpdatedBy.
                    sbXML.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");

                }

                sbXML.AppendLine("</SubContractSampleDetail>");

            }

            sbXML.AppendLine("</SubContractSampleDetails>");

            return repository.ProcessManySubContractSampleDetailXML(sbXML.ToString());

        }



        /// <summary>
        /// Reads fixed slots, so SearchInts needs at least two entries, SearchStrings one and
        /// SearchBigInts four. Indexing past the end throws before the repository is reached.
        /// </summary>
        public List<SubContractSampleDetail> Search(ServiceObjects.WCFSearchParameter domainObject)

        {

            int? cnf_logstatus_Operater = domainObject.SearchInts[0];

            int? cnf_custSampleIDs_Operater = domainObject.SearchInts[1];

            string cnf_custSampleIDs = domainObject.SearchStrings[0];

            long? cnf_job_ID = domainObject.SearchBigInts[0];

            long? cnf_custSite_ID = domainObject.SearchBigInts[1];

            long? cnf_sampleType_ID = domainObject.SearchBigInts[2];

            long? cnf_analysisSuite_ID = domainObject.SearchBigInts[3];

            // All seven values pass as read, with no StringOp combining, in the order the
            // repository's parameter list expects.
            return repository.GetSubContractSampleDetailSearch(cnf_job_ID, cnf_custSite_ID, cnf_sampleType_ID, cnf_analysisSuite_ID, cnf_logstatus_Operater, cnf_custSampleIDs_Operater, cnf_custSampleIDs);
        }

        #endregion
    }
}
