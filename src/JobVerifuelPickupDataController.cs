/*
 * Gives the same repository-forwarding data access for JobVerifuelPickup records, keyed by Int64
 * JobID, with one static repository shared by all instances. The per-item list methods loop and
 * call the repository once for each item. The XML batch method sends a whole list as one document
 * in a single call, and Search unpacks a positional parameter object into the repository's search
 * arguments.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;

using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;

using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class JobVerifuelPickupDataController : IDALDataBigIntController<JobVerifuelPickup>
    {
        /// <summary>
        /// Built once by the static constructor before the class is first used, and shared by every
        /// instance.
        /// </summary>
        static JobVerifuelPickupRepository repository;
        static JobVerifuelPickupDataController()
        {
            repository = new JobVerifuelPickupRepository("Oblavan");
        }

        public JobVerifuelPickup GetOne(System.Int64 iD)
        {
            return repository.GetJobVerifuelPickupByJobID(iD);
        }

        /// <summary>
        /// This is the only multi-ID lookup here, and it is not marked obsolete. A null list
        /// throws, an empty list returns an empty list, and each ID, duplicates included, costs one
        /// repository call in list order.
        /// </summary>
        public List<JobVerifuelPickup> GetMany(List<System.Int64> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for JobVerifuelPickup.GetMany.");
            }

            List<JobVerifuelPickup> jobVerifuelPickup = new List<JobVerifuelPickup>();
            foreach (System.Int64 obj in iD)
            {
                jobVerifuelPickup.Add(repository.GetJobVerifuelPickupByJobID(obj));
            }
            return jobVerifuelPickup;
        }

        public List<JobVerifuelPickup> GetAll()
        {
            return repository.GetAllFromJobVerifuelPickup();
        }

        public JobVerifuelPickup InsertOne(JobVerifuelPickup domainObject)
        {
            repository.Add(domainObject);

            return domainObject;
        }

        /// <summary>
        /// Adds one at a time and returns the same references in input order; a throw partway
        /// leaves the earlier items already added.
        /// </summary>
        public List<JobVerifuelPickup> InsertMany(List<JobVerifuelPickup> domainObject)
        {
            List<JobVerifuelPickup> jobVerifuelPickup = new List<JobVerifuelPickup>();
            foreach (JobVerifuelPickup obj in domainObject)
            {
                repository.Add(obj);
                jobVerifuelPickup.Add(obj);
            }

            return jobVerifuelPickup;
        }

        public void UpdateOne(JobVerifuelPickup domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// One Save per item in list order; a failure partway leaves the earlier items already
        /// saved.
        /// </summary>
        public void UpdateMany(List<JobVerifuelPickup> domainObject)
        {
            foreach (JobVerifuelPickup obj in domainObject)
            {
                repository.Save(obj);
            }
        }

        /// <summary>
        /// Only JobID is read from the object for removal.
        /// </summary>
        public void DeleteOne(JobVerifuelPickup domainObject)
        {
            repository.Remove(domainObject.JobID);
        }

        public void DeleteMany(List<JobVerifuelPickup> domainObject)
        {
            foreach (JobVerifuelPickup obj in domainObject)
            {
                repository.Remove(obj.JobID);
            }
        }

        /// <summary>
        /// Builds one XML document by the same rules as the job batch: a fixed child order, empty
        /// elements for null values, text through Global.ReplaceSepciaCharacterXML, and no line
        /// break after the root tag. The whole string goes to the repository in one call, even for
        /// an empty list.
        /// </summary>
        public List<JobVerifuelPickup> ProcessManyJobVerifuelPickupXML(List<JobVerifuelPickup> items)
        {
            StringBuilder xmlBuild = new StringBuilder("<JobVerifuelPickups>");
            foreach (JobVerifuelPickup item in items)
            {
                xmlBuild.AppendLine("<JobVerifuelPickup>");

                xmlBuild.AppendLine("<JobID>" + item.JobID.ToString() + "</JobID>");
                xmlBuild.AppendLine("<CompanyName>" + Global.ReplaceSepciaCharacterXML(item.CompanyName) + "</CompanyName>");
                xmlBuild.AppendLine("<ContactPerson>" + Global.ReplaceSepciaCharacterXML(item.ContactPerson) + "</ContactPerson>");
                xmlBuild.AppendLine("<EmailAddress>" + Global.ReplaceSepciaCharacterXML(item.EmailAddress) + "</EmailAddress>");
                xmlBuild.AppendLine("<PhoneNumber>" + Global.ReplaceSepciaCharacterXML(item.PhoneNumber) + "</PhoneNumber>");
                xmlBuild.AppendLine("<PickupAddress>" + Global.ReplaceSepciaCharacterXML(item.PickupAddress) + "</PickupAddress>");
                // Flags is written with the parameterless ToString, without a culture argument.
                if (item.Flags == null) { xmlBuild.AppendLine("<Flags></Flags>"); } else { xmlBuild.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>"); }
                // Same invariant-culture 12-hour date format as the job XML.
                if (item.CreatedOn == null) { xmlBuild.AppendLine("<CreatedOn></CreatedOn>"); } else { xmlBuild.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>"); }
                xmlBuild.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                if (item.LastUpdatedOn == null) { xmlBuild.AppendLine("<LastUpdatedOn></LastUpdatedOn>"); } else { xmlBuild.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>"); }
                xmlBuild.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                // ActionRequired is the only text field checked here for null or empty; both give
                // an empty element.
                if (string.IsNullOrEmpty(item.ActionRequired))
                { xmlBuild.AppendLine("<ActionRequired></ActionRequired>"); }
                else
                { xmlBuild.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>"); }
                xmlBuild.AppendLine("</JobVerifuelPickup>");
            }
            xmlBuild.AppendLine("</JobVerifuelPickups>");
            return repository.ProcessManyJobVerifuelPickupXML(xmlBuild.ToString());
        }


        /// <summary>
        /// The slots are positional with no length checks: SearchInts needs at least 5 entries,
        /// SearchStrings 3 and SearchBigInts 1, or indexing throws.
        /// </summary>
        public List<JobVerifuelPickup> Search(WCFSearchParameter domainObject)
        {
            // Flags is slot 0 but flagSearchID is slot 3, after the contact person's mode in slot
            // 2.
            int? flags = domainObject.SearchInts[0];
            int? companyNameSearchID = domainObject.SearchInts[1];
            int? contactPersonSearchID = domainObject.SearchInts[2];
            int? flagSearchID = domainObject.SearchInts[3];
            // fleetSearchID has no matching fleet value in this parameter set and is passed on
            // alone.
            int? fleetSearchID = domainObject.SearchInts[4];
            string companyName = domainObject.SearchStrings[0];
            string contactPerson = domainObject.SearchStrings[1];
            string pickupAddress = domainObject.SearchStrings[2];
            long? jobID = domainObject.SearchBigInts[0];
            // Only company name and contact person are combined with their mode IDs by
            // SearchHelper.StringOp, while pickupAddress goes in raw and jobID may be null.
            return repository.GetJobVerifuelPickupSearch(jobID, SearchHelper.StringOp(companyNameSearchID, companyName),
                        SearchHelper.StringOp(contactPersonSearchID, contactPerson), flags, flagSearchID, fleetSearchID, pickupAddress);
        }

    }
}
