using System.Collections.Generic;
using System;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
	/// <summary>
	/// Thin layer over JobTemplateElementRepository, one repository call per record.
	/// </summary>
	public class JobTemplateElementDataController : IDALDataController<JobTemplateElement>
	{
		/// <summary>
		/// Shared by all instances and created once in the static constructor.
		/// </summary>
		private static JobTemplateElementRepository repository;

		static JobTemplateElementDataController()
		{
			repository = new JobTemplateElementRepository( "Oblavan" );
		}

		// Sprocs

		#region GetOne (corresponds to a Stored Procedure)
		/// <summary>
		/// This method gets a JobTemplateElement instance via Procedure JobTemplateElement_GetByJobTemplateElementID
		/// </summary>
		public JobTemplateElement GetOne( int iD )
		{
			return repository.GetJobTemplateElementByJobTemplateElementID( iD );
		}
		#endregion

		#region GetMany (corresponds to a Stored Procedure)
		/// <summary>
		/// This method gets a list of JobTemplateElement instance(s) via Procedure JobTemplateElement_GetByJobTemplateElementID
		/// </summary>
		public List<JobTemplateElement> GetMany( List<int> iD )
		{
			// Only null is rejected; an empty list returns an empty result.
			if ( iD == null )
			{
				throw new Exception( "You must supply an id for JobTemplateElement.GetMany." );
			}

			var returnList = new List<JobTemplateElement>();
			// Fetched one by one in input order; duplicate ids give duplicate entries.
			foreach ( int id in iD )
			{
				returnList.Add( repository.GetJobTemplateElementByJobTemplateElementID( id ) );
			}

			return returnList;
		}
		#endregion

		#region GetAll (corresponds to a Stored Procedure)
		/// <summary>
		/// This method gets all JobTemplateElement instances via Procedure JobTemplateElement_GetAll
		/// </summary>
		public List<JobTemplateElement> GetAll()
		{
			return repository.GetAllFromJobTemplateElement();
		}
		#endregion

		#region InsertOne (corresponds to a Stored Procedure)
		/// <summary>
		/// This method inserts an instance of JobTemplateElement via Procedure JobTemplateElement_Add
		/// </summary>
		public JobTemplateElement InsertOne( JobTemplateElement domainObject )
		{
			// Returns the caller's object, with any values Add set on it.
			repository.Add( domainObject );

			return domainObject;
		}
		#endregion

		#region InsertMany (corresponds to a Stored Procedure)
		/// <summary>
		/// This method inserts a list of JobTemplateElement instance(s) via Procedure JobTemplateElement_Add
		/// </summary>
		public List<JobTemplateElement> InsertMany( List<JobTemplateElement> domainObject )
		{
			var returnList = new List<JobTemplateElement>();
			// Independent inserts; a failure partway keeps the earlier ones.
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
		/// This method updates a JobTemplateElement instance via Procedure JobTemplateElement_Update
		/// </summary>
		public void UpdateOne( JobTemplateElement domainObject )
		{
			repository.Save( domainObject );
		}
		#endregion

		#region UpdateMany (corresponds to a Stored Procedure)
		/// <summary>
		/// This method updates a list of JobTemplateElement instance(s) via Procedure JobTemplateElement_Update
		/// </summary>
		public void UpdateMany( List<JobTemplateElement> domainObject )
		{
			// An exception stops the loop with earlier saves kept.
			foreach ( var obj in domainObject )
			{
				repository.Save( obj );
			}
		}
		#endregion

		#region DeleteOne (corresponds to a Stored Procedure)
		/// <summary>
		/// This method deletes a JobTemplateElement instance via Procedure JobTemplateElement_Remove
		/// </summary>
		public void DeleteOne( JobTemplateElement domainObject )
		{
			// Only JobTemplateElementID is used for the delete.
			repository.Remove( domainObject.JobTemplateElementID );
		}
		#endregion

		#region DeleteMany (corresponds to a Stored Procedure)
		/// <summary>
		/// This method deletes a list of JobTemplateElement instance(s) via Procedure JobTemplateElement_Remove
		/// </summary>
		public void DeleteMany( List<JobTemplateElement> domainObject )
		{
			// Earlier deletes remain if a later one throws.
			foreach ( var obj in domainObject )
			{
				repository.Remove( obj.JobTemplateElementID );
			}
		}
		#endregion

		#region Search (corresponds to a Stored Procedure)
		/// <summary>
		/// This method searches JobTemplateElement instances via Procedure JobTemplateElement_Search
		/// </summary>
		public List<JobTemplateElement> Search( WCFSearchParameter domainObject )
		{
			// SearchInts needs 10 entries and SearchStrings 5, read in this fixed order.
			int? jobTemplateElementID = domainObject.SearchInts[0];
			int? jobTemplateID = domainObject.SearchInts[1];
			int? minVal = domainObject.SearchInts[2];
			int? batchWorklistElementOrder = domainObject.SearchInts[3];
			int? createdBy = domainObject.SearchInts[4];
			int? modifiedBy = domainObject.SearchInts[5];
			int? flags = domainObject.SearchInts[6];
			int? maxVal = domainObject.SearchInts[7];
			int? instrumentTemplateMapID = domainObject.SearchInts[8];
			int? templateElementType = domainObject.SearchInts[9];
			string defaultPriorityInteger = domainObject.SearchStrings[0];
			string templateClientCaption = domainObject.SearchStrings[1];
			string elementLongName = domainObject.SearchStrings[2];
			string defaultPriorities = domainObject.SearchStrings[3];
			string testMethodVersion = domainObject.SearchStrings[4];
			// Argument order follows the repository signature; four int filters reach it only
			// paired with strings through SearchHelper.StringOp.
			return repository.GetJobTemplateElementSearch(
				jobTemplateElementID, 
				jobTemplateID, 
				minVal, 
				batchWorklistElementOrder, 
				SearchHelper.StringOp(createdBy, defaultPriorityInteger), 
				SearchHelper.StringOp(modifiedBy, templateClientCaption), 
				SearchHelper.StringOp(flags, elementLongName), 
				SearchHelper.StringOp(maxVal, defaultPriorities), 
				instrumentTemplateMapID,
				templateElementType,
				testMethodVersion
				);
		}
		#endregion
	}
}
