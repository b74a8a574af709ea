/*
 * Forwards create, read, update, delete and search calls for ReportExportTemplate records to one
 * static ReportExportTemplateRepository, which the static constructor builds once. List methods
 * make one repository call per element in input order. The XML lookup checks only that its input
 * is not empty. Search unpacks positional values from a WCFSearchParameter.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ReportExportTemplateDataController : IDALDataController<ReportExportTemplate>
    {
        #region Attributes

        /// <summary>
        /// Shared by all instances and threads, and set once in the static constructor below.
        /// </summary>
        static ReportExportTemplateRepository repository = null;

        #endregion

        #region Constructor

        /// <summary>
        /// Runs once, before the type is first used. If the repository constructor throws, every
        /// later use of this class fails with TypeInitializationException.
        /// </summary>
        static ReportExportTemplateDataController()
        {
            repository = new ReportExportTemplateRepository("Oblavan");
        }

        #endregion

        #region GetOne

        public ReportExportTemplate GetOne(int ID)
        {
            return repository.GetReportExportTemplateByID(ID);
        }

        #endregion

        #region GetMany

        /// <summary>
        /// Makes one lookup per id in input order, duplicates included. A null list throws; an
        /// empty list returns an empty list.
        /// </summary>
        public List<ReportExportTemplate> GetMany(List<int> ID)
        {
            if (ID == null)
                throw new Exception("You must supply an id for ReportExportTemplate.GetMany.");

            List<ReportExportTemplate> reportexporttemplateList = new List<ReportExportTemplate>();
            foreach (int item in ID)
            {
                reportexporttemplateList.Add(repository.GetReportExportTemplateByID(item));
            }
            return reportexporttemplateList;
        }
        #endregion

        #region GetAll

        public List<ReportExportTemplate> GetAll()
        {
            return repository.GetAllFromReportExportTemplate();
        }
        #endregion

        #region InsertOne

        public ReportExportTemplate InsertOne(ReportExportTemplate domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        #endregion

        #region InsertMany

        /// <summary>
        /// Returns the same references that were passed in. An exception from Add stops the loop,
        /// with earlier items already added.
        /// </summary>
        public List<ReportExportTemplate> InsertMany(List<ReportExportTemplate> domainObject)
        {
            List<ReportExportTemplate> values = new List<ReportExportTemplate>();
            foreach (ReportExportTemplate item in domainObject)
            {
                repository.Add(item);
                values.Add(item);
            }
            return values;
        }
        #endregion

        #region UpdateOne

        public void UpdateOne(ReportExportTemplate domainObject)
        {
            repository.Save(domainObject);
        }
        #endregion

        #region UpdateMany

        /// <summary>
        /// Saves in list order; a failure part way leaves earlier items saved.
        /// </summary>
        public void UpdateMany(List<ReportExportTemplate> domainObject)
        {
            foreach (ReportExportTemplate item in domainObject)
            {
                repository.Save(item);
            }
        }
        #endregion

        #region DeleteOne

        /// <summary>
        /// Only ReportExportTemplateID is used to remove the row.
        /// </summary>
        public void DeleteOne(ReportExportTemplate domainObject)
        {
            repository.Remove(domainObject.ReportExportTemplateID);
        }
        #endregion

        #region DeleteMany

        public void DeleteMany(List<ReportExportTemplate> domainObject)
        {
            foreach (ReportExportTemplate item in domainObject)
            {
                repository.Remove(item.ReportExportTemplateID);
            }
        }
        #endregion

        /// <summary>
        /// Null or empty input throws before the repository is reached; otherwise the XML string is
        /// passed on unchanged.
        /// </summary>
        public List<ReportExportTemplate> GetManyReportExportTemplatesByIDs(string strXMLIDs)
        {
            if (String.IsNullOrEmpty(strXMLIDs))
                throw new Exception("You must supply an XML containing job ids for ReportExportTemplate.GetManyByIDS.");

            return repository.GetManyReportExportTemplateByIDs(strXMLIDs);
        }

        #region Search
        /// <summary>
        /// Takes SearchInts 0 to 7 and SearchStrings 0 and 1 by position; any shorter collection
        /// makes the indexing throw.
        /// </summary>
        public List<ReportExportTemplate> Search(WCFSearchParameter domainObject)
        {

            int? ReportExportTemplateID = domainObject.SearchInts[0];
            int? ReportExportTemplateTypeID = domainObject.SearchInts[1];
            int? Priority = domainObject.SearchInts[2];
            int? Condition = domainObject.SearchInts[3];
            int? Flags = domainObject.SearchInts[4];
            int? CreatedBy = domainObject.SearchInts[5];
            int? LastUpdatedBy = domainObject.SearchInts[6];
            int? ActionRequired = domainObject.SearchInts[7];
            string GroupName = domainObject.SearchStrings[0];
            string TemplatePath = domainObject.SearchStrings[1];

            // Argument order is positional and must match the repository's parameters, not the
            // order the values are read above. CreatedBy and GroupName go through
            // SearchHelper.StringOp together to fill the second argument, and TemplatePath is
            // passed last as given.
            return repository.GetReportExportTemplateSearch(ReportExportTemplateID,
                                                      SearchHelper.StringOp(CreatedBy, GroupName),
                                                      ReportExportTemplateTypeID,
                                                      Priority,
                                                      Condition,
                                                      Flags,
                                                      LastUpdatedBy,
                                                      ActionRequired, 
													  TemplatePath);
        } 
		#endregion
    }

}
