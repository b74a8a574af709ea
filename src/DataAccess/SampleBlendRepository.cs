/*
 * Handles SampleBlend records through inherited Repository<SampleBlend> members, with
 * SampleBlendID as the ID column name and long keys. Each method body is a single call to an
 * inherited member whose result is returned as is.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SampleBlendRepository : Repository<SampleBlend>
    {
        public SampleBlendRepository(string databaseName) : base(databaseName, "SampleBlendID")
        {
        }

        public List<SampleBlend> GetAllFromSampleBlend()
        {
            return GetAll();
        }

        public SampleBlend GetSampleBlendBySampleBlendID(long sampleBlendID)
        {
            return GetOne(sampleBlendID);
        }

        /// <summary>
        /// containerTypes, clientSapAccounts, clientContacts, lob, dateCreated, clientOrder, jobis, dateCreatedEnd, cpsJobNumbers, dateKitted, sampleName, samples, sampleMatch, cOCs name no column of SampleBlend, so they filter nothing.
        /// </summary>
        public List<SampleBlend> GetSampleBlendSearch(long? containerTypes, string clientSapAccounts, string clientContacts, int? lob, DateTime? dateCreated, string clientOrder, int? jobis, DateTime? dateCreatedEnd, string cpsJobNumbers, DateTime? dateKitted, string sampleName, int? samples, int? sampleMatch, string cOCs)
        {
            // Fourteen arguments, including three DateTime values, go to Search as one anonymous
            // object named after the parameters. dateCreated and dateCreatedEnd arrive as two
            // separate properties, and nothing here checks that one precedes the other.
            return Search(new { containerTypes, clientSapAccounts, clientContacts, lob, dateCreated, clientOrder, jobis, dateCreatedEnd, cpsJobNumbers, dateKitted, sampleName, samples, sampleMatch, cOCs });
        }

        public List<SampleBlend> ProcessManySampleBlendXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
