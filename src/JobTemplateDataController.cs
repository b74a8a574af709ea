using System.Collections.Generic;
using System;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
	/// <summary>
	/// Thin layer over JobTemplateRepository, one repository call per record.
	/// </summary>
	public class JobTemplateDataController : IDALDataController<JobTemplate>
	{
		/// <summary>
		/// Shared by all instances and created once in the static constructor.
		/// </summary>
		private static JobTemplateRepository repository;

		static JobTemplateDataController()
		{
			repository = new JobTemplateRepository( "Oblavan" );
		}

		// Sprocs

		#region GetOne (corresponds to a Stored Procedure)
		/// <summary>
		/// This method gets a JobTemplate instance via Procedure JobTemplate_GetByJobTemplateID
		/// </summary>
		public JobTemplate GetOne( int iD )
		{
			return repository.GetJobTemplateByJobTemplateID( iD );
		}
		#endregion

		#region GetMany (corresponds to a Stored Procedure)
		/// <summary>
		/// This method gets a list of JobTemplate instance(s) via Procedure JobTemplate_GetByJobTemplateID
		/// </summary>
		public List<JobTemplate> GetMany( List<int> iD )
		{
			// Only null is rejected; an empty list gives an empty result.
			if ( iD == null )
			{
				throw new Exception( "You must supply an id for JobTemplate.GetMany." );
			}

			List<JobTemplate> returnList = new List<JobTemplate>();
			// Fetched in input order, one call each, duplicates included.
			foreach ( int id in iD )
			{
				returnList.Add( repository.GetJobTemplateByJobTemplateID( id ) );
			}

			return returnList;
		}
		#endregion

		#region GetAll (corresponds to a Stored Procedure)
		/// <summary>
		/// This method gets all JobTemplate instances via Procedure JobTemplate_GetAll
		/// </summary>
		public List<JobTemplate> GetAll()
		{
			return repository.GetAllFromJobTemplate();
		}
		#endregion

		#region InsertOne (corresponds to a Stored Procedure)
		/// <summary>
		/// This method inserts an instance of JobTemplate via Procedure JobTemplate_Add
		/// </summary>
		public JobTemplate InsertOne( JobTemplate domainObject )
		{
			// Returns the same object, with anything Add set on it.
			repository.Add( domainObject );

			return domainObject;
		}
		#endregion

		#region InsertMany (corresponds to a Stored Procedure)
		/// <summary>
		/// This method inserts a list of JobTemplate instance(s) via Procedure JobTemplate_Add
		/// </summary>
		public List<JobTemplate> InsertMany( List<JobTemplate> domainObject )
		{
			List<JobTemplate> returnList = new List<JobTemplate>();
			// Each insert stands alone; a failure partway leaves earlier rows added.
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
		/// This method updates a JobTemplate instance via Procedure JobTemplate_Update
		/// </summary>
		public void UpdateOne( JobTemplate domainObject )
		{
			repository.Save( domainObject );
		}
		#endregion

		#region UpdateMany (corresponds to a Stored Procedure)
		/// <summary>
		/// This method updates a list of JobTemplate instance(s) via Procedure JobTemplate_Update
		/// </summary>
		public void UpdateMany( List<JobTemplate> domainObject )
		{
			// No transaction across the list; an exception keeps earlier saves.
			foreach ( var obj in domainObject )
			{
				repository.Save( obj );
			}
		}
		#endregion

		#region DeleteOne (corresponds to a Stored Procedure)
		/// <summary>
		/// This method deletes a JobTemplate instance via Procedure JobTemplate_Remove
		/// </summary>
		public void DeleteOne( JobTemplate domainObject )
		{
			// Only JobTemplateID is read from the object.
			repository.Remove( domainObject.JobTemplateID );
		}
		#endregion

		#region DeleteMany (corresponds to a Stored Procedure)
		/// <summary>
		/// This method deletes a list of JobTemplate instance(s) via Procedure JobTemplate_Remove
		/// </summary>
		public void DeleteMany( List<JobTemplate> domainObject )
		{
			// Earlier deletes remain if a later Remove throws.
			foreach ( var obj in domainObject )
			{
				repository.Remove( obj.JobTemplateID );
			}
		}
		#endregion

		#region Search (corresponds to a Stored Procedure)
		/// <summary>
		/// This method searches JobTemplate instances via Procedure JobTemplate_Search
		/// </summary>
		public List<JobTemplate> Search( WCFSearchParameter domainObject )
		{
			// SearchObjects must start with two boxed bools or nulls; SearchInts needs 10 entries
			// and SearchStrings 4.
			bool? hideDate = ( bool? )domainObject.SearchObjects[0];
			bool? importStyle = ( bool? )domainObject.SearchObjects[1];
			int? jobTemplateID = domainObject.SearchInts[0];
			int? fieldColImportOrder = domainObject.SearchInts[1];
			int? fieldMaxLength = domainObject.SearchInts[2];
			int? fieldRowImportOrder = domainObject.SearchInts[3];
			int? flags = domainObject.SearchInts[4];
			int? minimumColumns = domainObject.SearchInts[5];
			int? createdBy = domainObject.SearchInts[6];
			int? delimiterChar = domainObject.SearchInts[7];
			int? fieldType = domainObject.SearchInts[8];
			int? headerRowIndex = domainObject.SearchInts[9];
			string templateName = domainObject.SearchStrings[0];
			string description = domainObject.SearchStrings[1];
			string version = domainObject.SearchStrings[2];
			string createdOn = domainObject.SearchStrings[3];
			// Argument order follows the repository signature; fieldRowImportOrder and flags are
			// passed only through SearchHelper.StringOp with the name and description strings.
			return repository.GetJobTemplateSearch(
				jobTemplateID, 
				fieldColImportOrder, 
				fieldMaxLength, 
				SearchHelper.StringOp(fieldRowImportOrder, templateName), 
				SearchHelper.StringOp(flags, description), 
				hideDate, 
				importStyle, 
				minimumColumns, 
				version,
				createdBy, 
				delimiterChar, 
				fieldType, 
				headerRowIndex, 
				createdOn
				);
		}
		#endregion
	}
}
