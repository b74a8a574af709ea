/*
 * Reads WeighingDataDetail records through the Repository base, keyed on WeighingDataDetailID,
 * offering list-all, fetch-by-id and a filter search.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class WeighingDataDetailRepository : Repository<WeighingDataDetail>
    {
        public WeighingDataDetailRepository(string databaseName) : base(databaseName, "WeighingDataDetailID")
        {
        }

        public List<WeighingDataDetail> GetAllFromWeighingDataDetail()
        {
            return GetAll();
        }

        public WeighingDataDetail GetWeighingDataDetailByWeighingDataDetailID(int weighingDataDetailID)
        {
            return GetOne(weighingDataDetailID);
        }

        /// <summary>
        /// weighingtackheapes, weighingTackHeapProperty, user, row, containerWeight name no column of WeighingDataDetail, so they filter nothing.
        /// </summary>
        public List<WeighingDataDetail> GetWeighingDataDetailSearch(long? weighingDataDetailID, long? weighingDataID, long? weighingtackheapes, string weighingTackHeapProperty, string enteredWeight, int? user, int? row, string containerWeight)
        {
            // After the summary's exclusions, weighingDataDetailID, weighingDataID and
            // enteredWeight are the only keys left that name columns, and each goes in under its
            // parameter name.
            return Search(new { weighingDataDetailID, weighingDataID, weighingtackheapes, weighingTackHeapProperty, enteredWeight, user, row, containerWeight });
        }
    }
}
