/*
 * Provides data access for dynamic field template entities by turning each IDALDataController call
 * into calls on one static repository, which is built once for the whole type. Single-item methods
 * forward straight to the repository. The list methods loop and make one repository call per
 * element, in list order, and nothing here undoes earlier calls if a later one throws. Search
 * reads fixed slots of a WCFSearchParameter into typed locals and passes them by position to the
 * repository's search method.
 */
using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Data controller of Dynamic field template
    /// </summary>
    public class DynamicFieldTemplateDataController : IDALDataController<DynamicFieldTemplate>
    {
        /// <summary>
        /// Static, so every instance of this controller and every caller shares this one repository
        /// object; only the static constructor assigns it.
        /// </summary>
        private static DynamicFieldTemplateRepository repository;

        /// <summary>
        /// Runs once, before the type is first used. If the repository constructor throws here, the
        /// type cannot be used and every later access raises TypeInitializationException.
        /// </summary>
        static DynamicFieldTemplateDataController()
        {
            repository = new DynamicFieldTemplateRepository("Oblavan");
        }

        #region IDALDataController Members

        public BraveNor.LIMS.DAL.BusinessEntities.DynamicFieldTemplate GetOne(int iD)
        {
            // There is no null or existence check here, so whatever the repository returns for an
            // unknown ID reaches the caller unchanged.
            return repository.GetDynamicFieldTemplateByDynamicFieldTemplateID(iD);
        }

        public List<BraveNor.LIMS.DAL.BusinessEntities.DynamicFieldTemplate> GetMany(List<int> iD)
        {
            // A null list is rejected before any lookup is made. An empty list passes this check
            // and yields an empty result.
            if (iD == null)
                throw new Exception("You must supply an id for DynamicFieldTemplate.GetMany.");

            List<BraveNor.LIMS.DAL.BusinessEntities.DynamicFieldTemplate> returnVal = new List<BraveNor.LIMS.DAL.BusinessEntities.DynamicFieldTemplate>();
            // Makes one repository lookup per ID, in list order. IDs [3, 7] give a two-item list
            // with the template for 3 first, and [3, 3] makes two lookups and returns two entries.
            foreach (int id in iD)
            {
                returnVal.Add(repository.GetDynamicFieldTemplateByDynamicFieldTemplateID(id));
            }
            return returnVal;
        }

        public List<BraveNor.LIMS.DAL.BusinessEntities.DynamicFieldTemplate> GetAll()
        {
            return repository.GetAllFromDynamicFieldTemplate();
        }

        public BraveNor.LIMS.DAL.BusinessEntities.DynamicFieldTemplate InsertOne(BraveNor.LIMS.DAL.BusinessEntities.DynamicFieldTemplate domainObject)
        {
            repository.Add(domainObject);
            // Returns the same reference that was handed to Add, so the caller sees whatever state
            // Add leaves on that object.
            return domainObject;
        }

        public List<BraveNor.LIMS.DAL.BusinessEntities.DynamicFieldTemplate> InsertMany(List<BraveNor.LIMS.DAL.BusinessEntities.DynamicFieldTemplate> domainObject)
        {
            List<BraveNor.LIMS.DAL.BusinessEntities.DynamicFieldTemplate> returnVal = new List<BraveNor.LIMS.DAL.BusinessEntities.DynamicFieldTemplate>();
            // A null list throws NullReferenceException at this foreach. An empty list returns an
            // empty result without calling the repository.
            foreach (BraveNor.LIMS.DAL.BusinessEntities.DynamicFieldTemplate obj in domainObject)
            {
                repository.Add(obj);
                // The result holds the input references in input order. If an Add throws partway,
                // the earlier adds stay done and no list is returned.
                returnVal.Add(obj);
            }
            return returnVal;
        }

        public void UpdateOne(BraveNor.LIMS.DAL.BusinessEntities.DynamicFieldTemplate domainObject)
        {
            // Save is used for updates, while InsertOne and InsertMany go through Add.
            repository.Save(domainObject);
        }

        public void UpdateMany(List<BraveNor.LIMS.DAL.BusinessEntities.DynamicFieldTemplate> domainObject)
        {
            foreach (BraveNor.LIMS.DAL.BusinessEntities.DynamicFieldTemplate obj in domainObject)
            {
                // Each entity is saved in its own call, so a failure partway leaves the earlier
                // saves in place.
                repository.Save(obj);
            }
        }

        public void DeleteOne(BraveNor.LIMS.DAL.BusinessEntities.DynamicFieldTemplate domainObject)
        {
            // Only the key is read from the entity, so an object with just DynamicFieldTemplateID
            // set is enough to delete a row.
            repository.Remove(domainObject.DynamicFieldTemplateID);
        }

        public void DeleteMany(List<BraveNor.LIMS.DAL.BusinessEntities.DynamicFieldTemplate> domainObject)
        {
            foreach (BraveNor.LIMS.DAL.BusinessEntities.DynamicFieldTemplate obj in domainObject)
            {
                repository.Remove(obj.DynamicFieldTemplateID);

            }
        }
        #endregion

        /// <summary>
        /// Search Method without output parameter
        /// </summary>
        /// <param name="domainObject">WCF estimator Search Parameter object</param>
        /// <returns>List<DynamicFieldTemplate> </returns>
        public List<BraveNor.LIMS.DAL.BusinessEntities.DynamicFieldTemplate> Search(WCFSearchParameter domainObject)
        {
            /*SearchInts[0]---DynamicFieldTemplateID;//int?; 
              SearchInts[1]---DynamicFieldTypeID;//int?; 
              SearchInts[2]---DynamicFieldTemplateTypeID;//int?; 
              SearchInts[3]---DynamicFieldTemplateName;//int?; 
              SearchInts[4]---DynamicFieldTemplateDesc;//int?; 
              SearchInts[5]---AddRecordMode;//int?; 
              SearchStrings[0]---XMLFormat;//string; 
              SearchStrings[1]---SQLCommand;//string; 
            */
            int? dynamicFieldTemplateID  =  domainObject.SearchInts[0]; //int?  // DynamicFieldTemplateID
            // Every slot is read by a fixed index, so the caller must fill at least six int slots
            // and two string slots, in the order the block comment above gives.
            int? dynamicFieldTypeID  =  domainObject.SearchInts[1]; //int?  // DynamicFieldTypeID
            int? dynamicFieldTemplateTypeID  =  domainObject.SearchInts[2]; //int?  // DynamicFieldTemplateTypeID
            // This value is not passed on by itself; below it is paired with string slot 0 through
            // SearchHelper.StringOp to form a single repository argument.
            int? dynamicFieldTemplateName  =  domainObject.SearchInts[3]; //int?  // DynamicFieldTemplateName
            int? dynamicFieldTemplateDesc  =  domainObject.SearchInts[4]; //int?  // DynamicFieldTemplateDesc
            int? addRecordMode  =  domainObject.SearchInts[5]; //int?  // AddRecordMode
            string xMLFormat  = domainObject.SearchStrings[0]; //string  // XMLFormat
            string sQLCommand  = domainObject.SearchStrings[1]; //string  // SQLCommand
            
            // Arguments are positional, so their order must match the repository's parameter list.
            // Six values go in: int slots 0, 1, 2, 4 and 5 and string slot 1 pass unchanged, and
            // the fourth argument is the StringOp pair.
            return repository.GetDynamicFieldTemplateSearch(
                 dynamicFieldTemplateID 
                ,dynamicFieldTypeID 
                ,dynamicFieldTemplateTypeID 
                ,SearchHelper.StringOp(dynamicFieldTemplateName , xMLFormat) 
                ,dynamicFieldTemplateDesc 
                ,addRecordMode 
                ,sQLCommand 
                
            );
        }
    }
}
