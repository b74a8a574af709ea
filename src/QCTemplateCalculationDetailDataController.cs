/*
 * Gives generic access to QCTemplateCalculationDetail records by passing each operation to one
 * static repository. The get, insert, update and delete methods act on one item, or loop over a
 * list and call the repository once per element in list order. Search reads twelve int slots and
 * six string slots from a WCFSearchParameter by position. It pairs five of the ints with strings
 * through SearchHelper.StringOp and passes the rest straight through to the repository's search
 * method.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class QCTemplateCalculationDetailDataController : IDALDataController<QCTemplateCalculationDetail>
    {
        /// <summary>
        /// One repository for the whole type, shared by every controller instance and set once by
        /// the static constructor.
        /// </summary>
        private static QCTemplateCalculationDetailRepository repository;
        static QCTemplateCalculationDetailDataController()
        {
            repository = new QCTemplateCalculationDetailRepository("Oblavan");
        }
        
        public QCTemplateCalculationDetail GetOne(int iD)
        {
            return repository.GetQCTemplateCalculationDetailByQCTemplateCalculationDetailID(iD);
            
        }
        
        public List<QCTemplateCalculationDetail> GetMany(List<int> iD)
        {
            // An empty list is allowed and simply yields an empty list; only null stops here.
            if(iD == null)
            {
                throw new System.Exception ( "You must supply an id for QCTemplateCalculationDetail.GetMany." );
            }
            
            List<QCTemplateCalculationDetail> returning = new List<QCTemplateCalculationDetail>();
            
            // Results keep the input order and size, so duplicate ids give duplicate entries.
            foreach(int i in iD)
            {
                returning.Add(repository.GetQCTemplateCalculationDetailByQCTemplateCalculationDetailID(i));
                
            }
            return returning;
        }
        
        public List<QCTemplateCalculationDetail> GetAll()
        {
            return repository.GetAllFromQCTemplateCalculationDetail();
           
        }
        
        public QCTemplateCalculationDetail InsertOne(QCTemplateCalculationDetail domainObject)
        {
            repository.Add(domainObject);
            // The caller gets back its own object, in whatever state the repository's Add leaves
            // it.
            return domainObject;
        }
        
        public List<QCTemplateCalculationDetail> InsertMany(List<QCTemplateCalculationDetail> domainObject)
        {
            List<QCTemplateCalculationDetail> returning = new List<QCTemplateCalculationDetail>();
            // Items go to the repository one by one, so a failure partway leaves the earlier items
            // already added.
            foreach(QCTemplateCalculationDetail q in domainObject)
            {
                repository.Add(q);
                returning.Add(q);
            }
            return returning;
        }
        
        public void UpdateOne(QCTemplateCalculationDetail domainObject)
        {
            repository.Save(domainObject);
            
        }
        
        public void UpdateMany(List<QCTemplateCalculationDetail> domainObject)
        {
            // Saves run in list order, and each one is a separate repository call.
            foreach(QCTemplateCalculationDetail q in domainObject)
            {
                repository.Save(q);
            }
            
        }
        
        public void DeleteOne(QCTemplateCalculationDetail domainObject)
        {
            // Removal uses the id alone; the object's other fields are not read.
            repository.Remove(domainObject.QCTemplateCalculationDetailID);
            
        }
        
        public void DeleteMany(List<QCTemplateCalculationDetail> domainObject)
        {
            foreach (QCTemplateCalculationDetail q in domainObject)
            {
                repository.Remove(q.QCTemplateCalculationDetailID);
            }
        }
        
        public List<QCTemplateCalculationDetail> Search(WCFSearchParameter domainObject)
        {
            // No object slot is read here, unlike the calculation controller, so this search takes
            // no Active flag.
            int? QCTemplateCalculationGroupMapping = domainObject.SearchInts[0];
            int? QCTemplateCalculationDetailID = domainObject.SearchInts[1];
            int? ChemicalID = domainObject.SearchInts[2];
            int? CalculationTypeID = domainObject.SearchInts[3];
            int? ReferenceMethodID = domainObject.SearchInts[4];
            int? CreatedBy = domainObject.SearchInts[5];
            int? ModifiedBy = domainObject.SearchInts[6];
            int? DeletedBy = domainObject.SearchInts[7];
            int? CalculationValueTypeID = domainObject.SearchInts[8];
            int? InstrumentResultTypeID = domainObject.SearchInts[9];
            // Slots 10 and 11 are read and passed on unnamed, so the caller must still fill all
            // twelve int positions.
            int? SearchInt10 = domainObject.SearchInts[10];
            int? SearchInt11 = domainObject.SearchInts[11];
            string CalculationString = domainObject.SearchStrings[0];
            string CalculationRounding = domainObject.SearchStrings[1];
            string CalculationStringCode = domainObject.SearchStrings[2];
            string CalculationNotes = domainObject.SearchStrings[3];
            string CalculationDescription = domainObject.SearchStrings[4];
            string DMSCalcType = domainObject.SearchStrings[5];
            // Five int/string pairs go through SearchHelper.StringOp. DeletedBy, the next four
            // ints and the sixth string are passed directly. Changing any slot position means
            // changing both the reads above and this argument list.
            return repository.GetQCTemplateCalculationDetailSearch(QCTemplateCalculationGroupMapping, QCTemplateCalculationDetailID, SearchHelper.StringOp(ChemicalID, CalculationString), SearchHelper.StringOp(CalculationTypeID, CalculationRounding), SearchHelper.StringOp(ReferenceMethodID, CalculationStringCode), SearchHelper.StringOp(CreatedBy, CalculationNotes), SearchHelper.StringOp(ModifiedBy, CalculationDescription), DeletedBy, CalculationValueTypeID, InstrumentResultTypeID, SearchInt10, SearchInt11, DMSCalcType);            
            
        }
    }
}
