using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
	/// <summary>
	/// Thin layer over JobElementFactorsRepository, plus a job lookup and a batch insert that sends
	/// all factors as one XML document.
	/// </summary>
	public class JobElementFactorsDataController : IDALDataController<JobElementFactors>
	{
		/// <summary>
		/// Static and shared by all instances, created once by the static constructor.
		/// </summary>
		private static JobElementFactorsRepository repository;

		static JobElementFactorsDataController()
		{
			repository = new JobElementFactorsRepository( "Oblavan" );
		}

		// Sprocs

		#region GetOne (corresponds to a Stored Procedure)
		/// <summary>
		/// This method gets a JobElementFactors instance via Procedure JobElementFactors_GetByJobElementFactorsID
		/// </summary>
		public JobElementFactors GetOne( int iD )
		{
			return repository.GetJobElementFactorsByJobElementFactorsID( iD );
		}
		#endregion

		#region GetMany (corresponds to a Stored Procedure)
		/// <summary>
		/// This method gets a list of JobElementFactors instance(s) via Procedure JobElementFactors_GetByJobElementFactorsID
		/// </summary>
		public List<JobElementFactors> GetMany( List<int> iD )
		{
			// Only null is rejected; an empty list gives an empty result.
			if( iD == null )
			{
				throw new Exception( "You must supply an id for JobElementFactors.GetMany." );
			}

			var returnList = new List<JobElementFactors>();
			// Fetched one by one in input order, so duplicates are returned twice.
			foreach( int id in iD )
			{
				returnList.Add( repository.GetJobElementFactorsByJobElementFactorsID( id ) );
			}

			return returnList;
		}
		#endregion

		#region GetAll (corresponds to a Stored Procedure)
		/// <summary>
		/// This method gets all JobElementFactors instances via Procedure JobElementFactors_GetAll
		/// </summary>
		public List<JobElementFactors> GetAll()
		{
			return repository.GetAllFromJobElementFactors();
		}
		#endregion

		#region InsertOne (corresponds to a Stored Procedure)
		/// <summary>
		/// This method inserts an instance of JobElementFactors via Procedure JobElementFactors_Add
		/// </summary>
		public JobElementFactors InsertOne( JobElementFactors domainObject )
		{
			// The caller's object is returned, so values the repository writes into it during Add
			// show up in the result.
			repository.Add( domainObject );

			return domainObject;
		}
		#endregion

		#region InsertMany (corresponds to a Stored Procedure)
		/// <summary>
		/// This method inserts a list of JobElementFactors instance(s) via Procedure JobElementFactors_Add
		/// </summary>
		public List<JobElementFactors> InsertMany( List<JobElementFactors> domainObject )
		{
			var returnList = new List<JobElementFactors>();
			// Each Add is separate; a failure partway keeps the earlier inserts and returns
			// nothing.
			foreach( var obj in domainObject )
			{
				repository.Add( obj );
				returnList.Add( obj );
			}

			return returnList;
		}
		#endregion

		#region UpdateOne (corresponds to a Stored Procedure)
		/// <summary>
		/// This method updates a JobElementFactors instance via Procedure JobElementFactors_Update
		/// </summary>
		public void UpdateOne( JobElementFactors domainObject )
		{
			repository.Save( domainObject );
		}
		#endregion

		#region UpdateMany (corresponds to a Stored Procedure)
		/// <summary>
		/// This method updates a list of JobElementFactors instance(s) via Procedure JobElementFactors_Update
		/// </summary>
		public void UpdateMany( List<JobElementFactors> domainObject )
		{
			// No shared transaction, so an exception leaves earlier saves in place.
			foreach( var obj in domainObject )
			{
				repository.Save( obj );
			}
		}
		#endregion

		#region DeleteOne (corresponds to a Stored Procedure)
		/// <summary>
		/// This method deletes a JobElementFactors instance via Procedure JobElementFactors_Remove
		/// </summary>
		public void DeleteOne( JobElementFactors domainObject )
		{
			// Only JobElementFactorsID is read from the object.
			repository.Remove( domainObject.JobElementFactorsID );
		}
		#endregion

		#region DeleteMany (corresponds to a Stored Procedure)
		/// <summary>
		/// This method deletes a list of JobElementFactors instance(s) via Procedure JobElementFactors_Remove
		/// </summary>
		public void DeleteMany( List<JobElementFactors> domainObject )
		{
			// Removed one at a time; an exception leaves earlier deletes done.
			foreach( var obj in domainObject )
			{
				repository.Remove( obj.JobElementFactorsID );
			}
		}
		#endregion

		#region GetJobElementFactorsJobID (corresponds to a Stored Procedure)
		/// <summary>
		/// This method gets list of JobElementFactors ELement Correction Factors using the JobID
		/// </summary>
		public List<JobElementFactors> GetJobElementFactorsJobID( long jobId )
		{
			var returnList = new List<JobElementFactors>();
			// Every filter but the job id is passed as null, so the search is narrowed by job
			// alone.
			var list = repository.GetJobElementFactorsSearch( null, jobId
					, null, null, null, null, null, null, null );
			// Copies the repository's result into a new list, so the caller owns a separate list.
			returnList.AddRange( list.ToArray() );

			return returnList;
		}
		#endregion

		#region Search (corresponds to a Stored Procedure)
		/// <summary>
		/// This method searches JobElementFactors instances via Procedure JobElementFactors_Search
		/// </summary>
		public List<JobElementFactors> Search( WCFSearchParameter domainObject )
		{
			// SearchObjects must be an object array whose first item is a boxed decimal or null;
			// any other boxed type makes this cast throw.
			decimal? factorA = ( decimal? )domainObject.SearchObjects[0];
			// Needs SearchBigInts with 1 entry, SearchInts with 6 and SearchStrings with 3, read
			// in this fixed order.
			long? jobID = domainObject.SearchBigInts[0];
			int? jobElementFactorsID = domainObject.SearchInts[0];
			int? appliedFactor = domainObject.SearchInts[1];
			int? createdBy = domainObject.SearchInts[2];
			int? flags = domainObject.SearchInts[3];
			int? applyCorrection = domainObject.SearchInts[4];
			int? interElementSource = domainObject.SearchInts[5];
			string elementSymbol = domainObject.SearchStrings[0];
			string type = domainObject.SearchStrings[1];
			string factorB = domainObject.SearchStrings[2];
			// Argument order follows the repository signature; createdBy and flags reach it only
			// through SearchHelper.StringOp with the element symbol and type strings.
			return repository.GetJobElementFactorsSearch(
				jobElementFactorsID, 
				jobID, 
				SearchHelper.StringOp(createdBy, elementSymbol), 
				factorA, 
				SearchHelper.StringOp(flags, type), 
				appliedFactor,
				applyCorrection,
				interElementSource,
				factorB
				);
		}
		#endregion

		#region InsertJobElementFactorsXML
		/// <summary>
		/// This method inserts a xml string for JobElementFactors based on a list of job e.c. factors
		/// </summary>
		public void InsertJobElementFactorsXML( List<JobElementFactors> factorList )
		{
			// Builds the whole batch as one string so the repository receives every factor in a
			// single call.
			var factorXmlString = new StringBuilder( @"<JobElementFactors>" );
			// An empty list still produces the root element with no Factor children; a null list
			// throws.
			foreach( JobElementFactors factor in factorList )
			{
				factorXmlString.AppendLine( @"<Factor>" );
				// Values are concatenated without XML escaping, so a symbol, type or other text
				// containing characters such as an ampersand or angle bracket yields malformed
				// XML.
				factorXmlString.AppendLine( @"<JobID>" + factor.JobID.ToString() + "</JobID>" );
				factorXmlString.AppendLine( @"<ElementSymbol>" + factor.ElementSymbol + "</ElementSymbol>" );
				// AppliedFactor is always written as 0 here, whatever the factor object holds.
				factorXmlString.AppendLine( @"<AppliedFactor>" + 0.ToString() + "</AppliedFactor>" );
				// Convert.ToString gives an empty string for a null value, so a missing factor
				// becomes an empty element; decimals use the invariant culture's separator.
				factorXmlString.AppendLine( @"<FactorA>" + Convert.ToString( factor.FactorA, CultureInfo.InvariantCulture ) + "</FactorA>" );
				factorXmlString.AppendLine( @"<FactorB>" + Convert.ToString( factor.FactorB, CultureInfo.InvariantCulture ) + "</FactorB>" );
				factorXmlString.AppendLine( @"<FactorC>" + Convert.ToString( factor.FactorC, CultureInfo.InvariantCulture ) + "</FactorC>" );
				factorXmlString.AppendLine( @"<Type>" + factor.Type + "</Type>" );
				// Null Flags and ApplyCorrection are sent as their default, 0 or false, not
				// omitted.
				factorXmlString.AppendLine( @"<Flags>" + factor.Flags.GetValueOrDefault().ToString() + "</Flags>" );
				// A null CreatedOn becomes DateTime.MinValue; the 12-hour pattern with an AM/PM
				// marker uses the invariant culture, e.g. 2:30 PM is written as 02:30:00 PM.
				factorXmlString.AppendLine( @"<CreatedOn>" + factor.CreatedOn.GetValueOrDefault().ToString( "yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture ) + "</CreatedOn>" );
				factorXmlString.AppendLine( @"<CreatedBy>" + factor.CreatedBy + "</CreatedBy>" );
				factorXmlString.AppendLine( @"<ApplyCorrection>" + factor.ApplyCorrection.GetValueOrDefault().ToString() + "</ApplyCorrection>" );
				factorXmlString.AppendLine( @"<InterElementSource>" + factor.InterElementSource + "</InterElementSource>" );
				factorXmlString.AppendLine( @"</Factor>" );
			}

			// The closing root tag must follow the loop or the document is not well formed.
			factorXmlString.AppendLine( @"</JobElementFactors>" );
			repository.InsertJobElementFactorsXML( factorXmlString.ToString() );
		}
		#endregion
	}
}
