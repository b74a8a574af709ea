using System;
using System.Collections.Generic;
using Global = BraveNor.LIMS.DAL.BusinessLogic.Global;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Controller for NoteType records. It has the same CRUD pass-through shape as the other
    /// controllers, and it has no search method.
    /// </summary>
    public class NoteTypeDataController : IDALDataController<NoteType>
    {
        static NoteTypeRepository repository;

        /// <summary>
        /// The static constructor runs once per AppDomain, so all instances share one
        /// NoteTypeRepository built with the "Oblavan" argument.
        /// </summary>
        static NoteTypeDataController()
        {
            repository = new NoteTypeRepository("Oblavan");
        }

        #region IDALController Members

        /// <summary>
        /// returns single item of NoteType
        /// </summary>
        /// <param name="iD">NoteType ID</param>
        /// <returns></returns>
        public NoteType GetOne(int iD)
        {
            return repository.GetNoteTypeByNoteTypeID(iD);
        }

        /// <summary>
        /// returns a list of NoteType objects based on a list of ids
        /// </summary>
        /// <param name="iD">array of ids</param>
        /// <returns></returns>
        public List<NoteType> GetMany(List<int> iD)
        {
            // A null list throws, but an empty list returns an empty result.
            if (iD == null) throw new Exception("You must supply an id for NoteType.GetMany.");

            List<NoteType> results = new List<NoteType>();
            // There is one repository lookup per id, kept in input order. Repeated ids give
            // repeated entries.
            for (int i = 0; i < iD.Count; i++)
            {
                results.Add(repository.GetNoteTypeByNoteTypeID(iD[i]));
            }

            return results;

        }
        /// <summary>
        /// Get All NoteType.
        /// </summary>
        /// <returns></returns>
        public List<NoteType> GetAll()
        {
            return repository.GetAllFromNoteType();
        }

        /// <summary>
        /// inserts one NoteType.
        /// </summary>
        /// <param name="domainObject">object to save</param>
        /// <returns></returns>
        public NoteType InsertOne(NoteType domainObject)
        {
            // The caller gets back the same instance it passed in.
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// inserts many NoteType objects.
        /// </summary>
        /// <param name="domainObject">list of objects to save</param>
        /// <returns></returns>
        public List<NoteType> InsertMany(List<NoteType> domainObject)
        {
            List<NoteType> results = new List<NoteType>();
            // Each add is separate, so a failure partway through keeps the items already added. A
            // null list throws from the foreach.
            foreach (NoteType item in domainObject)
            {
                repository.Add(item);
                results.Add(item);
            }
            return results;
        }

        /// <summary>
        /// updates one NoteType
        /// </summary>
        /// <param name="domainObject">object to update</param>
        public void UpdateOne(NoteType domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// updates many NoteType
        /// </summary>
        /// <param name="domainObject">list of objects to update</param>
        public void UpdateMany(List<NoteType> domainObject)
        {
            foreach (NoteType item in domainObject)
            {
                repository.Save(item);
            }
        }

        /// <summary>
        /// deletes one NoteType
        /// </summary>
        /// <param name="domainObject">object to delete</param>
        public void DeleteOne(NoteType domainObject)
        {
            // Only NoteTypeID identifies the row to remove.
            repository.Remove(domainObject.NoteTypeID);
        }

        /// <summary>
        /// deletes many NoteType
        /// </summary>
        /// <param name="domainObject">list of NoteTypes to delete</param>
        public void DeleteMany(List<NoteType> domainObject)
        {
            // Removals are not grouped, so earlier deletes remain if a later one throws.
            foreach (NoteType item in domainObject)
            {
                repository.Remove(item.NoteTypeID);
            }
        }

        #endregion
    }
}
