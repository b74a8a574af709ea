/*
 * Serves ReportTemplate records through one static repository shared by all instances, passing
 * each call straight through. Besides per-ID lookups, it can fetch many templates from a single ID
 * string together with a field selector. Search maps a positional WCFSearchParameter onto the
 * repository's search. The list writes call the single-record method once per item, in order.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ReportTemplateDataController : IDALDataController<ReportTemplate>
    {
        #region Declaration

        /// <summary>
        /// Assigned once in the static constructor; a failing repository constructor makes every
        /// later use of this type throw TypeInitializationException.
        /// </summary>
        private static ReportTemplateRepository repository;

        #endregion

        #region Constructor
        static ReportTemplateDataController()
        {
            repository = new ReportTemplateRepository("Oblavan");
        }
        #endregion

        #region Interface IDataController ReportTemplate
        public BusinessEntities.ReportTemplate GetOne(int iD)
        {
            return repository.GetReportTemplateByReportTemplateID(iD);
        }

        /// <summary>
        /// One lookup per ID in input order; [2, 5] yields two entries, and an empty list yields an
        /// empty result.
        /// </summary>
        public List<BusinessEntities.ReportTemplate> GetMany(List<int> iD)
        {
            if (iD == null)
                throw new Exception("You must supply an id for ReportTemplate.GetMany.");

            List<BusinessEntities.ReportTemplate> rt = new List<BusinessEntities.ReportTemplate>();

            foreach (int i in iD)
                rt.Add(repository.GetReportTemplateByReportTemplateID(i));

            return rt;
        }

        /// <summary>
        /// Rejects a null or empty ID string before any query; fieldName reaches the repository in
        /// text form through ToString, alongside the unchanged ID string.
        /// </summary>
        public List<BusinessEntities.ReportTemplate> GetManyByIDs(string strXMLReportTemplateID, ReportTemplateGetMany fieldName)
        {
            if (String.IsNullOrEmpty(strXMLReportTemplateID))
                throw new Exception("You must supply an XML containing reporttemplate ids for ReportTemplateDataController.GetManyByIDs.");

            return repository.GetManyReportTemplateByIDs(strXMLReportTemplateID, fieldName.ToString());
        }

        public List<BusinessEntities.ReportTemplate> GetAll()
        {
            return repository.GetAllFromReportTemplate();
        }

        public ReportTemplate InsertOne(ReportTemplate domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        public List<BusinessEntities.ReportTemplate> InsertMany(List<ReportTemplate> domainObject)
        {

            List<ReportTemplate> result = new List<ReportTemplate>();
            foreach (var item in domainObject)
            {
                repository.Add(item);
                result.Add(item);
            }
            return result;
        }

        public void UpdateOne(ReportTemplate domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<ReportTemplate> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Save(item);
            }
        }

        public void DeleteOne(ReportTemplate domainObject)
        {
            repository.Remove(domainObject.ReportTemplateID);
        }

        /// <summary>
        /// Removes by ReportTemplateID only, one call per item; a failure stops the loop with
        /// earlier deletions already made.
        /// </summary>
        public void DeleteMany(List<ReportTemplate> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Remove(item.ReportTemplateID);
            }
        }
        #endregion

        #region Interface ISearchableDataController

        /// <summary>
        /// Positions map as: SearchObjects[0] as a nullable bool, SearchInts[0] to [2] directly,
        /// SearchInts[3] paired with SearchStrings[0] via SearchHelper.StringOp, then
        /// SearchInts[4], [5] and SearchStrings[1]. Missing entries throw on indexing.
        /// </summary>
        public List<ReportTemplate> Search(WCFSearchParameter domainObject) => repository.GetReportTemplateSearch(
            (bool?)domainObject.SearchObjects[0],
            domainObject.SearchInts[0],
            domainObject.SearchInts[1],
            domainObject.SearchInts[2],
            SearchHelper.StringOp(domainObject.SearchInts[3], domainObject.SearchStrings[0]),
            domainObject.SearchInts[4],
            domainObject.SearchInts[5],
            domainObject.SearchStrings[1]);

        #endregion
    }
}
