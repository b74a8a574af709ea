/*
 * Connects callers to one static ManufacturerModelRepository for manufacturer model records. The
 * read, insert, update and delete methods each forward to a matching repository call. Their list
 * versions loop over the single-item calls, one repository round per item.
 * ProcessManyManufacturerModelXML turns a list of entities into one XML string and returns
 * whatever list the repository gives back for it. Search reads typed filters from fixed positions
 * of a WCFSearchParameter, pairs each text filter with its operator through SearchHelper.StringOp,
 * and passes all of it to a single repository search.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Class to control all ManufacturerModel business logic.
    /// </summary>
    public class ManufacturerModelDataController: IDALDataController<ManufacturerModel>
    {
        #region initialisation
        /// <summary>
        /// Created once by the static constructor, which the runtime runs before the class is first
        /// used, so every instance of the controller works against this same repository object.
        /// </summary>
        private static ManufacturerModelRepository repository;
        static ManufacturerModelDataController()
        {
            // If this constructor throws, the runtime wraps the failure in
            // TypeInitializationException, and every later use of the class fails with that
            // exception.
            repository = new ManufacturerModelRepository("Oblavan");
        }
        #endregion
        #region GetOne
        /// <summary>
        /// Gets a single ManufacturerModel.
        /// </summary>
        /// <param name="iD">Int integer.</param>
        /// <returns>A ManufacturerModel object.</returns>
        public ManufacturerModel GetOne(int iD)
        {
            return repository.GetManufacturerModelByManufacturerModelID(iD);                                    
        }
        #endregion
        #region GetMany
        /// <summary>
        /// Gets many ManufacturerModels.
        /// </summary>
        /// <param name="iD">List int integers.</param>
        /// <returns>A List of ManufacturerModel objects.</returns>
        public List<ManufacturerModel> GetMany(List<int> iD)
        {
            // A null list is rejected with a plain Exception, while an empty list passes and
            // yields an empty result.
            if (iD == null)
            {
                throw new Exception("You must supply an id for ManufacturerModel.GetMany.");
            }

            List<ManufacturerModel> manufacturerModelList = new List<ManufacturerModel>();

            // There is one lookup per id, in input order, so the result runs parallel to the
            // input: ids 4, 9, 4 give three entries, and record 4 is fetched twice.
            foreach (int id in iD)
            {
                manufacturerModelList.Add(repository.GetManufacturerModelByManufacturerModelID(id));
            }

            return manufacturerModelList;
        }
        #endregion  
        #region GetAll
        /// <summary>
        /// Gets all ManufacturerModels.
        /// </summary>
        /// <returns>A List of ManufacturerModel objects.</returns>
        public List<ManufacturerModel> GetAll()
        {
            return repository.GetAllFromManufacturerModel();
        }
        #endregion  
        #region InsertOne
        /// <summary>
        /// Inserts a single ManufacturerModel.
        /// </summary>
        /// <param name="domainObject">A ManufacturerModel object</param>
        /// <returns>A ManufacturerModel object.</returns>
        public ManufacturerModel InsertOne(ManufacturerModel domainObject)
        {                  
            // The argument instance itself is returned, so any values the repository sets on it
            // during Add are visible to the caller.
            repository.Add(domainObject);
            return domainObject;
        }
        #endregion
        #region InsertMany
        /// <summary>
        /// Inserts many ManufacturerModels.
        /// </summary>
        /// <param name="domainObject">A list of ManufacturerModel objects.</param>
        /// <returns>A list of ManufacturerModel objects.</returns>
        public List<ManufacturerModel> InsertMany(List<ManufacturerModel> domainObject)
        {
            // A null list throws NullReferenceException at the foreach. If one Add throws, the
            // items before it have already been passed to the repository, and the exception
            // propagates without this list being returned.
            List<ManufacturerModel> manufacturerModelList = new List<ManufacturerModel>();            

            foreach (ManufacturerModel manufacturerModel in domainObject)
            {                
                repository.Add(manufacturerModel);
                manufacturerModelList.Add(manufacturerModel);
            }
            
            return manufacturerModelList;
        }
        #endregion
        #region UpdateOne
        /// <summary>
        /// Updates a single ManufacturerModel.
        /// </summary>
        /// <param name="domainObject">A ManufacturerModel object.</param>
        public void UpdateOne(ManufacturerModel domainObject)
        {                                    
            repository.Save(domainObject);
        }
        #endregion
        #region UpdateMany
        /// <summary>
        /// Updates many ManufacturerModels.
        /// </summary>
        /// <param name="domainObject">A list of ManufacturerModel objects.</param>
        public void UpdateMany(List<ManufacturerModel> domainObject)
        {            
            // Items are saved one at a time, so an exception stops the loop with earlier items
            // already passed to Save and later ones untouched.
            foreach (ManufacturerModel manufacturerModel in domainObject)
            {                
                repository.Save(manufacturerModel);
            }
        }
        #endregion
        #region DeleteOne
        /// <summary>
        /// Deletes a single ManufacturerModel.
        /// </summary>
        /// <param name="domainObject">A ManufacturerModel object.</param>
        public void DeleteOne(ManufacturerModel domainObject)
        {            
            // Only ManufacturerModelID reaches the repository, so the object's other properties
            // play no part in the delete. A null argument throws here.
            repository.Remove(domainObject.ManufacturerModelID);
        }
        #endregion
        #region DeleteMany
        /// <summary>
        /// Deletes many ManufacturerModels.
        /// </summary>
        /// <param name="domainObject">A list of ManufacturerModel objects.</param>
        public void DeleteMany(List<ManufacturerModel> domainObject)
        {                       
            foreach (ManufacturerModel manufacturerModel in domainObject)
            {                
                repository.Remove(manufacturerModel.ManufacturerModelID);
            }
            
        }
        #endregion        
        #region ProcessManyManufacturerModelXML
        /// <summary>
        /// Process ManufacturerModel XML
        /// </summary>
        /// <returns>A List of ManufacturerModel objects.</returns>
        public List<ManufacturerModel> ProcessManyManufacturerModelXML(List<ManufacturerModel> items)
        {
            // Builds one document for the whole batch, with one ManufacturerModel element per
            // item, each holding the same fixed sequence of child elements.
            StringBuilder xml = new StringBuilder("<ManufacturerModels>");

            foreach (ManufacturerModel md in items)
            {

                xml.AppendLine("<ManufacturerModel>");

                xml.AppendLine("<ManufacturerModelID>" + md.ManufacturerModelID.ToString() + "</ManufacturerModelID>");
                // Nullable values with no value are written as an empty element rather than left
                // out, so every item carries the same set of tags.
                if (md.ManufacturerID == null)
                    xml.AppendLine("<ManufacturerID></ManufacturerID>");
                else
                    xml.AppendLine("<ManufacturerID>" + md.ManufacturerID.Value.ToString() + "</ManufacturerID>");
                // Text fields are passed through Global.ReplaceSepciaCharacterXML before being
                // placed between their tags.
                xml.AppendLine("<ModelName>" + Global.ReplaceSepciaCharacterXML(md.ModelName) + "</ModelName>");
                xml.AppendLine("<ModelDescription>" + Global.ReplaceSepciaCharacterXML(md.ModelDescription) + "</ModelDescription>");
                xml.AppendLine("<SerialNo>" + Global.ReplaceSepciaCharacterXML(md.SerialNo) + "</SerialNo>");
                // A bool value's ToString writes "True" or "False", capitalised.
                if (md.IsComponent == null)
                    xml.AppendLine("<IsComponent></IsComponent>");
                else
                    xml.AppendLine("<IsComponent>" + md.IsComponent.Value.ToString() + "</IsComponent>");
                if (md.UnitTypeID == null)
                    xml.AppendLine("<UnitTypeID></UnitTypeID>");
                else
                    xml.AppendLine("<UnitTypeID>" + md.UnitTypeID.Value.ToString() + "</UnitTypeID>");
                xml.AppendLine("<Unit>" + Global.ReplaceSepciaCharacterXML(md.Unit) + "</Unit>");
                if (md.Active == null)
                    xml.AppendLine("<Active></Active>");
                else
                    xml.AppendLine("<Active>" + md.Active.Value.ToString() + "</Active>");
                if (md.Flags == null)
                    xml.AppendLine("<Flags></Flags>");
                else
                    xml.AppendLine("<Flags>" + md.Flags.Value.ToString() + "</Flags>");
                xml.AppendLine("<LocationID>" + md.LocationID.ToString() + "</LocationID>");
                xml.AppendLine("<DivisionID>" + md.DivisionID.ToString() + "</DivisionID>");
                // The hh and tt specifiers give a 12-hour clock with an AM/PM marker, and the
                // invariant culture fixes the separators and the marker whatever the server
                // locale. A time of 14:05:09 is written as 02:05:09 PM after the date part.
                if (md.CreatedOn == null)
                    xml.AppendLine("<CreatedOn></CreatedOn>");
                else
                    xml.AppendLine("<CreatedOn>" + md.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                xml.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(md.CreatedBy) + "</CreatedBy>");
                if (md.LastUpdatedOn == null)
                    xml.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                else
                    xml.AppendLine("<LastUpdatedOn>" + md.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                xml.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(md.LastUpdatedBy) + "</LastUpdatedBy>");
                // ActionRequired goes through ReplaceSepciaCharacterXML, like the other text
                // fields.
                if (string.IsNullOrEmpty(md.ActionRequired))
                    xml.AppendLine("<ActionRequired></ActionRequired>");
                else
                    xml.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(md.ActionRequired) + "</ActionRequired>");                    

                xml.AppendLine("</ManufacturerModel>");
            }
            xml.AppendLine("</ManufacturerModels>");
         
            return repository.ProcessManyManufacturerModelXML(xml.ToString());
        }
        #endregion
        #region Search
        /// <summary>
        /// Searches the ManufacturerModel table for the SearchParameter supplied.
        /// </summary>
        /// <returns>A list of ManufacturerModel objects.</returns>
        public List<ManufacturerModel> Search(WCFSearchParameter domainObject)
        {
            // SearchObjects[0] must hold a boxed bool or null. Null leaves the active filter
            // unset, and any other type throws InvalidCastException.
            bool? active = (bool?)(domainObject.SearchObjects[0]);
            // SearchInts is read by position. Slots 0 to 3 are the ID, manufacturer, unit type and
            // component filters, slots 4 and 5 are flags and the flags operator, and slots 6 to 11
            // are operators. A shorter collection throws at the first missing index.
            int? manufacturerModelID = (domainObject.SearchInts)[0];
            int? manufacturerID = (domainObject.SearchInts)[1];
            int? unitTypeID = (domainObject.SearchInts)[2];
            int? isComponent = (domainObject.SearchInts)[3];
            int? flags = (domainObject.SearchInts)[4];
            int? flagsOperator = (domainObject.SearchInts)[5];
            int? searchStringOp1 = (domainObject.SearchInts)[6];
            int? searchStringOp2 = (domainObject.SearchInts)[7];
            int? searchStringOp3 = (domainObject.SearchInts)[8];
            int? searchStringOp4 = (domainObject.SearchInts)[9];
            int? searchStringOp5 = (domainObject.SearchInts)[10];
            int? searchStringOp6 = (domainObject.SearchInts)[11];
            string modelName = (domainObject.SearchStrings)[0];
            string modelDescription = (domainObject.SearchStrings)[1];
            string serialNo = (domainObject.SearchStrings)[2];
            string unit = (domainObject.SearchStrings)[3];
            string sortParameter = (domainObject.SearchStrings)[4];

            // Operators 1 to 4 are combined with their strings through SearchHelper.StringOp,
            // while 5 and 6 go on as bare ints. unitTypeID and flagsOperator are narrowed to
            // short?, so 3 becomes (short)3 and null stays null.
            return repository.GetManufacturerModelSearch(manufacturerModelID,manufacturerID,SearchHelper.StringOp(searchStringOp1, modelName),SearchHelper.StringOp(searchStringOp2, modelDescription),SearchHelper.StringOp(searchStringOp3, serialNo),unitTypeID.HasValue ? (short?)unitTypeID.Value : null,isComponent,SearchHelper.StringOp(searchStringOp4, unit),active,flags,flagsOperator.HasValue ? (short?)flagsOperator.Value : null,searchStringOp5,searchStringOp6,sortParameter);
        }
        #endregion
    }
}
