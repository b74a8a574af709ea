/*
 * Maps SampleContainer records between callers and a SampleContainerRepository held in a static
 * field that every instance shares. CRUD methods forward to the repository one call per item.
 * GetManyByIDs and ProcessManySampleContainerXML pass XML and an optional DbTransaction through,
 * so those calls can take part in a caller's transaction. ProcessManySampleContainerXML serializes
 * a list into one XML string for a single repository call. Search turns positional
 * WCFSearchParameter slots into arguments for GetSampleContainerSearch.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Text;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SampleContainerDataController : IDALDataBigIntController<SampleContainer>
    {
        /// <summary>
        /// A null or empty XML string is rejected before the repository is called. FieldName and
        /// dbTransaction are passed on unchanged; with the default null, no caller transaction is
        /// supplied.
        /// </summary>
        public List<SampleContainer> GetManyByIDs(string strXMLIDs, string FieldName, DbTransaction dbTransaction = null)
        {
            if (string.IsNullOrEmpty(strXMLIDs))
            {
                throw new Exception("You must supply an XML containing job ids for SampleContainerDataController.GetManyByIDs.");
            }
            List<SampleContainer> SampleContainers;
            SampleContainers = repository.GetManySampleContainerByIDs(strXMLIDs, FieldName, dbTransaction);
            return SampleContainers;
        }
        /// <summary>
        /// Shared across all instances; set once by the static constructor below before any member
        /// runs.
        /// </summary>
        static SampleContainerRepository repository;
        static SampleContainerDataController()
        {
            // The repository is built with the fixed name "Oblavan", the same one the SampleBlend
            // controller uses.
            repository = new SampleContainerRepository("Oblavan");
        }
        #region IDALDataController Members

        public SampleContainer GetOne(long iD)
        {
            return (repository.GetSampleContainerBySampleContainerID(iD));
        }

        /// <summary>
        /// Throws on a null list; otherwise one lookup per id, in order, so duplicate ids produce
        /// duplicate entries.
        /// </summary>
        public List<SampleContainer> GetMany(List<long> iD)
        {
            if (iD == null) { throw new Exception("You must supply an id for SampleContainer.GetMany."); }
            List<SampleContainer> samples = new List<SampleContainer>();
            foreach (long oneID in iD)
            {
                samples.Add(repository.GetSampleContainerBySampleContainerID(oneID));
            }
            return samples;
        }

        public List<SampleContainer> GetAll()
        {
            return (repository.GetAllFromSampleContainer());
        }

        /// <summary>
        /// Returns the reference it was given once the repository's Add has run on it.
        /// </summary>
        public SampleContainer InsertOne(SampleContainer domainObject)
        {
            repository.Add(domainObject);
            return (domainObject);
        }

        /// <summary>
        /// No null check on the list. The result is a new list of the same references, and items
        /// added before a failing Add stay added.
        /// </summary>
        public List<SampleContainer> InsertMany(List<SampleContainer> domainObject)
        {
            List<SampleContainer> objs = new List<SampleContainer>();
            foreach (SampleContainer subject in domainObject)
            {
                repository.Add(subject);
                objs.Add(subject);
            }
            return (objs);
        }

        public void UpdateOne(SampleContainer domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Saves item by item; an exception stops the loop after earlier saves have already run.
        /// </summary>
        public void UpdateMany(List<SampleContainer> domainObject)
        {
            foreach (SampleContainer o in domainObject)
            {
                repository.Save(o);
            }
        }

        /// <summary>
        /// Only SampleContainerID is used to pick the row to remove.
        /// </summary>
        public void DeleteOne(SampleContainer domainObject)
        {
            repository.Remove(domainObject.SampleContainerID);
        }

        public void DeleteMany(List<SampleContainer> domainObject)
        {
            foreach (SampleContainer o in domainObject)
            {
                repository.Remove(o.SampleContainerID);
            }
        }

        /// <summary>
        /// Unlike the SampleBlend version, nullable values without a value are left out entirely
        /// rather than written as empty elements. Item elements can therefore carry different sets
        /// of children. The optional transaction goes to the repository.
        /// </summary>
        public List<SampleContainer> ProcessManySampleContainerXML(List<SampleContainer> items, DbTransaction dbTransaction = null)
        {
            #region create XML
            StringBuilder xmlItems;
            xmlItems = new StringBuilder("<SampleContainers>");
            foreach (var item in items)
            {
                xmlItems.AppendLine("<SampleContainer>");
                // SampleContainerID is always written, as are the text fields and
                // IsAllowEarlyDisposal; the rest appear only when they have a value.
                xmlItems.AppendLine("<SampleContainerID>" + item.SampleContainerID.ToString() + "</SampleContainerID>");
                if (item.SampleID.HasValue) xmlItems.AppendLine("<SampleID>" + item.SampleID.Value.ToString() + "</SampleID>");
                if (item.ContainerTypeID.HasValue) xmlItems.AppendLine("<ContainerTypeID>" + item.ContainerTypeID.Value.ToString() + "</ContainerTypeID>");
                xmlItems.AppendLine("<Description>" + Global.ReplaceSepciaCharacterXML(item.Description) + "</Description>");
                if (item.StatusID.HasValue) xmlItems.AppendLine("<StatusID>" + item.StatusID.Value.ToString() + "</StatusID>");
                if (item.StorageItemID.HasValue) xmlItems.AppendLine("<StorageItemID>" + item.StorageItemID.Value.ToString() + "</StorageItemID>");
                if (item.DisposalMethodID.HasValue) xmlItems.AppendLine("<DisposalMethodID>" + item.DisposalMethodID.Value.ToString() + "</DisposalMethodID>");
                // bool.ToString() writes "True" or "False" with a capital letter.
                xmlItems.AppendLine("<IsAllowEarlyDisposal>" + item.IsAllowEarlyDisposal.ToString() + "</IsAllowEarlyDisposal>");
                // Dates use "yyyy-MM-dd hh:mm:ss tt" with the invariant culture; 5 March 2021
                // 14:07:09 becomes "2021-03-05 02:07:09 PM".
                if (item.CreatedOn.HasValue) xmlItems.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                xmlItems.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                if (item.LastUpdatedOn.HasValue) xmlItems.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                xmlItems.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                if (item.Flags.HasValue) xmlItems.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>");
                // Quantity and capacity values and their unit fields are formatted with the
                // invariant culture, so a decimal separator is always a period.
                if (item.Qty.HasValue) xmlItems.AppendLine("<Qty>" + item.Qty.Value.ToString(CultureInfo.InvariantCulture) + "</Qty>");
                if (item.QtyUnit.HasValue) xmlItems.AppendLine("<QtyUnit>" + item.QtyUnit.Value.ToString(CultureInfo.InvariantCulture) + "</QtyUnit>");
                if (item.Capacity.HasValue) xmlItems.AppendLine("<Capacity>" + item.Capacity.Value.ToString(CultureInfo.InvariantCulture) + "</Capacity>");
                if (item.CapacityUnit.HasValue) xmlItems.AppendLine("<CapacityUnit>" + item.CapacityUnit.Value.ToString(CultureInfo.InvariantCulture) + "</CapacityUnit>");
                xmlItems.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                xmlItems.AppendLine("<DeliverTo>" + Global.ReplaceSepciaCharacterXML(item.DeliverTo) + "</DeliverTo>");
                xmlItems.AppendLine("<SealNumber>" + Global.ReplaceSepciaCharacterXML(item.SealNumber) + "</SealNumber>");
                xmlItems.AppendLine("</SampleContainer>");
            }
            xmlItems.AppendLine("</SampleContainers>");
            #endregion
            // The returned list comes from the repository's processing of the XML, not from the
            // items passed in.
            return repository.ProcessManySampleContainerXML(xmlItems.ToString(), dbTransaction);
        }

        /// <summary>
        /// Reads SearchObjects 0, SearchInts 0–7, SearchStrings 0–1 and SearchBigInts 0–1. Any
        /// shorter collection makes indexing fail.
        /// </summary>
        public List<SampleContainer> Search(WCFSearchParameter domainObject)
        {
            // The cast accepts a bool or null; any other object type in slot 0 throws
            // InvalidCastException.
            bool? isNotDeleted = (bool?)domainObject.SearchObjects[0];
            int? containerTypeIDs = domainObject.SearchInts[0];
            int? containerTypeIDMatch = domainObject.SearchInts[1];
            int? destinationLocationIDs = domainObject.SearchInts[2];
            int? destinationLocationIDMatch = domainObject.SearchInts[3];
            int? disposalMethodIDs = domainObject.SearchInts[4];
            int? disposalMethodIDMatch = domainObject.SearchInts[5];
            int? sampleIDs = domainObject.SearchInts[6];
            int? sampleIDMatch = domainObject.SearchInts[7];
            string descriptions = domainObject.SearchStrings[0];
            string descriptionMatch = domainObject.SearchStrings[1];
            // The begin and end storage item ids are passed through as given, each possibly null.
            long? beginStorageItemID = domainObject.SearchBigInts[0];
            long? endStorageItemID = domainObject.SearchBigInts[1];
            // descriptionMatch is passed on as a raw string; the arguments follow
            // GetSampleContainerSearch's parameter order.
            return repository.GetSampleContainerSearch(beginStorageItemID, endStorageItemID, containerTypeIDs, descriptions, containerTypeIDMatch, destinationLocationIDs, destinationLocationIDMatch, isNotDeleted, disposalMethodIDs, disposalMethodIDMatch, sampleIDs, sampleIDMatch, descriptionMatch);
        }


        #endregion
    }
}
