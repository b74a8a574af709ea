/*
 * Provides QCTemplateDetail records through the generic data-controller interface, delegating
 * every operation to one static repository. The list methods loop over their input and call the
 * single-item repository method for each element in order. Search reads six int slots and one
 * string slot from a WCFSearchParameter by position and passes them unchanged, in the same order,
 * to the repository's search method.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class QCTemplateDetailDataController : IDALDataController<QCTemplateDetail>
    {
        /// <summary>
        /// A single repository shared by all instances of this controller, created once by the
        /// static constructor.
        /// </summary>
        private static QCTemplateDetailRepository repository;
        static QCTemplateDetailDataController()
        {
            repository = new QCTemplateDetailRepository("Oblavan");
        }
        
        public QCTemplateDetail GetOne(int iD)
        {
            return repository.GetQCTemplateDetailByQCTemplateDetailID(iD);
            
        }
        
        public List<QCTemplateDetail> GetMany(List<int> iD)
        {
            // Empty input passes this check and returns an empty list.
            if(iD == null)
            {
                throw new System.Exception ( "You must supply an id for QCTemplateDetail.GetMany." );
            }
            
            List<QCTemplateDetail> returning = new List<QCTemplateDetail>();
            
            // Output has one entry per input id, in the same order, duplicates included.
            foreach(int i in iD)
            {
                returning.Add(repository.GetQCTemplateDetailByQCTemplateDetailID(i));
                
            }
            return returning;
        }
        
        public List<QCTemplateDetail> GetAll()
        {
            return repository.GetAllFromQCTemplateDetail();
           
        }
        
        public QCTemplateDetail InsertOne(QCTemplateDetail domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }
        
        public List<QCTemplateDetail> InsertMany(List<QCTemplateDetail> domainObject)
        {
            List<QCTemplateDetail> returning = new List<QCTemplateDetail>();
            // Items are added in list order; if one Add fails, those before it have already been
            // added.
            foreach(QCTemplateDetail q in domainObject)
            {
                repository.Add(q);
                returning.Add(q);
            }
            return returning;
        }
        
        public void UpdateOne(QCTemplateDetail domainObject)
        {
            repository.Save(domainObject);
            
        }
        
        public void UpdateMany(List<QCTemplateDetail> domainObject)
        {
            foreach(QCTemplateDetail q in domainObject)
            {
                repository.Save(q);
            }
            
        }
        
        public void DeleteOne(QCTemplateDetail domainObject)
        {
            // Deletes by QCTemplateDetailID only.
            repository.Remove(domainObject.QCTemplateDetailID);
            
        }
        
        public void DeleteMany(List<QCTemplateDetail> domainObject)
        {
            foreach (QCTemplateDetail q in domainObject)
            {
                repository.Remove(q.QCTemplateDetailID);
            }
        }
        
        public List<QCTemplateDetail> Search(WCFSearchParameter domainObject)
        {
            // No SearchObjects slot is read here. Only int slots 0 to 5 and string slot 0 must be
            // filled.
            int? QCTemplateDetailID = domainObject.SearchInts[0];
            int? QCTemplateID = domainObject.SearchInts[1];
            int? ChemicalID = domainObject.SearchInts[2];
            int? ChemicalReportSortOrder = domainObject.SearchInts[3];
            int? IsCalculatedParameter = domainObject.SearchInts[4];
            int? SecondaryReportSortOrder = domainObject.SearchInts[5];
            string PrimaryCharacteristics = domainObject.SearchStrings[0];
            // Every value goes straight through without SearchHelper.StringOp, and the argument
            // order matches the read order.
            return repository.GetQCTemplateDetailSearch(QCTemplateDetailID, QCTemplateID, ChemicalID, ChemicalReportSortOrder, IsCalculatedParameter, SecondaryReportSortOrder, PrimaryCharacteristics);            
            
        }
    }
}
