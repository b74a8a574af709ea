/*
 * Reads SampleSpec records keyed by SampleSpecID and writes them in bulk from XML, each method
 * forwarding to one call of the generic Repository base. The XML write takes no transaction
 * argument, so unlike the ProcessMany methods that accept one, it cannot be made part of a
 * caller's transaction.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SampleSpecRepository : Repository<SampleSpec>
    {
        public SampleSpecRepository(string databaseName) : base(databaseName, "SampleSpecID")
        {
        }

        public List<SampleSpec> GetAllFromSampleSpec()
        {
            return GetAll();
        }

        public List<SampleSpec> GetManySampleSpecsByField(string xmlFields, string searchField, string extraParameter)
        {
            // All three strings are handed to GetManyByField unchanged and in the same order.
            return GetManyByField(xmlFields, searchField, extraParameter);
        }

        public SampleSpec GetSampleSpecBySampleSpecID(long sampleSpecID)
        {
            return GetOne(sampleSpecID);
        }

        /// <summary>
        /// sampleSpecIDStart, sampleSpecIDEnd, specVersionNoSearchValue, specNameSearchValue, createdBySearchValue name no column of SampleSpec, so they filter nothing.
        /// </summary>
        public List<SampleSpec> GetSampleSpecSearch(long? sampleSpecIDStart, long? sampleSpecIDEnd, int? specIDOp, string specVersionNoSearchValue, string specNameSearchValue, int? specRuleIDOp, int? createdOnOp, int? lastUpdatedOnOp, string createdBySearchValue)
        {
            // Parameter names become the anonymous object's property names, so renaming one
            // changes the key Search receives.
            return Search(new { sampleSpecIDStart, sampleSpecIDEnd, specIDOp, specVersionNoSearchValue, specNameSearchValue, specRuleIDOp, createdOnOp, lastUpdatedOnOp, createdBySearchValue });
        }

        public List<SampleSpec> ProcessManySampleSpecXML(string xml)
        {
            return ProcessXML(xml);
        }
    }
}
