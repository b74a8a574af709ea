/*
 * Passes master configuration mapping operations to one static MasterConfigMappingRepository,
 * using the Source string as the lookup key. It implements no controller interface, and unlike the
 * numeric-key controllers, its delete methods hand the repository the whole object. GetManyByIDs
 * sends one string of ids plus a field name to the repository in a single call, while GetMany
 * loops one lookup per source. ProcessManyMasterConfigMappingXML serialises a list to one XML
 * string for the repository, and Search maps positional WCFSearchParameter slots onto repository
 * search arguments.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Class to control all MasterConfigMapping business logic.
    /// </summary>
    public class MasterConfigMappingDataController
    {
        #region initialisation
        /// <summary>
        /// Assigned once by the static constructor and shared by every instance.
        /// </summary>
        private static MasterConfigMappingRepository repository;
        static MasterConfigMappingDataController()
        {
            // If this throws, each use of the class fails with TypeInitializationException.
            repository = new MasterConfigMappingRepository("Oblavan");
        }
        #endregion
        #region GetOne
        /// <summary>
        /// Gets a single MasterConfigMapping.
        /// </summary>
        /// <param name="iD">Source string.</param>
        /// <returns>A MasterConfigMapping object.</returns>
        public MasterConfigMapping GetOne(string iD)
        {
            // The lookup is by Source, so the id parameter is a source string rather than a
            // number.
            return repository.GetMasterConfigMappingBySource(iD);                                    
        }
        #endregion
        #region GetMany
        /// <summary>
        /// Gets many MasterConfigMappings.
        /// </summary>
        /// <param name="iD">List of source strings.</param>
        /// <returns>A List of MasterConfigMapping objects.</returns>
        public List<MasterConfigMapping> GetMany(List<string> iD)
        {
            // A null list throws a plain Exception, while an empty list yields an empty result.
            if (iD == null)
            {
                throw new Exception("You must supply an id for MasterConfigMapping.GetMany.");
            }

            List<MasterConfigMapping> masterConfigMappingList = new List<MasterConfigMapping>();

            // Lookups run in input order, one per source, and a repeated source is fetched again.
            foreach (string id in iD)
            {
                masterConfigMappingList.Add(repository.GetMasterConfigMappingBySource(id));
            }

            return masterConfigMappingList;
        }
        #endregion  
        #region GetAll
        /// <summary>
        /// Gets all MasterConfigMappings.
        /// </summary>
        /// <returns>A List of MasterConfigMapping objects.</returns>
        public List<MasterConfigMapping> GetAll()
        {
            return repository.GetAllFromMasterConfigMapping();
        }
        #endregion
        #region GetManyByIDs
        /// <summary>
        /// Gets many MasterConfigMappings by comma seperated string or xml list.
        /// </summary>
        /// <param name="strXMLIDs">The ids to look up.</param>
        /// <param name="FieldName">The field the ids refer to.</param>
        /// <returns>A List of MasterConfigMapping objects.</returns>
        public List<MasterConfigMapping> GetManyByIDs(string strXMLIDs, string FieldName)
        {
            // Both null and "" are rejected here. FieldName gets no check and is passed through as
            // given.
            if (string.IsNullOrEmpty(strXMLIDs))
            {
                throw new Exception("You must supply an XML containing job ids for MasterConfigMappingDataController.GetManyByIDs.");
            }

            return repository.GetManyMasterConfigMappingByIDs(strXMLIDs, FieldName);                    
        }

        #endregion  
        #region InsertOne
        /// <summary>
        /// Inserts a single MasterConfigMapping.
        /// </summary>
        /// <param name="domainObject">A MasterConfigMapping object</param>
        /// <returns>A MasterConfigMapping object.</returns>
        public MasterConfigMapping InsertOne(MasterConfigMapping domainObject)
        {                  
            // Returns the same instance, so any values the repository sets during Add are visible
            // to the caller.
            repository.Add(domainObject);
            return domainObject;
        }
        #endregion
        #region InsertMany
        /// <summary>
        /// Inserts many MasterConfigMappings.
        /// </summary>
        /// <param name="domainObject">A list of MasterConfigMapping objects.</param>
        /// <returns>A list of MasterConfigMapping objects.</returns>
        public List<MasterConfigMapping> InsertMany(List<MasterConfigMapping> domainObject)
        {
            List<MasterConfigMapping> masterConfigMappingList = new List<MasterConfigMapping>();            

            // A null list throws NullReferenceException here. A failing Add leaves earlier items
            // already handed to the repository.
            foreach (MasterConfigMapping masterConfigMapping in domainObject)
            {                
                repository.Add(masterConfigMapping);
                masterConfigMappingList.Add(masterConfigMapping);
            }
            
            return masterConfigMappingList;
        }
        #endregion
        #region UpdateOne
        /// <summary>
        /// Updates a single MasterConfigMapping.
        /// </summary>
        /// <param name="domainObject">A MasterConfigMapping object.</param>
        public void UpdateOne(MasterConfigMapping domainObject)
        {                                    
            repository.Save(domainObject);
        }
        #endregion
        #region UpdateMany
        /// <summary>
        /// Updates many MasterConfigMappings.
        /// </summary>
        /// <param name="domainObject">A list of MasterConfigMapping objects.</param>
        public void UpdateMany(List<MasterConfigMapping> domainObject)
        {            
            // Items are saved one by one, with no grouping, so a failure stops the loop midway.
            foreach (MasterConfigMapping masterConfigMapping in domainObject)
            {                
                repository.Save(masterConfigMapping);
            }
        }
        #endregion
        #region DeleteOne
        /// <summary>
        /// Deletes a single MasterConfigMapping.
        /// </summary>
        /// <param name="domainObject">A MasterConfigMapping object.</param>
        public void DeleteOne(MasterConfigMapping domainObject)
        {            
            // The whole object goes to Remove, so which fields identify the row is decided by the
            // repository.
            repository.Remove(domainObject);
        }
        #endregion
        #region DeleteMany
        /// <summary>
        /// Deletes many MasterConfigMappings.
        /// </summary>
        /// <param name="domainObject">A list of MasterConfigMapping objects.</param>
        public void DeleteMany(List<MasterConfigMapping> domainObject)
        {                       
            foreach (MasterConfigMapping masterConfigMapping in domainObject)
            {                
                repository.Remove(masterConfigMapping);
            }
            
        }
        #endregion        
        #region ProcessManyMasterConfigMappingXML
        /// <summary>
        /// Process MasterConfigMapping XML
        /// </summary>
        /// <returns>A List of MasterConfigMapping objects.</returns>
        public List<MasterConfigMapping> ProcessManyMasterConfigMappingXML(List<MasterConfigMapping> items)
        {
            // One document for the whole batch, with one MasterConfigMapping element per item in a
            // fixed child order. No numeric ID element is written, and Source comes first.
            StringBuilder xml = new StringBuilder("<MasterConfigMappings>");

            foreach (MasterConfigMapping mcm in items)
            {

                xml.AppendLine("<MasterConfigMapping>");

                // All four key strings go through Global.ReplaceSepciaCharacterXML.
                xml.AppendLine("<Source>" + Global.ReplaceSepciaCharacterXML(mcm.Source) + "</Source>");
                xml.AppendLine("<SourceID>" + Global.ReplaceSepciaCharacterXML(mcm.SourceID) + "</SourceID>");
                xml.AppendLine("<Target>" + Global.ReplaceSepciaCharacterXML(mcm.Target) + "</Target>");
                xml.AppendLine("<TargetID>" + Global.ReplaceSepciaCharacterXML(mcm.TargetID) + "</TargetID>");
                // A missing nullable value becomes an empty element, and a bool is written as
                // "True" or "False".
                if (mcm.Active == null)
                    xml.AppendLine("<Active></Active>");
                else
                    xml.AppendLine("<Active>" + mcm.Active.Value.ToString() + "</Active>");
                if (mcm.Flags == null)
                    xml.AppendLine("<Flags></Flags>");
                else
                    xml.AppendLine("<Flags>" + mcm.Flags.Value.ToString() + "</Flags>");
                xml.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(mcm.CreatedBy) + "</CreatedBy>");
                // hh with tt and the invariant culture gives a 12-hour time with AM/PM, so
                // 14:05:09 is written as 02:05:09 PM after the date part.
                if (mcm.CreatedOn == null)
                    xml.AppendLine("<CreatedOn></CreatedOn>");
                else
                    xml.AppendLine("<CreatedOn>" + mcm.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                xml.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(mcm.LastUpdatedBy) + "</LastUpdatedBy>");
                if (mcm.LastUpdatedOn == null)
                    xml.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                else
                    xml.AppendLine("<LastUpdatedOn>" + mcm.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                // ActionRequired goes through ReplaceSepciaCharacterXML, like the other text
                // fields.
                if (string.IsNullOrEmpty(mcm.ActionRequired))
                    xml.AppendLine("<ActionRequired></ActionRequired>");
                else
                    xml.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(mcm.ActionRequired) + "</ActionRequired>");                    

                xml.AppendLine("</MasterConfigMapping>");
            }
            xml.AppendLine("</MasterConfigMappings>");
         
            return repository.ProcessManyMasterConfigMappingXML(xml.ToString());
        }
        #endregion
        #region Search
        /// <summary>
        /// Searches the MasterConfigMapping table for the SearchParameter supplied.
        /// </summary>
        /// <returns>A list of MasterConfigMapping objects.</returns>
        public List<MasterConfigMapping> Search(WCFSearchParameter domainObject)
        {
            // SearchObjects[0] must be a boxed bool or null, or the cast throws
            // InvalidCastException.
            bool? active = (bool?)(domainObject.SearchObjects[0]);
            // Here slots 0 to 3 of SearchInts are the string operators, and slots 4 and 5 are
            // flags and the flags operator, the reverse of the other controllers' order.
            int? searchStringOp1 = (domainObject.SearchInts)[0];
            int? searchStringOp2 = (domainObject.SearchInts)[1];
            int? searchStringOp3 = (domainObject.SearchInts)[2];
            int? searchStringOp4 = (domainObject.SearchInts)[3];
            int? flags = (domainObject.SearchInts)[4];
            int? flagsOperator = (domainObject.SearchInts)[5];
            string source = (domainObject.SearchStrings)[0];
            string sourceID = (domainObject.SearchStrings)[1];
            string target = (domainObject.SearchStrings)[2];
            string targetID = (domainObject.SearchStrings)[3];
            string sortParameter = (domainObject.SearchStrings)[4];

            // Each operator pairs with the string at the same index through SearchHelper.StringOp.
            // flagsOperator is passed as int? without narrowing to short?.
            return repository.GetMasterConfigMappingSearch(SearchHelper.StringOp(searchStringOp1, source),SearchHelper.StringOp(searchStringOp2, sourceID),SearchHelper.StringOp(searchStringOp3, target),SearchHelper.StringOp(searchStringOp4, targetID),active,flags,flagsOperator,sortParameter);
        }
        #endregion
    }
}
