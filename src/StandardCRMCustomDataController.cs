/*
 * Gives read access to standard CRM data filtered by element text and location, optionally
 * narrowed by a standard id, through one repository shared by all instances through a static
 * field. These two lookups are the only working methods. Every standard get, insert, update and
 * delete member required by the interface throws NotSupportedException, so callers must use the
 * two named methods.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class StandardCRMCustomDataController : IDALDataController<StandardCRMCustom>
    {
        #region Get
        /// <summary>
        /// Static and built once in the static constructor; both working lookups read through it.
        /// </summary>
        private static StandardCRMCustomRepository repository;
        static StandardCRMCustomDataController()
        {
            repository = new StandardCRMCustomRepository("Oblavan");
        }
        /// <summary>
        /// Passes element and locationID straight to the repository and returns its list.
        /// </summary>
        public List<StandardCRMCustom> GetStandardCRMByElement(string element, int locationID)
        {
            return repository.GetStandardCRMByElement(element, locationID);
        }

        /// <summary>
        /// The same as the element lookup with standardId as an extra filter, passed first to the
        /// repository.
        /// </summary>
        public List<StandardCRMCustom> GetStandardCRMStandardId(int standardId, string element, int locationID)
        {
            return repository.GetStandardCRMByStandardId(standardId, element, locationID);
        }
        #endregion

        #region Not supported
        /// <summary>
        /// Every member from here to the end of the class throws NotSupportedException without
        /// touching the repository, whatever the argument.
        /// </summary>
        public StandardCRMCustom GetOne(int iD)
        {
            throw new NotSupportedException();
        }

        public List<StandardCRMCustom> GetMany(List<int> iD)
        {
            throw new NotSupportedException();
        }

        public List<StandardCRMCustom> GetAll()
        {
            throw new NotSupportedException();
        }

        public StandardCRMCustom InsertOne(StandardCRMCustom domainObject)
        {
            throw new NotSupportedException();
        }

        public List<StandardCRMCustom> InsertMany(List<StandardCRMCustom> domainObject)
        {
            throw new NotSupportedException();
        }

        public void UpdateOne(StandardCRMCustom domainObject)
        {
            throw new NotSupportedException();
        }

        public void UpdateMany(List<StandardCRMCustom> domainObject)
        {
            throw new NotSupportedException();
        }

        public void DeleteOne(StandardCRMCustom domainObject)
        {
            throw new NotSupportedException();
        }

        public void DeleteMany(List<StandardCRMCustom> domainObject)
        {
            throw new NotSupportedException();
        }
        #endregion
    }
}
