/*
 * Provides get, insert, update and delete for ObjectXML type records by delegating to one
 * repository instance shared by all controller objects through a static field. The list methods
 * call the single-item repository methods once per element, in order.
 */
using System;
using System.Collections.Generic;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Web;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ObjectXMLTypeDataController : IDALDataController<ObjectXMLType>
    {
        /// <summary>
        /// Static and created once by the static constructor, so all instances of this controller
        /// share this repository.
        /// </summary>
        private static ObjectXMLTypeRepository repository;
        static ObjectXMLTypeDataController()
        {
            repository = new ObjectXMLTypeRepository("Oblavan");
        }

        public ObjectXMLType GetOne(int iD)
        {
            return repository.GetObjectXMLTypeByObjectXMLTypeID(iD);     
        }
		
		/// <summary>
		/// A null list throws. An empty list returns an empty list, and otherwise there is one
		/// lookup per id in input order, including repeats.
		/// </summary>
		public List<ObjectXMLType> GetMany(List<int> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for ObjectXMLType.GetMany.");
            }
            else
            {
                List<ObjectXMLType> list = new List<ObjectXMLType>();
                foreach (int id in iD)
                {
                    list.Add(repository.GetObjectXMLTypeByObjectXMLTypeID(id));
                }
                return list;
            }
        }
		
		public List<ObjectXMLType> GetAll()
        {
            return repository.GetAllFromObjectXMLType();
        }

        /// <summary>
        /// Returns the very object passed to Add, so any state Add sets on it is visible to the
        /// caller.
        /// </summary>
        public ObjectXMLType InsertOne(ObjectXMLType domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }
		
		/// <summary>
		/// Adds each element in turn and returns a list of the same references. A null input throws
		/// when the foreach starts.
		/// </summary>
		public List<ObjectXMLType> InsertMany(List<ObjectXMLType> domainObject)
        {
            List<ObjectXMLType> rtnList = new List<ObjectXMLType>();
            foreach(ObjectXMLType objectXMLType in domainObject)
			{
                repository.Add(objectXMLType);
                rtnList.Add(objectXMLType);
			}  
            return rtnList;
        }

        public void UpdateOne(ObjectXMLType domainObject)
        {
            repository.Save(domainObject);
        }
		
		public void UpdateMany(List<ObjectXMLType> domainObject)
        {
            foreach(ObjectXMLType objectXMLType in domainObject)
			{
                repository.Save(objectXMLType);
			}
        }

        /// <summary>
        /// The record to delete is chosen by ObjectXMLTypeID alone.
        /// </summary>
        public void DeleteOne(ObjectXMLType domainObject)
        {
            repository.Remove(domainObject.ObjectXMLTypeID);
        }
		
		public void DeleteMany(List<ObjectXMLType> domainObject)
        {
            foreach(ObjectXMLType objectXMLType in domainObject)
			{
                repository.Remove(objectXMLType.ObjectXMLTypeID);
			}
        }
	}
}
