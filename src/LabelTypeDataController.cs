/*
 * Handles label type records for the rest of the code by mapping each IDALDataController operation
 * onto a single static repository created once per type. Single-item calls forward directly, and
 * list calls repeat them per element in list order. Search is the most involved part: it pulls one
 * nullable bool, eight ints, five strings and two dates out of a WCFSearchParameter, pairs several
 * int slots with string slots through SearchHelper.StringOp, and passes twelve arguments by
 * position in an order that differs from the slot order.
 */
using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Data controller of Label type
    /// </summary>
    public class LabelTypeDataController : IDALDataController<LabelType>
    {
        /// <summary>
        /// Static, so one repository instance is shared by every caller of this controller. It is
        /// assigned only in the static constructor.
        /// </summary>
        private static LabelTypeRepository repository;

        /// <summary>
        /// Executed once by the runtime before the type is first used. An exception here leaves the
        /// class unusable, and each later access throws TypeInitializationException.
        /// </summary>
        static LabelTypeDataController()
        {
            repository = new LabelTypeRepository("Oblavan");
        }

        #region IDALDataController Members

        public BraveNor.LIMS.DAL.BusinessEntities.LabelType GetOne(int iD)
        {
            // Whatever the repository yields for the ID is returned untouched; this method does no
            // null or existence check.
            return repository.GetLabelTypeByLabelTypeID(iD);
        }

        public List<BraveNor.LIMS.DAL.BusinessEntities.LabelType> GetMany(List<int> iD)
        {
            // A null ID list throws before any lookup. An empty list returns an empty list.
            if (iD == null)
                throw new Exception("You must supply an id for LabelType.GetMany.");

            List<BraveNor.LIMS.DAL.BusinessEntities.LabelType> returnVal = new List<BraveNor.LIMS.DAL.BusinessEntities.LabelType>();
            // One lookup per ID, preserving order. IDs [5, 2, 5] produce three entries, in the
            // order 5, 2, 5.
            foreach (int id in iD)
            {
                returnVal.Add(repository.GetLabelTypeByLabelTypeID(id));
            }
            return returnVal;
        }

        public List<BraveNor.LIMS.DAL.BusinessEntities.LabelType> GetAll()
        {
            return repository.GetAllFromLabelType();
        }

        public BraveNor.LIMS.DAL.BusinessEntities.LabelType InsertOne(BraveNor.LIMS.DAL.BusinessEntities.LabelType domainObject)
        {
            repository.Add(domainObject);
            // The same reference given to Add comes back, so the caller sees any state Add sets on
            // it.
            return domainObject;
        }

        public List<BraveNor.LIMS.DAL.BusinessEntities.LabelType> InsertMany(List<BraveNor.LIMS.DAL.BusinessEntities.LabelType> domainObject)
        {
            List<BraveNor.LIMS.DAL.BusinessEntities.LabelType> returnVal = new List<BraveNor.LIMS.DAL.BusinessEntities.LabelType>();
            // Each element is added and then appended to the result, in input order. A throw
            // partway leaves the earlier adds done and returns nothing.
            foreach (BraveNor.LIMS.DAL.BusinessEntities.LabelType obj in domainObject)
            {
                repository.Add(obj);
                returnVal.Add(obj);
            }
            return returnVal;
        }

        public void UpdateOne(BraveNor.LIMS.DAL.BusinessEntities.LabelType domainObject)
        {
            // Save is the update path, and Add is the insert path.
            repository.Save(domainObject);
        }

        public void UpdateMany(List<BraveNor.LIMS.DAL.BusinessEntities.LabelType> domainObject)
        {
            foreach (BraveNor.LIMS.DAL.BusinessEntities.LabelType obj in domainObject)
            {
                // Saves happen one element per call, and a null list throws NullReferenceException
                // at this foreach.
                repository.Save(obj);
            }
        }

        public void DeleteOne(BraveNor.LIMS.DAL.BusinessEntities.LabelType domainObject)
        {
            // Deletion needs only LabelTypeID from the entity.
            repository.Remove(domainObject.LabelTypeID);
        }

        public void DeleteMany(List<BraveNor.LIMS.DAL.BusinessEntities.LabelType> domainObject)
        {
            foreach (BraveNor.LIMS.DAL.BusinessEntities.LabelType obj in domainObject)
            {
                // Each element's key is removed in turn. Earlier removals are not undone if a
                // later one throws.
                repository.Remove(obj.LabelTypeID);

            }
        }
        #endregion

        /// <summary>
        /// Search Method without output parameter
        /// </summary>
        /// <param name="domainObject">WCF estimator Search Parameter object</param>
        /// <returns>List<LabelType> </returns>
        public List<BraveNor.LIMS.DAL.BusinessEntities.LabelType> Search(WCFSearchParameter domainObject)
        {
            /*SearchObjects[0]---IsDefaultLabelType;//bool?;   
              SearchInts[0]---LabelTypeID;//int?; 
              SearchInts[1]---NumberOfLabels;//int?; 
              SearchInts[2]---LabelFormatOption;//int?; 
              SearchInts[3]---LabelDescriptionFormatOption;//int?; 
              SearchInts[4]---LabelTemplate;//int?; 
              SearchInts[5]---ReportTitle;//int?; 
              SearchInts[6]---InternalUseOnly;//int?; 
              SearchInts[7]---IsActive;//int?; 
              SearchStrings[0]---LabelDescription;//string; 
              SearchStrings[1]---LabelInstructions;//string; 
              SearchStrings[2]---LabelPrintDescription;//string; 
              SearchStrings[3]---PrintText;//string; 
              SearchStrings[4]---ExtendedAttributes;//string; 
              SearchDates[0]---DateModifiedOn;//DateTime?; 
              SearchDates[1]---DateCreatedOn;//DateTime?; 
            */
            bool? isDefaultLabelType  =  (bool?)domainObject.SearchObjects[0]; //bool? // IsDefaultLabelType
            // The cast above yields null when slot 0 holds null, unboxes a boxed bool, and throws
            // InvalidCastException for any other boxed type. From here on, the int slots are read
            // by index, so at least eight are required.
            int? labelTypeID  = domainObject.SearchInts[0]; //int?  // LabelTypeID
            int? numberOfLabels  = domainObject.SearchInts[1]; //int?  // NumberOfLabels
            int? labelFormatOption  = domainObject.SearchInts[2]; //int?  // LabelFormatOption
            // Slots 2, 3, 4 and 5 are not passed alone; each is paired below with string slots 0,
            // 1, 2 and 3 respectively through SearchHelper.StringOp.
            int? labelDescriptionFormatOption = domainObject.SearchInts[3]; //int?  // LabelDescriptionFormatOption
            int? labelTemplate  = domainObject.SearchInts[4]; //int?  // LabelTemplate
            int? reportTitle  = domainObject.SearchInts[5]; //int?  // ReportTitle
            int? internalUseOnly  = domainObject.SearchInts[6]; //int?  // InternalUseOnly
            int? isActive  = domainObject.SearchInts[7]; //int?  // IsActive
            string labelDescription  = domainObject.SearchStrings[0]; //string  // LabelDescription
            string labelInstructions  = domainObject.SearchStrings[1]; //string  // LabelInstructions
            string labelPrintDescription  = domainObject.SearchStrings[2]; //string  // LabelPrintDescription
            string printText  = domainObject.SearchStrings[3]; //string  // PrintText
            // String slot 4 is the only string passed on without being paired.
            string extendedAttributes  = domainObject.SearchStrings[4]; //string  // ExtendedAttributes
            System.DateTime? dateModifiedOn  = domainObject.SearchDates[0]; //System.DateTime?  // DateModifiedOn
            // Both date slots are passed to the repository search as they are.
            System.DateTime? dateCreatedOn  = domainObject.SearchDates[1]; //System.DateTime?  // DateCreatedOn
            // The order here follows the repository parameters, not the slots. For example,
            // isDefaultLabelType goes fourth and dateModifiedOn sixth, so reordering any line
            // changes which parameter receives which value.
            return repository.GetLabelTypeSearch(
                 labelTypeID 
                ,SearchHelper.StringOp(labelFormatOption , labelDescription) 
                ,SearchHelper.StringOp(labelDescriptionFormatOption , labelInstructions) 
                ,isDefaultLabelType 
                ,numberOfLabels 
                ,dateModifiedOn 
                ,SearchHelper.StringOp(labelTemplate , labelPrintDescription) 
                ,dateCreatedOn 
                ,SearchHelper.StringOp(reportTitle , printText) 
                ,internalUseOnly 
                ,isActive 
                ,extendedAttributes 
            );
        }
    }
}
