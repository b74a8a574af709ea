/*
 * Reads SamplePrepType records keyed by SamplePrepTypeID through the generic Repository base; no
 * method adds logic of its own.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SamplePrepTypeRepository : Repository<SamplePrepType>
    {
        public SamplePrepTypeRepository(string databaseName) : base(databaseName, "SamplePrepTypeID")
        {
        }

        public List<SamplePrepType> GetAllFromSamplePrepType()
        {
            return GetAll();
        }

        public SamplePrepType GetSamplePrepTypeBySamplePrepTypeID(int samplePrepTypeID)
        {
            return GetOne(samplePrepTypeID);
        }

        /// <summary>
        /// departmentID, newDescription, description, descriptionType, newObjectDescription, wcfDisabled name no column of SamplePrepType, so they filter nothing.
        /// </summary>
        public List<SamplePrepType> GetSamplePrepTypeSearch(int? samplePrepTypeID, int? departmentID, int? locationID, string newDescription, int? description, int? descriptionType, string newObjectDescription, bool? wcfDisabled)
        {
            // The anonymous object's property names follow the parameter names, so a renamed
            // parameter reaches Search under its new name.
            return Search(new { samplePrepTypeID, departmentID, locationID, newDescription, description, descriptionType, newObjectDescription, wcfDisabled });
        }

        public SamplePrepType GetSamplePrepTypeByLocationID(int locationID)
        {
            // Unlike the search, this matches on locationID alone and returns one SamplePrepType
            // rather than a list.
            return GetOneWhere(new { locationID });
        }
    }
}
