/*
 * Reads and writes StandardCert records whose key column is StandardCertID. Most methods forward
 * to one inherited Repository<StandardCert> helper. The last one looks up a single certificate by
 * standard and certificate number through GetOneWhere. System is imported for the DateTime? search
 * arguments.
 */
using System.Collections.Generic;
using System;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class StandardCertRepository : Repository<StandardCert>
    {
        public StandardCertRepository(string databaseName) : base(databaseName, "StandardCertID")
        {
        }

        public List<StandardCert> GetAllFromStandardCert()
        {
            return GetAll();
        }

        public List<StandardCert> GetManyStandardCertByIDs(string xmlFields, string searchField)
        {
            return GetManyByField(xmlFields, searchField);
        }

        public StandardCert GetStandardCertByStandardCertID(int standardCertID)
        {
            return GetOne(standardCertID);
        }

        /// <summary>
        /// propStandardCertDescRelOpt, propStandardSupplierRelOpt, propPreparedByRelOpt, propLinkedStandardCertIDRelOpt, propOtherInfoRelOpt name no column of StandardCert, so they filter nothing.
        /// </summary>
        public List<StandardCert> GetStandardCertSearch(int? standardCertID, int? standardID, string standardCertNo, string standardCertDesc, short? propStandardCertDescRelOpt, DateTime? receivedDate, DateTime? inServiceDate, DateTime? disposalDate, int? propStandardSupplierRelOpt, int? propPreparedByRelOpt, int? propLinkedStandardCertIDRelOpt, int? propOtherInfoRelOpt, string standardSupplier)
        {
            // The property names are the parameter names, so receivedDate, inServiceDate and
            // disposalDate reach Search as nullable DateTime values under those names.
            return Search(new { standardCertID, standardID, standardCertNo, standardCertDesc, propStandardCertDescRelOpt, receivedDate, inServiceDate, disposalDate, propStandardSupplierRelOpt, propPreparedByRelOpt, propLinkedStandardCertIDRelOpt, propOtherInfoRelOpt, standardSupplier });
        }

        public List<StandardCert> ProcessManyStandardCertXML(string xml)
        {
            // The XML batch goes to ProcessXML unchanged, and its records are returned.
            return ProcessXML(xml);
        }

        public StandardCert GetStandardCertByStandardIDAndCertNo(int standardID, string standardCertNo)
        {
            // Both values go to GetOneWhere as standardID and standardCertNo. The result is the
            // single record that GetOneWhere picks for that pair.
            return GetOneWhere(new { standardID, standardCertNo });
        }
    }
}
