/*
 * Provides the object mapping entity's IDALDataController operations by delegating to one static
 * repository built once for the type. Reads, inserts, updates and deletes each map onto the
 * matching repository call, and the list forms repeat that call once per element, in order. Search
 * unpacks bool, int, long and string slots of a WCFSearchParameter and forwards them by position.
 * GetManyObjectMappingsByField is an extra lookup that passes its three strings straight to the
 * repository.
 */
using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Data controller of Object mapping
    /// </summary>
    public class ObjectMappingDataController : IDALDataController<ObjectMapping>
    {
        /// <summary>
        /// Shared across all callers because it is static, and set only in the static constructor.
        /// </summary>
        private static ObjectMappingRepository repository;

        /// <summary>
        /// Runs once before first use of the type. If it throws, every later access to the class
        /// raises TypeInitializationException.
        /// </summary>
        static ObjectMappingDataController()
        {
            repository = new ObjectMappingRepository("Oblavan");
        }

        #region IDALDataController Members

        public BraveNor.LIMS.DAL.BusinessEntities.ObjectMapping GetOne(int iD)
        {
            // No check is made on the result, so a missing mapping is reported however the
            // repository reports it.
            return repository.GetObjectMappingByObjectMappingID(iD);
        }

        public List<BraveNor.LIMS.DAL.BusinessEntities.ObjectMapping> GetMany(List<int> iD)
        {
            // Only a null list is refused. An empty list returns an empty result.
            if (iD == null)
                throw new Exception("You must supply an id for ObjectMapping.GetMany.");

            List<BraveNor.LIMS.DAL.BusinessEntities.ObjectMapping> returnVal = new List<BraveNor.LIMS.DAL.BusinessEntities.ObjectMapping>();
            // One repository call per ID, so the output matches the input in length and order,
            // repeated IDs included.
            foreach (int id in iD)
            {
                returnVal.Add(repository.GetObjectMappingByObjectMappingID(id));
            }
            return returnVal;
        }

        public List<BraveNor.LIMS.DAL.BusinessEntities.ObjectMapping> GetAll()
        {
            return repository.GetAllFromObjectMapping();
        }

        public BraveNor.LIMS.DAL.BusinessEntities.ObjectMapping InsertOne(BraveNor.LIMS.DAL.BusinessEntities.ObjectMapping domainObject)
        {
            repository.Add(domainObject);
            // Hands back the object that was passed to Add, so any state Add leaves on it reaches
            // the caller.
            return domainObject;
        }

        public List<BraveNor.LIMS.DAL.BusinessEntities.ObjectMapping> InsertMany(List<BraveNor.LIMS.DAL.BusinessEntities.ObjectMapping> domainObject)
        {
            List<BraveNor.LIMS.DAL.BusinessEntities.ObjectMapping> returnVal = new List<BraveNor.LIMS.DAL.BusinessEntities.ObjectMapping>();
            // Adds run in list order. A null list throws NullReferenceException at this foreach,
            // and a mid-list exception leaves the earlier adds in place.
            foreach (BraveNor.LIMS.DAL.BusinessEntities.ObjectMapping obj in domainObject)
            {
                repository.Add(obj);
                returnVal.Add(obj);
            }
            return returnVal;
        }

        public void UpdateOne(BraveNor.LIMS.DAL.BusinessEntities.ObjectMapping domainObject)
        {
            // Updates use Save, and inserts use Add.
            repository.Save(domainObject);
        }

        public void UpdateMany(List<BraveNor.LIMS.DAL.BusinessEntities.ObjectMapping> domainObject)
        {
            foreach (BraveNor.LIMS.DAL.BusinessEntities.ObjectMapping obj in domainObject)
            {
                // Each element is saved individually, and nothing here groups the saves together.
                repository.Save(obj);
            }
        }

        public void DeleteOne(BraveNor.LIMS.DAL.BusinessEntities.ObjectMapping domainObject)
        {
            // Only ObjectMappingID is read from the passed entity.
            repository.Remove(domainObject.ObjectMappingID);
        }

        public void DeleteMany(List<BraveNor.LIMS.DAL.BusinessEntities.ObjectMapping> domainObject)
        {
            foreach (BraveNor.LIMS.DAL.BusinessEntities.ObjectMapping obj in domainObject)
            {
                // Removes each key in turn, and earlier removals stay done if a later one throws.
                repository.Remove(obj.ObjectMappingID);

            }
        }
        #endregion

        /// <summary>
        /// Search Method without output parameter
        /// </summary>
        /// <param name="domainObject">WCF estimator Search Parameter object</param>
        /// <returns>List<ObjectMapping> </returns>
        public List<BraveNor.LIMS.DAL.BusinessEntities.ObjectMapping> Search(WCFSearchParameter domainObject)
        {
            /*SearchObjects[0]---IsActive;//bool?; 
              SearchInts[0]---ObjectMappingID;//int?; 
              SearchInts[1]---ClassName;//int?; 
              SearchInts[2]---KeyPropertyName;//int?; 
              SearchInts[3]---ColumnName;//int?; 
              SearchInts[4]---IsIdentity;//int?; 
              SearchInts[5]---Direction;//int?; 
              SearchBigInts[0]---PropertyName;//long?; 
              SearchBigInts[1]---TableName;//long?; 
              SearchStrings[0]---CallingMethod;//string; 
              SearchStrings[1]---LIMSProperty;//string; 
              SearchStrings[2]---XMLLabel;//string; 
            */
            bool? isActive  =  (bool?)domainObject.SearchObjects[0]; //bool? // IsActive
            // The bool slot above must hold null or a boxed bool, or the cast throws
            // InvalidCastException. From here the int slots are read by index, so at least six are
            // required.
            int? objectMappingID  = domainObject.SearchInts[0]; //int?  // ObjectMappingID
            int? className  = domainObject.SearchInts[1]; //int?  // ClassName
            // keyPropertyName and columnName are not passed alone; below they are paired with
            // string slots 0 and 1 through SearchHelper.StringOp.
            int? keyPropertyName  = domainObject.SearchInts[2]; //int?  // KeyPropertyName
            int? columnName  = domainObject.SearchInts[3]; //int?  // ColumnName
            int? isIdentity  = domainObject.SearchInts[4]; //int?  // IsIdentity
            int? direction  = domainObject.SearchInts[5]; //int?  // Direction
            // The two long slots come from SearchBigInts and pass through unchanged.
            long? propertyName  = domainObject.SearchBigInts[0]; //long?  // PropertyName
            long? tableName  = domainObject.SearchBigInts[1]; //long?  // TableName
            string callingMethod  = domainObject.SearchStrings[0]; //string  // CallingMethod
            string lIMSProperty  = domainObject.SearchStrings[1]; //string  // LIMSProperty
            // String slot 2 is the only string forwarded without pairing.
            string xMLLabel  = domainObject.SearchStrings[2]; //string  // XMLLabel
            // Ten positional arguments are passed, in the repository's order rather than the slot
            // order. For example, className goes seventh and isActive sixth.
            return repository.GetObjectMappingSearch(
                 objectMappingID 
                ,SearchHelper.StringOp(keyPropertyName , callingMethod) 
                ,propertyName 
                ,SearchHelper.StringOp(columnName , lIMSProperty) 
                ,tableName 
                ,isActive 
                ,className 
                ,isIdentity 
                ,direction 
                ,xMLLabel 
            );
        }

        /// <summary>
        /// Gets object mappings by field
        /// </summary>
        /// <param name="xmlFields"></param>
        /// <param name="searchField"></param>
        /// <param name="extraParameter"></param>
        public List<ObjectMapping> GetManyObjectMappingsByField(string xmlFields, string searchField, string extraParameter = "")
        {
            // The three strings are forwarded as given; callers may leave out the third, which
            // then takes its declared default.
            return repository.GetManyObjectMappingsByField(xmlFields, searchField, extraParameter);
        }
    }
}
