/*
 * Maps the generic IDALDataController operations for FileTransferSpooler records onto one
 * repository object. Every method forwards to that repository, which the static constructor builds
 * once, so all controller instances share it. The batch methods loop over the list and make one
 * repository call per item, in list order. If a call throws partway, the loop stops and the
 * earlier calls have already run. Search unpacks the positional arrays of a WCFSearchParameter and
 * rearranges them into the repository's argument order.
 */
using System.Collections.Generic;
using System;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
	public class FileTransferSpoolerDataController : IDALDataController<FileTransferSpooler>
	{
		/// <summary>
		/// Static, so every instance of the controller and every thread that uses one shares this
		/// single repository.
		/// </summary>
		private static FileTransferSpoolerRepository repository;

		/// <summary>
		/// Runs once, before the class is first used. If the repository constructor throws here,
		/// every later use of the type throws TypeInitializationException.
		/// </summary>
		static FileTransferSpoolerDataController()
		{
			repository = new FileTransferSpoolerRepository( "Oblavan" );
		}

		// Sprocs

		#region GetOne (corresponds to a Stored Procedure)
		/// <summary>
		/// This method gets a FileTransferSpooler instance via Procedure FileTransferSpooler_GetByFileTransferSpoolerID
		/// </summary>
		public FileTransferSpooler GetOne( int iD )
		{
			return repository.GetFileTransferSpoolerByFileTransferSpoolerID( iD );
		}
		#endregion

		#region GetMany (corresponds to a Stored Procedure)
		/// <summary>
		/// This method gets a list of FileTransferSpooler instance(s) via Procedure FileTransferSpooler_GetByFileTransferSpoolerID
		/// </summary>
		public List<FileTransferSpooler> GetMany( List<int> iD )
		{
			// Only a null list is rejected. An empty list returns an empty result without calling
			// the repository.
			if ( iD == null )
			{
				throw new Exception( "You must supply an id for FileTransferSpooler.GetMany." );
			}

			var returnList = new List<FileTransferSpooler>();
			// Makes one lookup per id, in input order, so result positions match input positions.
			// Duplicate ids give duplicate entries: ids [5, 5, 9] yield three entries. Whatever
			// the repository returns for an unknown id is added as-is.
			foreach ( int id in iD )
			{
				returnList.Add( repository.GetFileTransferSpoolerByFileTransferSpoolerID( id ) );
			}

			return returnList;
		}
		#endregion

		#region GetAll (corresponds to a Stored Procedure)
		/// <summary>
		/// This method gets all FileTransferSpooler instances via Procedure FileTransferSpooler_GetAll
		/// </summary>
		public List<FileTransferSpooler> GetAll()
		{
			return repository.GetAllFromFileTransferSpooler();
		}
		#endregion

		#region InsertOne (corresponds to a Stored Procedure)
		/// <summary>
		/// This method inserts an instance of FileTransferSpooler via Procedure FileTransferSpooler_Add
		/// </summary>
		public FileTransferSpooler InsertOne( FileTransferSpooler domainObject )
		{
			repository.Add( domainObject );

			// Returns the caller's own instance rather than a copy loaded back from the
			// repository.
			return domainObject;
		}
		#endregion

		#region InsertMany (corresponds to a Stored Procedure)
		/// <summary>
		/// This method inserts a list of FileTransferSpooler instance(s) via Procedure FileTransferSpooler_Add
		/// </summary>
		public List<FileTransferSpooler> InsertMany( List<FileTransferSpooler> domainObject )
		{
			var returnList = new List<FileTransferSpooler>();
			// Unlike GetMany, there is no null check, so a null list throws here. If Add throws
			// partway through, nothing is returned, but the earlier Add calls have already run.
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
		/// This method updates a FileTransferSpooler instance via Procedure FileTransferSpooler_Update
		/// </summary>
		public void UpdateOne( FileTransferSpooler domainObject )
		{
			repository.Save( domainObject );
		}
		#endregion

		#region UpdateMany (corresponds to a Stored Procedure)
		/// <summary>
		/// This method updates a list of FileTransferSpooler instance(s) via Procedure FileTransferSpooler_Update
		/// </summary>
		public void UpdateMany( List<FileTransferSpooler> domainObject )
		{
			// Each Save is a separate call in list order. A failure stops the loop after the
			// earlier saves have already run.
			foreach ( var obj in domainObject )
			{
				repository.Save( obj );
			}
		}
		#endregion

		#region DeleteOne (corresponds to a Stored Procedure)
		/// <summary>
		/// This method deletes a FileTransferSpooler instance via Procedure FileTransferSpooler_Remove
		/// </summary>
		public void DeleteOne( FileTransferSpooler domainObject )
		{
			// Only the key is handed to the repository and the other fields are ignored. A null
			// domainObject throws before the repository is reached.
			repository.Remove( domainObject.FileTransferSpoolerID );
		}
		#endregion

		#region DeleteMany (corresponds to a Stored Procedure)
		/// <summary>
		/// This method deletes a list of FileTransferSpooler instance(s) via Procedure FileTransferSpooler_Remove
		/// </summary>
		public void DeleteMany( List<FileTransferSpooler> domainObject )
		{
			foreach ( var obj in domainObject )
			{
				// Removes by key, one call per item. Two items with the same key cause two Remove
				// calls for that key.
				repository.Remove( obj.FileTransferSpoolerID );
			}
		}
		#endregion

		#region Search (corresponds to a Stored Procedure)
		/// <summary>
		/// This method searches FileTransferSpooler instances via Procedure FileTransferSpooler_Search
		/// </summary>
		public List<FileTransferSpooler> Search( WCFSearchParameter domainObject )
		{
			// The slots are fixed by position, so callers must fill them in exactly this order.
			// SearchStrings needs at least 12 entries, SearchInts at least 19 and SearchDates at
			// least 3; otherwise indexing throws an out-of-range exception.
			string clientContextGridCell = domainObject.SearchStrings[0];
			string clientContextGridCol = domainObject.SearchStrings[1];
			string clientContextGridRow = domainObject.SearchStrings[2];
			string clientContextWorksheetName = domainObject.SearchStrings[3];
			string context = domainObject.SearchStrings[4];
			string filePath = domainObject.SearchStrings[5];
			string messages = domainObject.SearchStrings[6];
			string status = domainObject.SearchStrings[7];
			string transferMethod = domainObject.SearchStrings[8];
			string direction = domainObject.SearchStrings[9];
			string anodeGases = domainObject.SearchStrings[10];
			string interfaceType = domainObject.SearchStrings[11];
			int? anodeCount = domainObject.SearchInts[0];
			int? createdBy = domainObject.SearchInts[1];
			int? enitityFlags = domainObject.SearchInts[2];
			int? enitityID = domainObject.SearchInts[3];
			int? enitityType = domainObject.SearchInts[4];
			int? factorFlags = domainObject.SearchInts[5];
			int? jobID = domainObject.SearchInts[6];
			int? position = domainObject.SearchInts[7];
			int? randomMemoryBlockSize = domainObject.SearchInts[8];
			int? timeout = domainObject.SearchInts[9];
			int? totalCount = domainObject.SearchInts[10];
			int? translationMethod = domainObject.SearchInts[11];
			int? fileTransferSpoolerID = domainObject.SearchInts[12];
			int? exportFileTransferSpoolerID = domainObject.SearchInts[13];
			int? readBack_FileTransferSpoolerID = domainObject.SearchInts[14];
			int? instrumentStatusID = domainObject.SearchInts[15];
			int? sampleOrderItemID = domainObject.SearchInts[16];
			int? templateID = domainObject.SearchInts[17];
			int? workflowActionID = domainObject.SearchInts[18];
			DateTime? cDateTime = domainObject.SearchDates[0];
			DateTime? cDateTime1 = domainObject.SearchDates[1];
			DateTime? lastActionedOn = domainObject.SearchDates[2];

			// The arguments follow the repository's parameter order, not the unpacking order
			// above. Several string filters are paired with an int through SearchHelper.StringOp,
			// for example jobID with clientContextGridCell and position with clientContextGridCol.
			// The pair's result goes into that string's slot. Moving either value of a pair, or
			// swapping slots, changes which column is filtered.
			return repository.GetFileTransferSpoolerSearch(
				SearchHelper.StringOp(jobID, clientContextGridCell), 
				SearchHelper.StringOp(position, clientContextGridCol), 
				cDateTime, 
				SearchHelper.StringOp(randomMemoryBlockSize, clientContextGridRow), 
				SearchHelper.StringOp(timeout, clientContextWorksheetName), 
				anodeCount,
				createdBy,
				SearchHelper.StringOp(totalCount, context), 
				cDateTime1, 
				enitityFlags, 
				enitityID,
				SearchHelper.StringOp(translationMethod, filePath), 
				SearchHelper.StringOp(fileTransferSpoolerID, messages), 
				SearchHelper.StringOp(exportFileTransferSpoolerID, status), 
				lastActionedOn,
				enitityType, 
				SearchHelper.StringOp(readBack_FileTransferSpoolerID, transferMethod), 
				SearchHelper.StringOp(instrumentStatusID, direction), 
				factorFlags, 
				SearchHelper.StringOp(sampleOrderItemID, anodeGases), 
				templateID, 
				workflowActionID,
				interfaceType
			);
		}
		#endregion
	}
}
