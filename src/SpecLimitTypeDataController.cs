#region Using Directives

using System;
using System.Collections.Generic;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

#endregion

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// A SpecLimitType controller that can perform CRUD
    /// operations on a SpecLimitType object. 
    /// </summary>

    public class SpecLimitTypeDataController : IDALDataController<SpecLimitType>
    {

        //we have to use the same connection string as the one specified
        //in our designer.
        private static SpecLimitTypeRepository repository = new SpecLimitTypeRepository("Oblavan");

        /// <summary>
        /// The GetOne(iD) method is a public method that takes the iD
        /// and returns the requested object if it is found.
        /// </summary>
        /// <returns>A SpecLimitType object if the iD is found.</returns>        

        public SpecLimitType GetOne(int iD)
        {
            //find the SpecLimitType with the given iD
            return repository.GetSpecLimitTypeBySpecLimitTypeID(iD);
        }

        /// <summary>
        /// The GetMany(List&lt;id&gt; iD) method is a public method that takes a collection of ids
        /// and returns a collection of objects.
        /// </summary>
        /// <returns></returns>        
        public List<SpecLimitType> GetMany(List<int> iD)
        {
            // A null list is rejected, while an empty list gives an empty result.
            if (iD == null)
            {
                throw new Exception("You must supply an id for SpecLimitType.GetMany.");
            }

            // Order follows the input ids, and duplicates are fetched again.
            List<SpecLimitType> SpecLimitTypeList = new List<SpecLimitType>();

            foreach (int id in iD)
            {
                //find the SpecLimitType with the given iD

                SpecLimitTypeList.Add(repository.GetSpecLimitTypeBySpecLimitTypeID(id));
            }

            return SpecLimitTypeList;
        }

        /// <summary>
        /// The GetAll method is a public method that returns all objects.
        /// </summary>
        /// <returns>A List of SpecLimitType objects.</returns>        
        public List<SpecLimitType> GetAll()
        {
            //get all SpecLimitTypes
            return repository.GetAllFromSpecLimitType();
        }

        /// <summary>
        /// The GetManyByIDs method is a public method that takes list of ids
        /// and returns a collection of objects.
        /// </summary>
        /// <returns></returns>        
        public List<SpecLimitType> GetManyByIDs(string strXMLIDs, SpecLimitTypeGetMany FieldName)
        {
            // Null and "" are both rejected before reaching the repository.
            if (String.IsNullOrEmpty(strXMLIDs))
            {
                throw new Exception("You must supply an XML containing job ids for SpecLimitTypeDataController.GetManyByIDS.");
            }

            //find the SpecLimitTypes with the given ids
            return repository.GetManySpecLimitTypeByIDs(strXMLIDs, FieldName.ToString());
        }


        /// <summary>
        /// The InsertOne method is a public method which inserts a new
        /// SpecLimitType object into the database.
        /// </summary> 
        /// <param name="domainObject">SpecLimitType object containing the information
        /// that is going to be inserted.</param>
        /// <returns>The newly inserted SpecLimitType object.</returns>
        public SpecLimitType InsertOne(SpecLimitType domainObject)
        {
            // The same instance is returned after Add.
            repository.Add(domainObject);

            return domainObject;
        }

        /// <summary>
        /// The InsertMany method is a public method which inserts a collection of new
        /// SpecLimitType objects into the database.
        /// </summary> 
        /// <param name="domainObject">SpecLimitType objects containing the information
        /// that is going to be inserted.</param>
        /// <returns>The newly inserted SpecLimitType objects.</returns>
        public List<SpecLimitType> InsertMany(List<SpecLimitType> domainObject)
        {
            // The caller's instances are returned in order; a null list throws at the foreach.
            List<SpecLimitType> insertedObjects = new List<SpecLimitType>();

            foreach (SpecLimitType item in domainObject)
            {
                repository.Add(item);

                insertedObjects.Add(item);
            }

            return insertedObjects;
        }

        /// <summary>
        /// The UpdateOne method is a public method which updates an
        /// existing SpecLimitType object. 
        /// </summary> 
        /// <param name="domainObject">SpecLimitType object containing the information
        /// that is going to be updated.</param>
        public void UpdateOne(SpecLimitType domainObject)
        {
            //needs to save manually
            repository.Save(domainObject);
        }

        /// <summary>
        /// The UpdateMany method is a public method which updates a collection
        /// of existing SpecLimitType objects.
        /// </summary> 
        /// <param name="domainObject">SpecLimitType object containing the information
        /// that is going to be updated.</param>
        public void UpdateMany(List<SpecLimitType> domainObject)
        {
            // Saves are separate calls; an exception leaves the earlier ones already saved.
            foreach (SpecLimitType theItem in domainObject)
            {
                //needs to save manually
                repository.Save(theItem);
            }
        }

        /// <summary>
        /// The DeleteOne method is a public method which deletes one
        /// SpecLimitType object from the database.
        /// </summary>
        /// <param name="domainObject">SpecLimitType object containing the information
        /// that is going to be deleted.</param>
        public void DeleteOne(SpecLimitType domainObject)
        {
                //just remove the object by ID
                repository.Remove(domainObject.SpecLimitTypeID);
        }

        /// <summary>
        /// The DeleteMany method is a public method which deletes
        /// collection of SpecLimitType objects from the database.
        /// </summary>
        /// <param name="domainObject">SpecLimitType object containing the information
        /// that is going to be deleted.</param>
        public void DeleteMany(List<SpecLimitType> domainObject)
        {
            // Only SpecLimitTypeID is used for each delete.
            foreach (SpecLimitType theItem in domainObject)
            {
                    //just remove the object by ID
                    repository.Remove(theItem.SpecLimitTypeID);
            }
        }




        /// <summary>
        /// The Search method is a public method which Searchs
        /// collection of SpecLimitType objects from the database.
        /// </summary>
        /// <param name="domainObject">WCFSearchParameter object containing the information
        /// that is going to be Searchd.</param>
        public List<SpecLimitType> Search(WCFSearchParameter domainObject)
        {

            // Slot 3 holds NullLimits while Name, Description and SpecialType occupy slots 4 to 6,
            // so callers must fill SearchInts in this layout.
            int? rs_SpecLimitTypeID = domainObject.SearchInts[0];
            int? rs_CodeID = domainObject.SearchInts[1];
            int? rs_SortOrder = domainObject.SearchInts[2];
            int? rs_Name = domainObject.SearchInts[4];
            int? rs_Description = domainObject.SearchInts[5];
            int? rs_SpecialType = domainObject.SearchInts[6];
            int? rs_NullLimits = domainObject.SearchInts[3];
            int? rs_Flags = domainObject.SearchInts[7];
            int? rs_ActionRequired = domainObject.SearchInts[8];
            // SearchStrings 0 to 2 pair with the Name, Description and SpecialType ints in
            // StringOp; slot 3 goes to ActionRequired unpaired.
            string rs_NameStr = domainObject.SearchStrings[0];
            string rs_DescriptionStr = domainObject.SearchStrings[1];
            string rs_SpecialTypeStr = domainObject.SearchStrings[2];
            string rs_ActionRequiredStr = domainObject.SearchStrings[3];
            return repository.GetSpecLimitTypeSearch(rs_SpecLimitTypeID, rs_CodeID, rs_SortOrder, rs_NullLimits, SearchHelper.StringOp(rs_Name, rs_NameStr), SearchHelper.StringOp(rs_Description, rs_DescriptionStr), SearchHelper.StringOp(rs_SpecialType, rs_SpecialTypeStr), rs_Flags, rs_ActionRequired, rs_ActionRequiredStr);
        }

    }


}
