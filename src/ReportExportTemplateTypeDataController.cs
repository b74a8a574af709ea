/*
 * Forwards create, read, update, delete and search calls for ReportExportTemplateType records to
 * one static ReportExportTemplateTypeRepository, which the static constructor builds once. List
 * methods make one repository call per element in input order. The XML lookup checks only that its
 * input is not empty. Search unpacks positional values from a WCFSearchParameter.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ReportExportTemplateTypeDataController : IDALDataController<ReportExportTemplateType>
    {
        #region Attributes

        /// <summary>
        /// Shared by all instances and threads, and set once in the static constructor below.
        /// </summary>
        static ReportExportTemplateTypeRepository repository = null;

        #endregion

        #region Constructor

        /// <summary>
        /// Runs once, before the type is first used. If the repository constructor throws, every
        /// later use of this class fails with TypeInitializationException.
        /// </summary>
        static ReportExportTemplateTypeDataController()
        {
            repository = new ReportExportTemplateTypeRepository("Oblavan");
        }

        #endregion

        #region GetOne

        public ReportExportTemplateType GetOne(int ID)
        {
            return repository.GetReportExportTemplateTypeByID(ID);
        }

        #endregion

        #region GetMany

        /// <summary>
        /// Makes one lookup per id in input order, duplicates included. A null list throws; an
        /// empty list returns an empty list.
        /// </summary>
        public List<ReportExportTemplateType> GetMany(List<int> ID)
        {
            if (ID == null)
                throw new Exception("You must supply an id for ReportExportTemplateType.GetMany.");

            List<ReportExportTemplateType> reportexporttemplatetypeList = new List<ReportExportTemplateType>();
            foreach (int item in ID)
            {
                reportexporttemplatetypeList.Add(repository.GetReportExportTemplateTypeByID(item));
            }
            return reportexporttemplatetypeList;
        }
        #endregion

        #region GetAll

        public List<ReportExportTemplateType> GetAll()
        {
            return repository.GetAllFromReportExportTemplateType();
        }
        #endregion

        #region InsertOne

        public ReportExportTemplateType InsertOne(ReportExportTemplateType domainObject)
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
        public List<ReportExportTemplateType> InsertMany(List<ReportExportTemplateType> domainObject)
        {
            List<ReportExportTemplateType> values = new List<ReportExportTemplateType>();
            foreach (ReportExportTemplateType item in domainObject)
            {
                repository.Add(item);
                values.Add(item);
            }
            return values;
        }
        #endregion

        #region UpdateOne

        public void UpdateOne(ReportExportTemplateType domainObject)
        {
            repository.Save(domainObject);
        }
        #endregion

        #region UpdateMany

        /// <summary>
        /// Saves in list order; a failure part way leaves earlier items saved.
        /// </summary>
        public void UpdateMany(List<ReportExportTemplateType> domainObject)
        {
            foreach (ReportExportTemplateType item in domainObject)
            {
                repository.Save(item);
            }
        }
        #endregion

        #region DeleteOne

        /// <summary>
        /// Only ReportExportTemplateTypeID is used to remove the row.
        /// </summary>
        public void DeleteOne(ReportExportTemplateType domainObject)
        {
            repository.Remove(domainObject.ReportExportTemplateTypeID);
        }
        #endregion

        #region DeleteMany

        public void DeleteMany(List<ReportExportTemplateType> domainObject)
        {
            foreach (ReportExportTemplateType item in domainObject)
            {
                repository.Remove(item.ReportExportTemplateTypeID);
            }
        }
        #endregion

        /// <summary>
        /// Null or empty input throws before the repository is reached; otherwise the XML string is
        /// passed on unchanged.
        /// </summary>
        public List<ReportExportTemplateType> GetManyReportExportTemplateTypesByIDs(string strXMLIDs)
        {
            if (String.IsNullOrEmpty(strXMLIDs))
                throw new Exception("You must supply an XML containing job ids for ReportExportTemplateType.GetManyByIDS.");

            return repository.GetManyReportExportTemplateTypeByIDs(strXMLIDs);
        }

        #region Search
        /// <summary>
        /// Takes SearchInts 0 to 6 and SearchStrings 0 and 1 by position; any shorter collection
        /// makes the indexing throw.
        /// </summary>
        public List<ReportExportTemplateType> Search(WCFSearchParameter domainObject)
        {

            int? ReportExportTemplateTypeID = domainObject.SearchInts[0];
            int? Priority = domainObject.SearchInts[1];
            int? Condition = domainObject.SearchInts[2];
            int? Flags = domainObject.SearchInts[3];
            int? CreatedBy = domainObject.SearchInts[4];
            int? LastUpdatedBy = domainObject.SearchInts[5];
            int? ActionRequired = domainObject.SearchInts[6];
            string Name = domainObject.SearchStrings[0];
            string Description = domainObject.SearchStrings[1];

            // Argument order is positional and must match the repository's parameters. CreatedBy
            // and Name go through SearchHelper.StringOp together to fill the second argument, and
            // Description is passed last as given.
            return repository.GetReportExportTemplateTypeSearch(ReportExportTemplateTypeID,
                                                      SearchHelper.StringOp(CreatedBy, Name),
                                                      Priority,
                                                      Condition,
                                                      Flags,
                                                      LastUpdatedBy,
                                                      ActionRequired, 
													  Description);
        } 
		#endregion
    }

}
