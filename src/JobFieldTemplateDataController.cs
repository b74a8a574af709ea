using System.Collections.Generic;
using System;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
	/// <summary>
	/// Thin layer over JobFieldTemplateRepository; each method forwards to one repository call per
	/// record.
	/// </summary>
	public class JobFieldTemplateDataController : IDALDataController<JobFieldTemplate>
	{
		/// <summary>
		/// Shared by all instances and created once in the static constructor.
		/// </summary>
		private static JobFieldTemplateRepository repository;

		static JobFieldTemplateDataController()
		{
			repository = new JobFieldTemplateRepository( "Oblavan" );
		}

		// Sprocs

		#region GetOne (corresponds to a Stored Procedure)
		/// <summary>
		/// This method gets a JobFieldTemplate instance via Procedure JobFieldTemplate_GetByJobFieldTemplateID
		/// </summary>
		public JobFieldTemplate GetOne( int iD )
		{
			return repository.GetJobFieldTemplateByJobFieldTemplateID( iD );
		}
		#endregion

		#region GetMany (corresponds to a Stored Procedure)
		/// <summary>
		/// This method gets a list of JobFieldTemplate instance(s) via Procedure JobFieldTemplate_GetByJobFieldTemplateID
		/// </summary>
		public List<JobFieldTemplate> GetMany( List<int> iD )
		{
			// Only null is rejected; an empty list returns an empty result.
			if ( iD == null )
			{
				throw new Exception( "You must supply an id for JobFieldTemplate.GetMany." );
			}

			var returnList = new List<JobFieldTemplate>();
			// One call per id in input order; duplicates appear twice.
			foreach ( int id in iD )
			{
				returnList.Add( repository.GetJobFieldTemplateByJobFieldTemplateID( id ) );
			}

			return returnList;
		}
		#endregion

		#region GetAll (corresponds to a Stored Procedure)
		/// <summary>
		/// This method gets all JobFieldTemplate instances via Procedure JobFieldTemplate_GetAll
		/// </summary>
		public List<JobFieldTemplate> GetAll()
		{
			return repository.GetAllFromJobFieldTemplate();
		}
		#endregion

		#region InsertOne (corresponds to a Stored Procedure)
		/// <summary>
		/// This method inserts an instance of JobFieldTemplate via Procedure JobFieldTemplate_Add
		/// </summary>
		public JobFieldTemplate InsertOne( JobFieldTemplate domainObject )
		{
			// Returns the caller's own object, including any values set on it during Add.
			repository.Add( domainObject );

			return domainObject;
		}
		#endregion

		#region InsertMany (corresponds to a Stored Procedure)
		/// <summary>
		/// This method inserts a list of JobFieldTemplate instance(s) via Procedure JobFieldTemplate_Add
		/// </summary>
		public List<JobFieldTemplate> InsertMany( List<JobFieldTemplate> domainObject )
		{
			var returnList = new List<JobFieldTemplate>();
			// Inserts are independent; a failure partway keeps earlier ones.
			foreach ( var obj in domainObject )
			{
				repository.Add( obj );
				returnList.Add( obj );
			}

			return returnList;
		}
		#endregion

		#region UpdateOne (corresponds to a Stored Procedure)
		/// <summary>
		/// This method updates a JobFieldTemplate instance via Procedure JobFieldTemplate_Update
		/// </summary>
		public void UpdateOne( JobFieldTemplate domainObject )
		{
			repository.Save( domainObject );
		}
		#endregion

		#region UpdateMany (corresponds to a Stored Procedure)
		/// <summary>
		/// This method updates a list of JobFieldTemplate instance(s) via Procedure JobFieldTemplate_Update
		/// </summary>
		public void UpdateMany( List<JobFieldTemplate> domainObject )
		{
			// An exception stops the loop with earlier records already saved.
			foreach ( var obj in domainObject )
			{
				repository.Save( obj );
			}
		}
		#endregion

		#region DeleteOne (corresponds to a Stored Procedure)
		/// <summary>
		/// This method deletes a JobFieldTemplate instance via Procedure JobFieldTemplate_Remove
		/// </summary>
		public void DeleteOne( JobFieldTemplate domainObject )
		{
			// Only JobFieldTemplateID is used for the delete.
			repository.Remove( domainObject.JobFieldTemplateID );
		}
		#endregion

		#region DeleteMany (corresponds to a Stored Procedure)
		/// <summary>
		/// This method deletes a list of JobFieldTemplate instance(s) via Procedure JobFieldTemplate_Remove
		/// </summary>
		public void DeleteMany( List<JobFieldTemplate> domainObject )
		{
			// Removed one by one; earlier deletes stay if a later one fails.
			foreach ( var obj in domainObject )
			{
				repository.Remove( obj.JobFieldTemplateID );
			}
		}
		#endregion

		#region Search (corresponds to a Stored Procedure)
		/// <summary>
		/// This method searches JobFieldTemplate instances via Procedure JobFieldTemplate_Search
		/// </summary>
		public List<JobFieldTemplate> Search( WCFSearchParameter domainObject )
		{
			// SearchObjects must be an object array holding two boxed bools or nulls first;
			// SearchInts needs 7 entries and SearchStrings 4.
			bool? hideColumn = ( bool? )domainObject.SearchObjects[0];
			bool? mandatory = ( bool? )domainObject.SearchObjects[1];
			int? jobFieldTemplateID = domainObject.SearchInts[0];
			int? jobTemplateID = domainObject.SearchInts[1];
			int? fieldColumnIndex = domainObject.SearchInts[2];
			int? fieldMaxLength = domainObject.SearchInts[3];
			int? fieldRowIndex = domainObject.SearchInts[4];
			int? importOrder = domainObject.SearchInts[5];
			int? minimumColumns = domainObject.SearchInts[6];
			string fieldLabel = domainObject.SearchStrings[0];
			string createdOnTime = domainObject.SearchStrings[1];
			string systemVariable = domainObject.SearchStrings[2];
			string templateComponent = domainObject.SearchStrings[3];
			// Argument order follows the repository signature; three int filters reach it only
			// paired with strings through SearchHelper.StringOp.
			return repository.GetJobFieldTemplateSearch(
				jobFieldTemplateID, 
				jobTemplateID, 
				SearchHelper.StringOp(fieldColumnIndex, fieldLabel), 
				SearchHelper.StringOp(fieldMaxLength, createdOnTime), 
				SearchHelper.StringOp(fieldRowIndex, systemVariable), 
				hideColumn, 
				mandatory, 
				importOrder, 
				minimumColumns,
				templateComponent
				);
		}
		#endregion
	}
}
