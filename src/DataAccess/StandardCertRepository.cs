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
        /// propStandardCertID, propStandardID, propStandardCertNo, propStandardCertDesc, propStandardCertDescRelOpt, propReceivedDate, propInServiceDate, propDisposalDate, propStandardSupplierRelOpt, propPreparedByRelOpt, propLinkedStandardCertIDRelOpt, propOtherInfoRelOpt, propStandardSupplier name no column of StandardCert, so they filter nothing.
        /// </summary>
        public List<StandardCert> GetStandardCertSearch(int? propStandardCertID, int? propStandardID, string propStandardCertNo, string propStandardCertDesc, short? propStandardCertDescRelOpt, DateTime? propReceivedDate, DateTime? propInServiceDate, DateTime? propDisposalDate, int? propStandardSupplierRelOpt, int? propPreparedByRelOpt, int? propLinkedStandardCertIDRelOpt, int? propOtherInfoRelOpt, string propStandardSupplier)
        {
            return Search(new { propStandardCertID, propStandardID, propStandardCertNo, propStandardCertDesc, propStandardCertDescRelOpt, propReceivedDate, propInServiceDate, propDisposalDate, propStandardSupplierRelOpt, propPreparedByRelOpt, propLinkedStandardCertIDRelOpt, propOtherInfoRelOpt, propStandardSupplier });
        }

        public List<StandardCert> ProcessManyStandardCertXML(string xml)
        {
            return ProcessXML(xml);
        }

        public StandardCert GetStandardCertByStandardIDAndCertNo(int standardID, string standardCertNo)
        {
            return GetOneWhere(new { standardID, standardCertNo });
        }
    }
}
