/*
 * Provides data access for SampleToSpec rows through a static repository shared by all instances,
 * with single and batch CRUD, a search and a lookup by sample ids. The batch processor is
 * different from the looped methods: it serialises the whole list into one XML string and makes a
 * single repository call, optionally inside the caller's DbTransaction. Single-record reads and
 * deletes are keyed on SpecID, and Search maps positional WCFSearchParameter slots onto the
 * repository's filter arguments.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System.Collections.Generic;
using System.Text;
using System.Data.Common;
using System.Globalization;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SampleToSpecDataController : IDALDataController<SampleToSpec>
    {
        /// <summary>
        /// Created once by the static constructor and shared by every instance, so all calls in the
        /// process go through the same repository object.
        /// </summary>
        private static SampleToSpecRepository repository;

        static SampleToSpecDataController()
        {
            repository = new SampleToSpecRepository("Oblavan");
        }

        /// <summary>
        /// Returns one SampleToSpec matching the given ID.
        /// </summary>
        public SampleToSpec GetOne(int iD)
        {
            // The integer passed in is used as a SpecID for the lookup.
            return repository.GetSampleToSpecBySpecID(
                iD);
        }

        /// <summary>
        /// Returns a list of SampleToSpec matching the given IDs.
        /// </summary>
        public List<SampleToSpec> GetMany(List<int> iD)
        {
            // Null is refused with a general Exception. An empty list returns an empty list.
            if (iD == null)
            {
                throw new System.Exception("You must supply an id for SampleToSpec.GetMany.");
            }

            List<SampleToSpec> domainObjects = new List<SampleToSpec>();

            // Makes one SpecID lookup per entry, preserving order and duplicates.
            foreach (int id in iD)
            {
                domainObjects.Add(repository.
                    GetSampleToSpecBySpecID(id));
            }

            return domainObjects;
        }

        /// <summary>
        /// Returns a list of all SampleToSpecs.
        /// </summary>
        public List<SampleToSpec> GetAll()
        {
            return repository.GetAllFromSampleToSpec();
        }

        /// <summary>
        /// Inserts one SampleToSpec.
        /// </summary>
        public SampleToSpec InsertOne(SampleToSpec domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Inserts a batch of SampleToSpec.
        /// </summary>
        public List<SampleToSpec> InsertMany(List<SampleToSpec> domainObject)
        {
            List<SampleToSpec> sampleToSpecs = new List<SampleToSpec>();

            // Each item is added on its own. A throw mid-loop leaves the earlier items added and
            // returns nothing.
            foreach (SampleToSpec sampleToSpec in domainObject)
            {
                repository.Add(sampleToSpec);
                sampleToSpecs.Add(sampleToSpec);
            }

            return sampleToSpecs;
        }

        /// <summary>
        /// Updates one SampleToSpec.
        /// </summary>
        public void UpdateOne(SampleToSpec domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Updates a batch of SampleToSpec.
        /// </summary>
        public void UpdateMany(List<SampleToSpec> domainObject)
        {
            foreach (SampleToSpec sampleToSpec in domainObject)
            {
                repository.Save(sampleToSpec);
            }
        }

        /// <summary>
        /// Deletes one SampleToSpec.
        /// </summary>
        public void DeleteOne(SampleToSpec domainObject)
        {
            // Only SpecID is read from the object, so the row removed is chosen by that key alone.
            repository.Remove(domainObject.SpecID);
        }

        /// <summary>
        /// Deletes a batch of SampleToSpec.
        /// </summary>
        public void DeleteMany(List<SampleToSpec> domainObject)
        {
            foreach (SampleToSpec sampleToSpec in domainObject)
            {
                repository.Remove(sampleToSpec.SpecID);
            }
        }

        /// <summary>
        /// Processes a batch of SampleToSpec mapping (inserts, updates, and/or deletes based on Entity State property).
        /// </summary>
        public List<SampleToSpec> ProcessManySampleToSpecXML(List<SampleToSpec> items, DbTransaction dbTransaction = null)
        {
            // Builds one XML document for the whole batch, so the repository gets a single string
            // and call however many items there are. An empty list still sends the root element
            // with no children.
            StringBuilder xmlSampleToSpecs = new StringBuilder();
            xmlSampleToSpecs.Append("<SampleToSpecs>");
            foreach(SampleToSpec sampleToSpec in items)
            {
                xmlSampleToSpecs.AppendLine("<SampleToSpec>");
                xmlSampleToSpecs.AppendLine("<SpecID>" + sampleToSpec.SpecID.ToString() + "</SpecID>");
                xmlSampleToSpecs.AppendLine("<SampleID>" + sampleToSpec.SampleID.ToString() + "</SampleID>");
                xmlSampleToSpecs.AppendLine("<JobID>" + sampleToSpec.JobID.ToString() + "</JobID>");
                // A null Flags, CreatedOn or LastUpdatedOn, and a null or empty SpecName or
                // ActionRequired, become an empty element rather than a missing one, so each
                // record always carries the same ten child elements in the same order.
                if (!sampleToSpec.Flags.HasValue)
                {
                    xmlSampleToSpecs.AppendLine("<Flags></Flags>");
                }
                else
                {
                    xmlSampleToSpecs.AppendLine("<Flags>" + sampleToSpec.Flags.Value.ToString() + "</Flags>");
                }
                if (!sampleToSpec.CreatedOn.HasValue)
                {
                    xmlSampleToSpecs.AppendLine("<CreatedOn></CreatedOn>");
                }
                else
                {
                    // Uses invariant culture with a 12-hour clock plus an AM/PM designator, so the
                    // output does not depend on the server's regional settings. For example, a
                    // time of 14:05:09 is written as 02:05:09 PM after the date part.
                    xmlSampleToSpecs.AppendLine("<CreatedOn>" + sampleToSpec.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                }
                // Text fields go through Global.ReplaceSepciaCharacterXML before being embedded.
                // CreatedBy and LastUpdatedBy are passed without the empty check used for SpecName
                // and ActionRequired.
                xmlSampleToSpecs.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(sampleToSpec.CreatedBy) + "</CreatedBy>");
                if (!sampleToSpec.LastUpdatedOn.HasValue)
                {
                    xmlSampleToSpecs.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                }
                else
                {
                    xmlSampleToSpecs.AppendLine("<LastUpdatedOn>" + sampleToSpec.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }
                xmlSampleToSpecs.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(sampleToSpec.LastUpdatedBy) + "</LastUpdatedBy>");
                if (string.IsNullOrEmpty(sampleToSpec.SpecName))
                {
                    xmlSampleToSpecs.AppendLine("<SpecName></SpecName>");
                }
                else
                {
                    xmlSampleToSpecs.AppendLine("<SpecName>" + Global.ReplaceSepciaCharacterXML(sampleToSpec.SpecName) + "</SpecName>");
                }
                if (string.IsNullOrEmpty(sampleToSpec.ActionRequired))
                {
                    xmlSampleToSpecs.AppendLine("<ActionRequired></ActionRequired>");
                }
                else
                {
                    xmlSampleToSpecs.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(sampleToSpec.ActionRequired) + "</ActionRequired>");
                }
                xmlSampleToSpecs.AppendLine("</SampleToSpec>");
            }
            xmlSampleToSpecs.AppendLine("</SampleToSpecs>");

            // dbTransaction defaults to null and is passed on unchanged, so a caller can run this
            // batch inside its own transaction.
            return repository.ProcessManySampleToSpecXML(xmlSampleToSpecs.ToString(), dbTransaction);
        }

        /// <summary>
        /// Returns a list of SampleToSpec matching the given search parameters.
        /// </summary>
        public List<SampleToSpec> Search(WCFSearchParameter domainObject)
        {
            // Needs at least 4 SearchInts, 1 SearchStrings and 2 SearchBigInts. SampleID and JobID
            // come from the 64-bit slots.
            int? sampleToSpecID = domainObject.SearchInts[0];
            int? docid = domainObject.SearchInts[1];
            int? filetypeid = domainObject.SearchInts[2];
            int? flags = domainObject.SearchInts[3];
            string createdby = domainObject.SearchStrings[0];
            long? sampleID = domainObject.SearchBigInts[0];
            long? jobID = domainObject.SearchBigInts[1];

            // All filters are passed as plain values with no operator pairing, in the repository's
            // parameter order, which places sampleID and jobID before docid.
            return repository.GetSampleToSpecSearch(
                sampleToSpecID, 
                sampleID, 
                jobID, 
                docid, 
                filetypeid, 
                flags, 
                createdby);
        }

        /// <summary>
        /// Returns a list of SampleToSpec that match the given sample ids.
        /// </summary>
        public List<SampleToSpec> GetSampleToSpecsBySampleIDs(string sampleIds, DbTransaction dbTransaction = null)
        {
            // The id string is forwarded unchanged; its format is neither checked nor built here.
            return repository.GetSampleToSpecsBySampleIDs(sampleIds, dbTransaction);
        }

    }
}
