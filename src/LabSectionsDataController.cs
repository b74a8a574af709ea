using System.Collections.Generic;
using System;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System.Data.Common;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// LabSections Data Controller.
    /// </summary>
    public class LabSectionsDataController : IDALDataController<LabSection>
    {
        /// <summary>
        /// This static repository is shared by all controller instances.
        /// </summary>
        private static LabSectionRepository repository;

        /// <summary>
        /// Static constructor.
        /// </summary>
        static LabSectionsDataController()
        {
            // This runs once per AppDomain; if it throws, every later use of the type throws
            // TypeInitializationException.
            repository = new LabSectionRepository("Oblavan");
        }


        /// <summary>
        /// Process Gets a LabSections with a LabSectionsID
        /// </summary>
        /// <param name="iD">The LabSectionsID to checkout.</param>
        public LabSection GetOne(int iD)
        {
            return repository.GetLabSectionByLabSectionID(iD);
        }

        /// <summary>
        /// Gets a LabSection with a DepartmentID and a LocationID.
        /// </summary>
        /// <param name="iD">The LabSection to checkout.</param>
        public LabSection GetLabSectionByDepartmentIDAndByLocationID(int departmentID, int locationID)
        {
            return repository.GetLabSectionByDepartmentIDAndByLocationID(departmentID, locationID);
        }


        /// <summary>
        /// Process Gets Many LabSectionss with a list of LabSectionsIDs
        /// </summary>
        /// <param name="iD">The LabSectionsID's to checkout.</param>
        public List<LabSection> GetMany(List<int> iD)
        {
            // A null list is rejected, but an empty list returns an empty result.
            if(iD == null)
            {
                throw new Exception("You must supply an id for LabSections.GetMany.");
            }

            var results = new List<LabSection>(); 
            // There is one lookup per id; input order and duplicates are kept in the result.
            foreach (int id in iD)
            {
                results.Add(repository.GetLabSectionByLabSectionID(id));
            }

            return results;
        }

        /// <summary>
        /// Process Gets all LabSectionss.
        /// </summary>
        public List<LabSection> GetAll()
        {
            return repository.GetAllFromLabSection();
        }

        /// <summary>
        /// Process Gets all LabSectionss.
        /// </summary>
        public List<LabSection> GetAll(DbTransaction dbTransaction)
        {
            // This overload lets the read take part in the caller's transaction.
            return repository.GetAllFromLabSection(dbTransaction);
        }

        /// <summary>
        /// Process Inserts the specified LabSections.
        /// </summary>
        /// <param name="domainObject">The LabSections domain object.</param>
        public LabSection InsertOne(LabSection domainObject)
        {
            repository.Add(domainObject);

            return domainObject;
        }

        /// <summary>
        /// Process Inserts the many LabSectionss.
        /// </summary>
        /// <param name="domainObject">The LabSections domain objects.</param>
        public List<LabSection> InsertMany(List<LabSection> domainObject)
        {
            List<LabSection> results = new List<LabSection>();

            // Each Add runs on its own with no transaction, so a failure leaves the earlier rows
            // inserted.
            foreach (LabSection LabSections in domainObject)
            {
                repository.Add(LabSections);
                results.Add(LabSections);
            }

            return results;
        }

        /// <summary>
        /// Process Updates the specified LabSections.
        /// </summary>
        /// <param name="domainObject">The LabSections domain object.</param>
        public void UpdateOne(LabSection domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Process Updates the many LabSectionss.
        /// </summary>
        /// <param name="domainObject">The LabSections domain objects.</param>
        public void UpdateMany(List<LabSection> domainObject)
        {
            // Each save is separate; a failure stops the loop, and the earlier updates stay.
            foreach (var labSection in domainObject)
            {
                repository.Save(labSection);
            }
        }

        
        /// <summary>
        /// Process Deletes the specified LabSections.
        /// </summary>
        /// <param name="domainObject">The LabSections domain object.</param>
        public void DeleteOne(LabSection domainObject)
        {
            // Only the ID is used to delete.
            repository.Remove(domainObject.LabSectionID);
        }
        

        /// <summary>
        /// Process Deletes the many LabSectionss.
        /// </summary>
        /// <param name="domainObject">The LabSections domain objects.</param>
        public void DeleteMany(List<LabSection> domainObject)
        {
            foreach (LabSection LabSection in domainObject)
            {
                repository.Remove(LabSection.LabSectionID);
            }
        }

        /// <summary>
        /// Searching Method for LabSection.
        /// </summary>
        /// <param name="domainObject">the WCFSearchParameters object containing all of the search parameters</param>
        /// <returns>List of LabSection objects based on the search parameters</returns>
        public List<LabSection> Search(ServiceObjects.WCFSearchParameter domainObject)
        {
            // Every list here is indexed directly: SearchObjects needs 1 item, SearchInts 7 and
            // SearchStrings 4, or this throws; slot 0 of SearchObjects must be a bool or null.
            bool? active = (bool?)domainObject.SearchObjects[0];
            int? labSectionID = domainObject.SearchInts[0];
            int? reportDisplayOrder = domainObject.SearchInts[1];
            int? externalLabID = domainObject.SearchInts[2];
            int? externalLabIDOp = domainObject.SearchInts[3];
            int? locationID = domainObject.SearchInts[4];
            int? departmentID = domainObject.SearchInts[5];
            int? departmentLocationIDOp = domainObject.SearchInts[6];
            string labSectionName = domainObject.SearchStrings[0];
            string asJobLabSectionID = domainObject.SearchStrings[1];
            string description = domainObject.SearchStrings[2];
            string inspectFlag = domainObject.SearchStrings[3];

            // Slot 3 is the operator for the string in slot 1, and slot 2 is the operator for the
            // name in slot 0; the "as" cast gives null if the result is not a List.
            return repository.GetLabSectionSearch(active,
                                                 reportDisplayOrder,
                                                 SearchHelper.StringOp(externalLabIDOp, asJobLabSectionID),
                                                 SearchHelper.StringOp(externalLabID, labSectionName),
                                                 labSectionID,
                                                 locationID,
                                                 inspectFlag,
                                                 departmentID,
                                                 departmentLocationIDOp,
                                                 description);
        }
    }
}
