/*
 * Gives dynamic field template type entities the standard IDALDataController operations by
 * delegating to one repository that is shared across the type and created in the static
 * constructor. Reads, inserts, updates and deletes map one-to-one onto repository calls. The list
 * variants repeat the single-item call once per element and stop at the first exception. Search
 * unpacks numbered int and string slots from a WCFSearchParameter and forwards them by position to
 * the repository's search.
 */
using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Data controller of Dynamic field template type
    /// </summary>
    public class DynamicFieldTemplateTypeDataController : IDALDataController<DynamicFieldTemplateType>
    {
        /// <summary>
        /// One instance serves all callers because the field is static, and it is assigned only
        /// when the type initializes.
        /// </summary>
        private static DynamicFieldTemplateTypeRepository repository;

        /// <summary>
        /// The runtime runs this once, before the first member access. A throw here makes every
        /// later use of the class fail with TypeInitializationException.
        /// </summary>
        static DynamicFieldTemplateTypeDataController()
        {
            repository = new DynamicFieldTemplateTypeRepository("Oblavan");
        }

        #region IDALDataController Members

        public BraveNor.LIMS.DAL.BusinessEntities.DynamicFieldTemplateType GetOne(int iD)
        {
            // The result comes straight from the repository. This method adds no handling for an
            // ID that matches nothing.
            return repository.GetDynamicFieldTemplateTypeByDynamicFieldTemplateTypeID(iD);
        }

        public List<BraveNor.LIMS.DAL.BusinessEntities.DynamicFieldTemplateType> GetMany(List<int> iD)
        {
            // Null is the only input refused up front. An empty list skips the loop and returns an
            // empty list.
            if (iD == null)
                throw new Exception("You must supply an id for DynamicFieldTemplateType.GetMany.");

            List<BraveNor.LIMS.DAL.BusinessEntities.DynamicFieldTemplateType> returnVal = new List<BraveNor.LIMS.DAL.BusinessEntities.DynamicFieldTemplateType>();
            // Each ID costs one repository call and adds exactly one entry, so the output has the
            // same length and order as the input, duplicates included.
            foreach (int id in iD)
            {
                returnVal.Add(repository.GetDynamicFieldTemplateTypeByDynamicFieldTemplateTypeID(id));
            }
            return returnVal;
        }

        public List<BraveNor.LIMS.DAL.BusinessEntities.DynamicFieldTemplateType> GetAll()
        {
            return repository.GetAllFromDynamicFieldTemplateType();
        }

        public BraveNor.LIMS.DAL.BusinessEntities.DynamicFieldTemplateType InsertOne(BraveNor.LIMS.DAL.BusinessEntities.DynamicFieldTemplateType domainObject)
        {
            repository.Add(domainObject);
            // The object passed in is returned as is, so any change Add makes to it is visible to
            // the caller.
            return domainObject;
        }

        public List<BraveNor.LIMS.DAL.BusinessEntities.DynamicFieldTemplateType> InsertMany(List<BraveNor.LIMS.DAL.BusinessEntities.DynamicFieldTemplateType> domainObject)
        {
            List<BraveNor.LIMS.DAL.BusinessEntities.DynamicFieldTemplateType> returnVal = new List<BraveNor.LIMS.DAL.BusinessEntities.DynamicFieldTemplateType>();
            // Elements are added one at a time. An exception stops the loop with the earlier
            // elements already handed to Add, and nothing is returned.
            foreach (BraveNor.LIMS.DAL.BusinessEntities.DynamicFieldTemplateType obj in domainObject)
            {
                repository.Add(obj);
                returnVal.Add(obj);
            }
            return returnVal;
        }

        public void UpdateOne(BraveNor.LIMS.DAL.BusinessEntities.DynamicFieldTemplateType domainObject)
        {
            // Updates go through Save. The insert methods use Add instead.
            repository.Save(domainObject);
        }

        public void UpdateMany(List<BraveNor.LIMS.DAL.BusinessEntities.DynamicFieldTemplateType> domainObject)
        {
            foreach (BraveNor.LIMS.DAL.BusinessEntities.DynamicFieldTemplateType obj in domainObject)
            {
                // Each element gets its own Save call, in list order, and a null list throws
                // NullReferenceException at the foreach.
                repository.Save(obj);
            }
        }

        public void DeleteOne(BraveNor.LIMS.DAL.BusinessEntities.DynamicFieldTemplateType domainObject)
        {
            // Only DynamicFieldTemplateTypeID is read from the entity, so its other properties
            // play no part in the delete.
            repository.Remove(domainObject.DynamicFieldTemplateTypeID);
        }

        public void DeleteMany(List<BraveNor.LIMS.DAL.BusinessEntities.DynamicFieldTemplateType> domainObject)
        {
            foreach (BraveNor.LIMS.DAL.BusinessEntities.DynamicFieldTemplateType obj in domainObject)
            {
                // Deletes run one ID at a time, in list order. If one throws, the earlier ones are
                // not reversed here.
                repository.Remove(obj.DynamicFieldTemplateTypeID);

            }
        }
        #endregion

        /// <summary>
        /// Search Method without output parameter
        /// </summary>
        /// <param name="domainObject">WCF estimator Search Parameter object</param>
        /// <returns>List<DynamicFieldTemplateType> </returns>
        public List<BraveNor.LIMS.DAL.BusinessEntities.DynamicFieldTemplateType> Search(WCFSearchParameter domainObject)
        {
            /*SearchInts[0]---DynamicFieldTemplateTypeID;//int?; 
              SearchInts[1]---DynamicFieldTypeID;//int?; 
              SearchInts[2]---ObjectMappingID;//int?; 
              SearchInts[3]---Count;//int?; 
              SearchInts[4]---LoopBy;//int?; 
              SearchStrings[0]---DynamicFieldTemplateTypeName;//string; 
              SearchStrings[1]---DynamicFieldTemplateTypeDesc;//string; 
            */
            int? dynamicFieldTemplateTypeID  =  domainObject.SearchInts[0]; //int?  // DynamicFieldTemplateTypeID
            // The slots are read by index, so the caller must supply at least five int slots and
            // two string slots, placed as the block comment above lists them.
            int? dynamicFieldTypeID  =  domainObject.SearchInts[1]; //int?  // DynamicFieldTypeID
            int? objectMappingID  =  domainObject.SearchInts[2]; //int?  // ObjectMappingID
            int? count  =  domainObject.SearchInts[3]; //int?  // Count
            int? loopBy  =  domainObject.SearchInts[4]; //int?  // LoopBy
            // This string is not forwarded alone; it is paired with objectMappingID through
            // SearchHelper.StringOp in the call below.
            string dynamicFieldTemplateTypeName  = domainObject.SearchStrings[0]; //string  // DynamicFieldTemplateTypeName
            string dynamicFieldTemplateTypeDesc  = domainObject.SearchStrings[1]; //string  // DynamicFieldTemplateTypeDesc
            
            // The order is positional and must match the repository method. Five int slots and one
            // string slot reach it as six arguments, and the third argument is the StringOp
            // pairing of int slot 2 with string slot 0.
            return repository.GetDynamicFieldTemplateTypeSearch(
                 dynamicFieldTemplateTypeID 
                ,dynamicFieldTypeID 
                ,SearchHelper.StringOp(objectMappingID , dynamicFieldTemplateTypeName) 
                ,count 
                ,loopBy 
                ,dynamicFieldTemplateTypeDesc 
                
            );
        }
    }
}
