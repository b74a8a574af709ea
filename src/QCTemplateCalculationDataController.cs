/*
 * Serves QCTemplateCalculation records through the generic data-controller interface by forwarding
 * every call to one repository that all instances share. Single-item methods make one repository
 * call each. The list methods walk their input in order and make one call per element, so a list
 * of n items costs n calls. Search unpacks numbered slots from a WCFSearchParameter and hands them
 * to the repository's search method, combining some of them through SearchHelper.StringOp first.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class QCTemplateCalculationDataController : IDALDataController<QCTemplateCalculation>
    {
        /// <summary>
        /// Static, so every controller instance uses this one object; the static constructor
        /// assigns it before the type is first used.
        /// </summary>
        private static QCTemplateCalculationRepository repository;
        static QCTemplateCalculationDataController()
        {
            // Built once, with a fixed name argument.
            repository = new QCTemplateCalculationRepository("Oblavan");
        }
        
        public QCTemplateCalculation GetOne(int iD)
        {
            return repository.GetQCTemplateCalculationByQCTemplateCalculationID(iD);
            
        }
        
        public List<QCTemplateCalculation> GetMany(List<int> iD)
        {
            // Only a null list is rejected; an empty list gets past this check and returns an
            // empty result.
            if(iD == null)
            {
                throw new System.Exception ( "You must supply an id for QCTemplateCalculation.GetMany." );
            }
            
            List<QCTemplateCalculation> returning = new List<QCTemplateCalculation>();
            
            // One lookup per id, in input order, so result[k] matches iD[k] and a repeated id
            // gives a repeated entry.
            foreach(int i in iD)
            {
                returning.Add(repository.GetQCTemplateCalculationByQCTemplateCalculationID(i));
                
            }
            return returning;
        }
        
        public List<QCTemplateCalculation> GetAll()
        {
            return repository.GetAllFromQCTemplateCalculation();
           
        }
        
        public QCTemplateCalculation InsertOne(QCTemplateCalculation domainObject)
        {
            repository.Add(domainObject);
            // Hands back the same instance that went to Add, not one read back from the
            // repository.
            return domainObject;
        }
        
        public List<QCTemplateCalculation> InsertMany(List<QCTemplateCalculation> domainObject)
        {
            List<QCTemplateCalculation> returning = new List<QCTemplateCalculation>();
            // Each item is added before the next is read; if one Add throws, the earlier items
            // have already been passed on.
            foreach(QCTemplateCalculation q in domainObject)
            {
                repository.Add(q);
                returning.Add(q);
            }
            return returning;
        }
        
        public void UpdateOne(QCTemplateCalculation domainObject)
        {
            repository.Save(domainObject);
            
        }
        
        public void UpdateMany(List<QCTemplateCalculation> domainObject)
        {
            foreach(QCTemplateCalculation q in domainObject)
            {
                repository.Save(q);
            }
            
        }
        
        public void DeleteOne(QCTemplateCalculation domainObject)
        {
            // Only the id is read, so no other field of the object affects which row is removed.
            repository.Remove(domainObject.QCTemplateCalculationID);
            
        }
        
        public void DeleteMany(List<QCTemplateCalculation> domainObject)
        {
            foreach (QCTemplateCalculation q in domainObject)
            {
                repository.Remove(q.QCTemplateCalculationID);
            }
        }
        
        public List<QCTemplateCalculation> Search(WCFSearchParameter domainObject)
        {
            // The caller must put a bool or null in the first object slot and fill at least nine
            // int slots and four string slots, in the positions read below.
            bool? Active = (bool?)domainObject.SearchObjects[0];
            int? QCTemplateCalculationID = domainObject.SearchInts[0];
            int? QCTemplateCalculationDetailID = domainObject.SearchInts[1];
            int? QCTemplateDetailID = domainObject.SearchInts[2];
            int? ChemicalID = domainObject.SearchInts[3];
            int? CalculationTypeID = domainObject.SearchInts[4];
            int? ReferenceMethodID = domainObject.SearchInts[5];
            int? CreatedBy = domainObject.SearchInts[6];
            int? ModifiedBy = domainObject.SearchInts[7];
            int? DeletedBy = domainObject.SearchInts[8];
            string CalculationString = domainObject.SearchStrings[0];
            string CalculationRounding = domainObject.SearchStrings[1];
            string CalculationStringCode = domainObject.SearchStrings[2];
            string CalculationNotes = domainObject.SearchStrings[3];
            // Three int values are each paired with a string through SearchHelper.StringOp. The
            // argument order follows the repository method's parameters, not the order in which
            // the slots were read.
            return repository.GetQCTemplateCalculationSearch(QCTemplateCalculationID, QCTemplateCalculationDetailID, QCTemplateDetailID, SearchHelper.StringOp(ChemicalID, CalculationString), SearchHelper.StringOp(CalculationTypeID, CalculationRounding), SearchHelper.StringOp(ReferenceMethodID, CalculationStringCode), CreatedBy, Active, ModifiedBy, DeletedBy, CalculationNotes);            
            
        }
    }
}
