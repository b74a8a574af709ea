/*
 * Exposes create, read, update, delete and search operations for SampleMill records by forwarding
 * each call to one static SampleMillRepository, built once for the "Oblavan" source. Single-item
 * and list methods call the repository once per item, in list order. InsertManyXML and
 * UpdateManyXML instead serialize the whole list into one <JOB> XML string and hand it over in a
 * single call. Search unpacks positional slots of a WCFSearchParameter into typed filters.
 * Instances hold no state of their own, so every instance works through the same repository field.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// SampleMill data controller logic.
    /// </summary>
    public class SampleMillDataController : IDALDataController<SampleMill>
    {
        #region Private Variables
        /// <summary>
        /// Shared by every instance and every method here, and assigned only in the static
        /// constructor, so it is set before any instance method can run.
        /// </summary>
        private static SampleMillRepository repository;
        #endregion
        #region Constructors

        /// <summary>
        /// Runs once per AppDomain before first use, so every instance talks to the same "Oblavan"
        /// repository.
        /// </summary>
        static SampleMillDataController()
        {
            repository = new SampleMillRepository("Oblavan");
        }
        #endregion
        #region GetQueries
        /// <summary>
        /// GetSampleMill by id
        /// </summary>
        /// <param name="iD">id of SampleMill to retrieve (SampleMillID)</param>
        /// <returns>SampleMill</returns>
        public SampleMill GetOne(int iD)
        {
            // Passes the id straight to the repository; whatever the lookup yields for an id with
            // no row is handed back unchanged.
            return repository.GetSampleMillBySampleMillID(iD);
        }

        /// <summary>
        /// Get many SampleMill
        /// </summary>
        /// <param name="iD">id of SampleMill to retrieve (SampleMillID)</param>
        public List<SampleMill> GetMany(List<int> iD)
        {
            // Only a null list is rejected, and with a plain Exception; an empty list gives an
            // empty result without touching the repository.
            if (iD == null)
                throw new Exception("You must supply an id for SampleMill.GetMany.");
            List<SampleMill> returnList = new List<SampleMill>();
            // One repository lookup per id, in list order, so the result lines up with the input:
            // ids {7, 3, 7} give three entries, the first and third from separate lookups of 7.
            foreach (int id in iD)
            {
                returnList.Add(repository.GetSampleMillBySampleMillID(id));
            }
            return returnList;
        }

        /// <summary>
        /// Get all for SampleMill.
        /// </summary>        
        public List<SampleMill> GetAll()
        {
            return repository.GetAllFromSampleMill();
        }

        /// <summary>
        /// Insert for SampleMill.
        /// </summary>        
        public SampleMill InsertOne(SampleMill domainObject)
        {
            // The instance that was passed in is returned after Add, so any change Add makes to it
            // is visible to the caller through the same reference.
            repository.Add(domainObject);
            return domainObject;
        }


        /// <summary>
        /// Get SampleMill by Job id
        /// </summary>
        /// <param name="jobID">id of the parent Job</param>
        /// <returns>List of SampleMill</returns>
        public List<SampleMill> GetSampleMillByJobID(long jobID)
        {
            // The long job id is forwarded unchanged, and no Search slot or XML is involved.
            return repository.GetSampleMillByJobID(jobID);
        }


        /// <summary>
        /// Insert many for SampleMill.
        /// </summary>
        /// <param name="domainObject">List of SampleMill to insert</param>
        public List<SampleMill> InsertMany(List<SampleMill> domainObject)
        {
            List<SampleMill> returnList = new List<SampleMill>();
            // Items are added one at a time; if Add throws partway, the items before it have
            // already gone to the repository and no list is returned.
            foreach (SampleMill t in domainObject)
            {
                repository.Add(t);
                returnList.Add(t);
            }
            return returnList;
        }

        public void InsertManyXML(List<SampleMill> domainObject)
        {
            // The root start tag is the builder's initial text, so the first <SampleMill> line
            // follows it directly. An empty list still sends a document holding only <JOB></JOB>,
            // and a null list throws at the foreach.
            StringBuilder sb = new StringBuilder("<JOB>");
            foreach (SampleMill t in domainObject)
            {
                sb.AppendLine("<SampleMill>");
                sb.AppendLine("<MillID>" + t.MillID.ToString() + "</MillID>");
                sb.AppendLine("<SampleID>" + t.SampleID.ToString() + "</SampleID>");
                // A nullable DateTime's ToString gives an empty string when it has no value, so
                // this test picks the empty element for a missing date, and GetValueOrDefault is
                // reached only when a value is present.
                if (t.LastUpdatedOn.ToString() != "")
                {
                    // "hh" plus "tt" is a 12-hour clock with an AM/PM designator, for example
                    // 2024-03-05 02:07:09 PM. The designator text follows the invariant culture.
                    sb.AppendLine("<LastUpdatedOn>" + t.LastUpdatedOn.GetValueOrDefault().ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }
                else
                {
                    sb.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                }

                // Null, empty and whitespace-only names all become an empty element; any other
                // text goes through Global.ReplaceSepciaCharacterXML before it is placed between
                // the tags.
                if (string.IsNullOrWhiteSpace(t.LastUpdatedBy))
                {
                    sb.AppendLine("<LastUpdatedBy></LastUpdatedBy>");
                }
                else
                {
                    sb.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(t.LastUpdatedBy.ToString()) + "</LastUpdatedBy>");
                }
                if (t.CreatedOn.ToString() != "")
                {
                    sb.AppendLine("<CreatedOn>" + t.CreatedOn.GetValueOrDefault().ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                }
                else
                {
                    sb.AppendLine("<CreatedOn></CreatedOn>");
                }

                if (string.IsNullOrWhiteSpace(t.CreatedBy))
                {
                    sb.AppendLine("<CreatedBy></CreatedBy>");
                }
                else
                {
                    sb.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(t.CreatedBy.ToString()) + "</CreatedBy>");
                }
                sb.AppendLine("</SampleMill>");
            }
            sb.AppendLine("</JOB>");

            // The whole batch reaches the repository in one call as a single string, instead of
            // one Add per item as in InsertMany.
            repository.InsertResultXML(sb.ToString());
        }

        public void UpdateManyXML(List<SampleMill> domainObject)
        {
            StringBuilder sb = new StringBuilder("<JOB>");
            foreach (SampleMill t in domainObject)
            {
                sb.AppendLine("<SampleMill>");
                // This leading SampleMillID element is the only difference from the body
                // InsertManyXML writes; every other element and format matches it.
                sb.AppendLine("<SampleMillID>" + t.SampleMillID.ToString() + "</SampleMillID>");
                sb.AppendLine("<MillID>" + t.MillID.ToString() + "</MillID>");
                sb.AppendLine("<SampleID>" + t.SampleID.ToString() + "</SampleID>");
                if (t.LastUpdatedOn.ToString() != "")
                {
                    sb.AppendLine("<LastUpdatedOn>" + t.LastUpdatedOn.GetValueOrDefault().ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }
                else
                {
                    sb.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                }

                if (string.IsNullOrWhiteSpace(t.LastUpdatedBy))
                {
                    sb.AppendLine("<LastUpdatedBy></LastUpdatedBy>");
                }
                else
                {
                    sb.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(t.LastUpdatedBy.ToString()) + "</LastUpdatedBy>");
                }
                if (t.CreatedOn.ToString() != "")
                {
                    sb.AppendLine("<CreatedOn>" + t.CreatedOn.GetValueOrDefault().ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                }
                else
                {
                    sb.AppendLine("<CreatedOn></CreatedOn>");
                }

                if (string.IsNullOrWhiteSpace(t.CreatedBy))
                {
                    sb.AppendLine("<CreatedBy></CreatedBy>");
                }
                else
                {
                    sb.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(t.CreatedBy.ToString()) + "</CreatedBy>");
                }
                sb.AppendLine("</SampleMill>");
            }
            sb.AppendLine("</JOB>");

            // One call carries all items, unlike UpdateMany, which calls Save once per item.
            repository.UpdateResultXML(sb.ToString());
        }

        public void UpdateOne(SampleMill domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Update SampleMill by instance.
        /// </summary>
        /// <param name="domainObject">SampleMill to update</param>
        public void UpdateMany(List<SampleMill> domainObject)
        {
            foreach (SampleMill d in domainObject)
            {
                repository.Save(d);
            }
        }


        /// <summary>
        /// Delete SampleMill by instance.
        /// </summary>
        /// <param name="domainObject">SampleMill to delete</param>
        public void DeleteOne(SampleMill domainObject)
        {
            // Only SampleMillID is read from the object, so its other fields play no part in the
            // delete.
            repository.Remove(domainObject.SampleMillID);
        }

        /// <summary>
        /// Delete SampleMill by list of SampleMill
        /// </summary>
        /// <param name="domainObject">SampleMill to delete</param>
        public void DeleteMany(List<SampleMill> domainObject)
        {
            foreach (SampleMill d in domainObject)
            {
                repository.Remove(d.SampleMillID);
            }
        }

        public List<SampleMill> Search(WCFSearchParameter domainObject)
        {
            // Slots are positional. SearchBigInts needs at least one entry, SearchInts at least
            // three and SearchStrings at least one, or an IndexOutOfRangeException is thrown; a
            // null array throws NullReferenceException.
            long? sampleMillID_INT = domainObject.SearchBigInts[0];
            int? millID_INT = domainObject.SearchInts[0];
            int? sampleID_INT = domainObject.SearchInts[1];
            int? jobID_INT = domainObject.SearchInts[2];
            // The creator text is passed as it is, with no SearchHelper.StringOp operator applied
            // to it.
            string createdBy_VARCHAR = domainObject.SearchStrings[0];
            return repository.GetSampleMillSearch
                (
                sampleMillID_INT,
                millID_INT,
                sampleID_INT,
                jobID_INT,
                createdBy_VARCHAR
                );
        }
        #endregion
    }
}
