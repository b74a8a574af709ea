/*
 * Exposes weighing data and detail records for reading by job only.
 * GetWeighingDataAndDetailByJobID passes a long job id to one static
 * WeighingDataAndDetailRepository and returns its list. Every IDALDataController member throws
 * NotSupportedException. GetOne, GetMany and GetAll are explicit implementations, so they can only
 * be reached through an interface-typed reference.
 */
using System;
using System.Collections.Generic;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;


namespace BraveNor.LIMS.DAL.BusinessLogic
{
	public class WeighingDataAndDetailDataController : IDALDataController<WeighingDataAndDetail>
	{
        static WeighingDataAndDetailRepository repository;

        static WeighingDataAndDetailDataController()
        {
        	repository = new WeighingDataAndDetailRepository("Oblavan");
        }


        /// <summary>
        /// Gets WeighingDataAndDetail records by a JobID.
        /// </summary>
        /// <returns>List of WeighingDataAndDetail</returns>


        public List<WeighingDataAndDetail> GetWeighingDataAndDetailByJobID(long jobID)
        {
            // The job id is a long, unlike the int ids of the interface methods.
            return repository.GetWeighingDataAndDetailByJobID(jobID);
        }


        /// <summary>
        /// An explicit implementation does not appear on the class's public surface, and calling it
        /// through the interface throws NotSupportedException.
        /// </summary>
        WeighingDataAndDetail IDALDataController<WeighingDataAndDetail>.GetOne(int iD)
        {
            throw new NotSupportedException();
        }

        List<WeighingDataAndDetail> IDALDataController<WeighingDataAndDetail>.GetMany(List<int> iD)
        {
            throw new NotSupportedException();
        }

        List<WeighingDataAndDetail> IDALDataController<WeighingDataAndDetail>.GetAll()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// The write members are public but throw NotSupportedException on any input, including
        /// null. Generic code holding this controller must not send inserts, updates or deletes to
        /// it.
        /// </summary>
        public WeighingDataAndDetail InsertOne(WeighingDataAndDetail domainObject)
	    {
	        throw new NotSupportedException();
	    }
        
	    public List<WeighingDataAndDetail> InsertMany(List<WeighingDataAndDetail> domainObject)
	    {
	        throw new NotSupportedException();
	    }
	    
	    public void UpdateOne(WeighingDataAndDetail domainObject)
	    {
	        throw new NotSupportedException();
	    }
	    
	    public void UpdateMany(List<WeighingDataAndDetail> domainObject)
	    {
	        throw new NotSupportedException();
	    }
	    
	    public void DeleteOne(WeighingDataAndDetail domainObject)
	    {
	        throw new NotSupportedException();
	    }
	    
	    public void DeleteMany(List<WeighingDataAndDetail> domainObject)
	    {
	        throw new NotSupportedException();
	    }
    }
}
