/*
 * Data access for sample container rows, keyed by SampleContainerID. Reads forward to Repository
 * calls. The lookup by IDs and the XML processor accept an optional DbTransaction and pass it on,
 * so they can join a caller's transaction. The search renames most of its parameters to other
 * member names before calling Search.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SampleContainerRepository : Repository<SampleContainer>
    {
        public SampleContainerRepository(string databaseName) : base(databaseName, "SampleContainerID")
        {
        }

        public List<SampleContainer> GetAllFromSampleContainer()
        {
            return GetAll();
        }

        public List<SampleContainer> GetManySampleContainerByIDs(string xmlFields, string searchField, DbTransaction dbTransaction = null)
        {
            // Passes an empty string as the extra parameter, so only the XML list, the field name
            // and the transaction can vary.
            return GetManyByField(xmlFields, searchField, "", dbTransaction);
        }

        public SampleContainer GetSampleContainerBySampleContainerID(long sampleContainerID)
        {
            return GetOne(sampleContainerID);
        }

        /// <summary>
        /// destinationLocationIDs, destinationLocationIDMatch, isNotDeleted, descriptionMatch name no column of SampleContainer, so they filter nothing.
        /// </summary>
        public List<SampleContainer> GetSampleContainerSearch(long? beginStorageItemID, long? endStorageItemID, int? containerTypeIDs, string descriptions, int? containerTypeIDMatch, int? destinationLocationIDs, int? destinationLocationIDMatch, bool? isNotDeleted, int? disposalMethodIDs, int? disposalMethodIDMatch, int? sampleIDs, int? sampleIDMatch, string descriptionMatch)
        {
            // The range ends become StorageItemIDFrom and StorageItemIDTo, and plural parameters
            // such as containerTypeIDs become singular names such as ContainerTypeID. Three of the
            // five Match parameters become Op names; destinationLocationIDMatch and
            // descriptionMatch keep their parameter spelling.
            return Search(new { StorageItemIDFrom = beginStorageItemID, StorageItemIDTo = endStorageItemID, ContainerTypeID = containerTypeIDs, Description = descriptions, ContainerTypeIDOp = containerTypeIDMatch, destinationLocationIDs, destinationLocationIDMatch, isNotDeleted, DisposalMethodID = disposalMethodIDs, DisposalMethodIDOp = disposalMethodIDMatch, SampleID = sampleIDs, SampleIDOp = sampleIDMatch, descriptionMatch });
        }

        public List<SampleContainer> ProcessManySampleContainerXML(string xml, DbTransaction dbTransaction = null)
        {
            return ProcessXML(xml, dbTransaction);
        }
    }
}
