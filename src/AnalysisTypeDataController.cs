/*
 * Wraps a shared static AnalysisTypeRepository in the IDALDataController contract for AnalysisType
 * records. Each method forwards to one repository call, or loops over a list making one call per
 * item. Search maps a WCFSearchParameter's positional arrays onto the repository's filter
 * arguments.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using System;
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class AnalysisTypeDataController : IDALDataController<AnalysisType>
    {
        /// <summary>
        /// Shared by every instance and set once in the static constructor.
        /// </summary>
        private static AnalysisTypeRepository repository;
        
        static AnalysisTypeDataController()
        {
            repository = new AnalysisTypeRepository("Oblavan");
        }
        
        public AnalysisType GetOne(int iD)
        {
            return repository.GetAnalysisTypeByAnalysisTypeID(iD);
        }
        
        public List<AnalysisType> GetMany(List<int> iD)
        {
            if(iD == null)
            {
                throw new Exception("You must supply an id for AnalysisType.GetMany.");
            }
            
            List<AnalysisType> list = new List<AnalysisType>();
            
            // Results follow input order with one entry per ID, duplicates included; an empty list
            // gives an empty result.
            foreach (int id in iD)
            {
                list.Add(repository.GetAnalysisTypeByAnalysisTypeID(id));
            }
            
            return list;
        }
        
        public List<AnalysisType> GetAll()
        {
            return repository.GetAllFromAnalysisType();
        }

        public AnalysisType InsertOne(AnalysisType domainObject)
        {
            repository.Add(domainObject);
            return domainObject;

        }
        
        public List<AnalysisType> InsertMany(List<AnalysisType> domainObject)
        {
            List<AnalysisType> list = new List<AnalysisType>();
            
            // If Add throws partway, the items already added are not undone by this loop and
            // nothing is returned.
            foreach (var item in domainObject)
            {
                repository.Add(item);
                list.Add(item);
            }
            
            return list;
        }
        
        public void UpdateOne(AnalysisType domainObject)
        {
            repository.Save(domainObject);
        }
        
        public void UpdateMany(List<AnalysisType> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Save(item);
            }
        }
        
        public void DeleteOne(AnalysisType domainObject)
        {
            // Deletion is keyed on AnalysisTypeID alone.
            repository.Remove(domainObject.AnalysisTypeID);
        }
        
        public void DeleteMany(List<AnalysisType> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Remove(item.AnalysisTypeID);
            }   
        }

        public List<AnalysisType> Search(WCFSearchParameter domainObject)
        {
            // SearchObjects[0] must be null or a boxed bool. SearchInts needs at least 4 entries
            // and SearchStrings at least 2, or indexing throws. SearchHelper.StringOp combines
            // SearchInts[1] with SearchStrings[0] for the analysis-code filter, while
            // OldAnalysisCode is passed as plain text.
            bool? Active = (bool?)domainObject.SearchObjects[0];
            int? AnalyticalSetupID = domainObject.SearchInts[0];
            int? LocationID = domainObject.SearchInts[1];
            int? AnalyticalMethodID = domainObject.SearchInts[2];
            int? AnalysisTypeID = domainObject.SearchInts[3];
            string AnalysisCode = domainObject.SearchStrings[0];
            string OldAnalysisCode = domainObject.SearchStrings[1];

            return repository.GetAnalysisTypeSearch(Active, AnalyticalSetupID, SearchHelper.StringOp(domainObject.SearchInts[1], domainObject.SearchStrings[0]), AnalyticalMethodID, AnalysisTypeID, OldAnalysisCode);
        }
        
    }
}
