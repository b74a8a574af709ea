using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Text;
using System.Globalization;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <seealso cref="BraveNor.LIMS.DAL.BusinessLogic.IDALDataBigIntController{BraveNor.LIMS.DAL.BusinessEntities.SampleMMT}" />
    public class SampleMMTDataController : IDALDataBigIntController<SampleMMT>
    {
        /// <summary>
        /// A single repository is shared by all instances and is created once in the static
        /// constructor.
        /// </summary>
        private static SampleMMTRepository repository;

        /// <summary>
        /// Initializes the <see cref="SampleMMTDataController"/> class.
        /// </summary>
        static SampleMMTDataController()
        {
            // The connection name is passed to the repository as it stands.
            repository = new SampleMMTRepository("Oblavan");
        }

        /// <summary>
        /// Gets the SampleMMT object based on  the SampleID.
        /// </summary>
        /// <param name="iD">The LongID.</param>
        /// <returns></returns>
        public SampleMMT GetOne(long iD)
        {
            return repository.GetSampleMMTBySampleID(iD);
        }

        /// <summary>
        /// Gets list of SampleMMT objects based on supplied comma seperated list of SampleID.
        /// </summary>
        /// <param name="iD"></param>
        /// <returns></returns>
        [Obsolete]
        public List<SampleMMT> GetMany(List<long> iD)
        {
            // A null list throws, and an empty list returns an empty result. Each id is looked up
            // separately, and the results keep the input order.
            if (iD == null) { throw new Exception("You must supply an id for SampleMMT.GetMany."); }

            List<SampleMMT> retvalues = new List<SampleMMT>();

            foreach (long ID in iD)
            {
                retvalues.Add(repository.GetSampleMMTBySampleID(ID));
            }

            return retvalues;
        }

        /// <summary>
        /// Gets many samples by comma separated list of sampe ids.
        /// </summary>
        /// <param name="iDs">The comma serpated IDs.</param>
        /// <returns></returns>
        public List<SampleMMT> GetMany(string iDs)
        {
            List<SampleMMT> retvalues = new List<SampleMMT>();

            // A null or empty string returns an empty list without a repository call.
            if (string.IsNullOrEmpty(iDs)) { return retvalues; }

            // The repository results are copied into a new list, so the caller gets a list
            // separate from the one the repository returned.
            retvalues.AddRange(repository.GetManySampleMMTBySampleIDs(iDs));

            return retvalues;
        }

        /// <summary>
        /// Gets many samples by job identifier.
        /// </summary>
        /// <param name="jobID">The job identifier.</param>
        /// <returns></returns>
        public List<SampleMMT> GetManyByJobID(long jobID)
        {
            return repository.GetManySampleMMTsByJobID(jobID);
        }

        /// <summary>
        /// Gets all SampleMMT objects.
        /// </summary>
        /// <returns></returns>
        public List<SampleMMT> GetAll()
        {
            return repository.GetAllFromSampleMMT();
        }

        /// <summary>
        /// Inserts a new Sample_mmtr.
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public SampleMMT InsertOne(SampleMMT domainObject)
        {
            // Passing null as the transaction lets the repository run the insert outside any
            // caller transaction.
            repository.Add(domainObject, null);
            return domainObject;
        }

        /// <summary>
        /// Insert multiple SampleMMT items.
        /// </summary>
        /// <param name="domainObject">The Sample_mmtr to Create.</param>
        /// <returns></returns>
        public List<SampleMMT> InsertMany(List<SampleMMT> domainObject)
        {
            List<SampleMMT> retValues = new List<SampleMMT>();

            foreach (SampleMMT item in domainObject)
            {
                repository.Add(item, null);
                retValues.Add(item);
            }

            return retValues;
        }

        /// <summary>
        /// Insert multiple SampleMMT items.
        /// </summary>
        /// <param name="domainObject">The Sample_mmtr to Create.</param>
        /// <param name="dbTransaction">the transaction object.</param>
        /// <returns></returns>
        public List<SampleMMT> InsertMany(List<SampleMMT> domainObject, DbTransaction dbTransaction)
        {
            // Every insert is enlisted in the given transaction, so when it is run from
            // DatabaseTransactionDataController.Execute, one failure rolls back the whole batch.
            List<SampleMMT> retValues = new List<SampleMMT>();

            foreach (SampleMMT item in domainObject)
            {
                repository.Add(item, dbTransaction);
                retValues.Add(item);
            }

            return retValues;
        }

        /// <summary>
        /// Updates the SampleMMT object.
        /// </summary>
        /// <param name="domainObject">The SampleMMT.</param>
        public void UpdateOne(SampleMMT domainObject)
        {
            // A null transaction means the save runs on its own.
            repository.Save(domainObject, null);
        }

        /// <summary>
        /// Update multiple SampleMMT items.
        /// </summary>
        /// <param name="domainObject">The Sample_mmtr to Update.</param>
        public void UpdateMany(List<SampleMMT> domainObject)
        {
            foreach (SampleMMT entity in domainObject)
            {
                repository.Save(entity, null);
            }
        }

        /// <summary>
        /// Update multiple SampleMMT items with transaction.
        /// </summary>
        /// <param name="domainObject">The Sample_mmtr to Update.</param>
        /// <param name="dbTransaction">the transaction object.</param>
        public void UpdateMany(List<SampleMMT> domainObject, DbTransaction dbTransaction)
        {
            // Every save shares the caller's transaction. Committing or rolling back is left to
            // the owner of that transaction.
            foreach (SampleMMT entity in domainObject)
            {
                repository.Save(entity, dbTransaction);
            }
        }

        /// <summary>
        /// Deletes the SampleMMT object.
        /// </summary>
        /// <param name="domainObject">The SampleMMT.</param>
        public void DeleteOne(SampleMMT domainObject)
        {
            // Only SampleID is used for the delete.
            repository.Remove(domainObject.SampleID);
        }

        /// <summary>
        /// Delete multiple SampleMMT items.
        /// </summary>
        /// <param name="domainObject">The Sample_mmtr to Delete.</param>
        public void DeleteMany(List<SampleMMT> domainObject)
        {
            foreach (SampleMMT entity in domainObject)
            {
                repository.Remove(entity.SampleID);
            }
        }

        /// <summary>
        /// Processes the many SampleMMT samples with XML.
        /// </summary>
        /// <param name="items">The samples.</param>
        public List<SampleMMT> ProcessManySampleMMTXML(List<SampleMMT> items)
        {
            // Builds one XML batch for the repository. The root element is written without a line
            // break, and the element names must match what the repository's XML processing reads.
            StringBuilder sb = new StringBuilder("<SampleMMTs>");

            foreach (SampleMMT sampleMMT in items)
            {
                sb.AppendLine("<SampleMMT>");

                sb.AppendLine("<SampleID>" + sampleMMT.SampleID.ToString() + "</SampleID>");
                // String fields, Weight among them, pass through Global.ReplaceSepciaCharacterXML
                // before they are written.
                sb.AppendLine("<MoistureContent>" + Global.ReplaceSepciaCharacterXML(sampleMMT.MoistureContent) + "</MoistureContent>");
                sb.AppendLine("<PackageStatus>" + Global.ReplaceSepciaCharacterXML(sampleMMT.PackageStatus) + "</PackageStatus>");
                sb.AppendLine("<Weight>" + Global.ReplaceSepciaCharacterXML(sampleMMT.Weight) + "</Weight>");

                // A missing nullable value becomes an empty element, so every item carries the
                // same set of elements.
                if (!sampleMMT.WeightUnitID.HasValue)
                {
                    sb.AppendLine("<WeightUnitID></WeightUnitID>");
                }
                else
                {
                    sb.AppendLine("<WeightUnitID>" + sampleMMT.WeightUnitID.Value.ToString() + "</WeightUnitID>");
                }

                if (!sampleMMT.Flags.HasValue)
                {
                    sb.AppendLine("<Flags></Flags>");
                }
                else
                {
                    sb.AppendLine("<Flags>" + sampleMMT.Flags.Value.ToString() + "</Flags>");
                }

                if (!sampleMMT.CreatedOn.HasValue)
                {
                    sb.AppendLine("<CreatedOn></CreatedOn>");
                }
                else
                {
                    // The date uses a 12-hour clock with an invariant-culture AM/PM designator. For
                    // example, fourteen hours five minutes renders as "02:05:00 PM".
                    sb.AppendLine("<CreatedOn>" + sampleMMT.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                }

                sb.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(sampleMMT.CreatedBy) + "</CreatedBy>");

                if (!sampleMMT.LastUpdatedOn.HasValue)
                {
                    sb.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                }
                else
                {
                    sb.AppendLine("<LastUpdatedOn>" + sampleMMT.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }

                sb.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(sampleMMT.LastUpdatedBy) + "</LastUpdatedBy>");

                if (string.IsNullOrEmpty(sampleMMT.ActionRequired))
                {
                    sb.AppendLine("<ActionRequired></ActionRequired>");
                }
                else
                {
                    sb.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(sampleMMT.ActionRequired) + "</ActionRequired>");
                }

                // Whitespace-only comments are written as empty elements, so a value of "   " is
                // sent as empty.
                if (string.IsNullOrWhiteSpace(sampleMMT.SampleComment))
                {
                    sb.AppendLine("<SampleComment></SampleComment>");
                }
                else
                {
                    sb.AppendLine("<SampleComment>" + Global.ReplaceSepciaCharacterXML(sampleMMT.SampleComment) + "</SampleComment>");
                }

                if (string.IsNullOrWhiteSpace(sampleMMT.PackageComment))
                {
                    sb.AppendLine("<PackageComment></PackageComment>");
                }
                else
                {
                    sb.AppendLine("<PackageComment>" + Global.ReplaceSepciaCharacterXML(sampleMMT.PackageComment) + "</PackageComment>");
                }

                sb.AppendLine("</SampleMMT>");
            }

            sb.AppendLine("</SampleMMTs>");

            // The repository returns the resulting list. The input items are not returned.
            return repository.ProcessManySampleMMTXML(sb.ToString());
        }

        /// <summary>
        /// Allows dynamic searching of SampleMMTs
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public List<SampleMMT> Search(WCFSearchParameter domainObject)
        {
            // The indexes are positional. SearchInts holds ActionRequiredID, the PackageStatus
            // operator, SampleType and WeightUnitID at 0–3, and SearchStrings holds PackageStatus
            // and PackageDescription at 0–1. Only PackageStatus goes through StringOp, while
            // PackageDescription is passed as is.
            int? ActionRequiredID = domainObject.SearchInts[0];
            int? PackageStatusOperator = domainObject.SearchInts[1];
            long? SampleID = domainObject.SearchBigInts[0];
            int? SampleType = domainObject.SearchInts[2];
            int? WeightUnitID = domainObject.SearchInts[3];
            string PackageStatus = domainObject.SearchStrings[0];
            string PackageDescription = domainObject.SearchStrings[1];

            return repository.GetSampleMMTSearch(SampleID, SearchHelper.StringOp(PackageStatusOperator, PackageStatus), ActionRequiredID, SampleType, WeightUnitID, PackageDescription);
        }
    }
}
