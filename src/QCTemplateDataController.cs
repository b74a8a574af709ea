#pragma warning disable
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class QCTemplateDataController : IDALDataController<QCTemplate>
    {
        /// <summary>
        /// Shared across every instance; assigned once in the static constructor.
        /// </summary>
        private static QCTemplateRepository repository;
        static QCTemplateDataController()
        {
            repository = new QCTemplateRepository("Oblavan");
        }
        
        public QCTemplate GetOne(int iD)
        {
            return repository.GetQCTemplateByQCTemplateID(iD);
            
        }
        
        public List<QCTemplate> GetMany(List<int> iD)
        {
            // Null is the only rejected input; an empty list returns an empty list.
            if(iD == null)
            {
                throw new System.Exception ( "You must supply an id for QCTemplate.GetMany." );
            }
            
            List<QCTemplate> returning = new List<QCTemplate>();
            
            // One repository lookup per id, so three ids give three calls and a three-item list in
            // the same order.
            foreach(int i in iD)
            {
                returning.Add(repository.GetQCTemplateByQCTemplateID(i));
                
            }
            return returning;
        }
        
        public List<QCTemplate> GetAll()
        {
            return repository.GetAllFromQCTemplate();
           
        }
        
        public QCTemplate InsertOne(QCTemplate domainObject)
        {
            repository.Add(domainObject);
            // The same instance that was passed in comes back.
            return domainObject;
        }
        
        public List<QCTemplate> InsertMany(List<QCTemplate> domainObject)
        {
            List<QCTemplate> returning = new List<QCTemplate>();
            // Adds happen in list order; an exception from one Add stops the loop with earlier
            // items already added.
            foreach(QCTemplate q in domainObject)
            {
                repository.Add(q);
                returning.Add(q);
            }
            return returning;
        }
        
        public void UpdateOne(QCTemplate domainObject)
        {
            repository.Save(domainObject);
            
        }
        
        public void UpdateMany(List<QCTemplate> domainObject)
        {
            foreach(QCTemplate q in domainObject)
            {
                repository.Save(q);
            }
            
        }
        
        public void DeleteOne(QCTemplate domainObject)
        {
            // Only QCTemplateID is used to pick what to remove.
            repository.Remove(domainObject.QCTemplateID);
            
        }
        
        public void DeleteMany(List<QCTemplate> domainObject)
        {
            foreach (QCTemplate q in domainObject)
            {
                repository.Remove(q.QCTemplateID);
            }
        }
        
        public List<QCTemplate> Search(WCFSearchParameter domainObject)
        {
            // Needs a bool or null in the first object slot, at least ten int slots and six string
            // slots.
            bool? Active = (bool?)domainObject.SearchObjects[0];
            int? QCTemplateID = domainObject.SearchInts[0];
            int? ProjectCategoryID = domainObject.SearchInts[1];
            int? ClientID = domainObject.SearchInts[2];
            int? BureauOfficeID = domainObject.SearchInts[3];
            int? TestCodeID = domainObject.SearchInts[4];
            int? SampleTypeID = domainObject.SearchInts[5];
            int? SampleMediaID = domainObject.SearchInts[6];
            int? CreatedBy = domainObject.SearchInts[7];
            int? ModifiedBy = domainObject.SearchInts[8];
            int? DeletedBy = domainObject.SearchInts[9];
            string PrimaryCharacteristics = domainObject.SearchStrings[0];
            string SecondaryCharacteristics = domainObject.SearchStrings[1];
            string TemplateNotes = domainObject.SearchStrings[2];
            string TemplateDescription = domainObject.SearchStrings[3];
            string ClientLabComment = domainObject.SearchStrings[4];
            string BureauLabComment = domainObject.SearchStrings[5];
            // BureauOfficeID through CreatedBy are each paired with the next string slot by
            // SearchHelper.StringOp. ProjectCategoryID, ClientID, ModifiedBy, DeletedBy, Active
            // and the last string are passed as read.
            return repository.GetQCTemplateSearch(QCTemplateID, ProjectCategoryID, SearchHelper.StringOp(BureauOfficeID, PrimaryCharacteristics), SearchHelper.StringOp(TestCodeID, SecondaryCharacteristics), SearchHelper.StringOp(SampleTypeID, TemplateNotes), SearchHelper.StringOp(SampleMediaID, TemplateDescription), SearchHelper.StringOp(CreatedBy, ClientLabComment), Active, ClientID, ModifiedBy, DeletedBy, BureauLabComment);            
            
        }
    }
}
