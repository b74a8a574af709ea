/*
 * Reads SampleType records keyed by SampleTypeID and writes them in bulk from XML, each method a
 * single call into the Repository base. The XML write takes no transaction.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SampleTypeRepository : Repository<SampleType>
    {
        public SampleTypeRepository(string databaseName) : base(databaseName, "SampleTypeID")
        {
        }

        public List<SampleType> GetAllFromSampleType()
        {
            return GetAll();
        }

        public SampleType GetSampleTypeBySampleTypeID(int sampleTypeID)
        {
            return GetOne(sampleTypeID);
        }

        /// <summary>
        /// dbActive name no column of SampleType, so they filter nothing.
        /// </summary>
        public List<SampleType> GetSampleTypeSearch(int? sampleTypeID, int? locationID, string sampleTypeName, string sampleTypeDescription, bool? dbActive, short? activeOp, int? divisionID, int? flagsOp, string flags)
        {
            // Each of the nine values reaches Search under its parameter's name, so renaming a
            // parameter changes the key it is matched by.
            return Search(new { sampleTypeID, locationID, sampleTypeName, sampleTypeDescription, dbActive, activeOp, divisionID, flagsOp, flags });
        }

        public List<SampleType> ProcessManySampleTypeXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
