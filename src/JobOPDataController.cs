/*
 * Exposes JobOP records through IDALDataBigIntController<JobOP> by forwarding to one static
 * JobOPRepository, following the same per-item batch loops and single-XML bulk path as the JobMMT
 * controller. There are two ways to fetch several records. The list overload formats the IDs as a
 * JSON array for GetManyJobOPByJsonJobIDs. The string overload passes the caller's text unchanged
 * to GetManyJobOPByJobIDs. The single-record InsertOne and UpdateOne without a transaction
 * delegate to their transaction overloads with null, so each operation has one repository call
 * site.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
	public class JobOPDataController : IDALDataBigIntController<JobOP>
	{
		/// <summary>
		/// Only the static constructor assigns this field, so every instance of the controller uses
		/// the same repository.
		/// </summary>
		private static JobOPRepository repository;

		static JobOPDataController()
		{
			repository = new JobOPRepository("Oblavan");
		}

		public JobOP GetOne(long iD)
		{
			return repository.GetJobOPByJobID(iD);
		}

		public List<JobOP> GetMany(List<long> iD)
		{
			if (iD == null || iD.Count == 0) return new List<JobOP>();
			// For IDs {5, 12}, the repository receives the string "[5,12]". Null or empty input
			// returns an empty list without a repository call.
			return repository.GetManyJobOPByJsonJobIDs("[" + string.Join(",", iD) + "]");
		}

		/// <summary>
		/// The string is passed through as-is, so its format is the caller's responsibility. Null
		/// or "" returns an empty list.
		/// </summary>
		public List<JobOP> GetMany(string iDs)
		{
			List<JobOP> actorBlocks = new List<JobOP>();
			if (string.IsNullOrEmpty(iDs)) return actorBlocks;
			return repository.GetManyJobOPByJobIDs(iDs);
		}

		public List<JobOP> GetAll()
		{
			return repository.GetAllFromJobOP();
		}

		public JobOP InsertOne(JobOP domainObject)
		{
			return InsertOne(domainObject, null);
		}

		public JobOP InsertOne(JobOP domainObject, DbTransaction dbTransaction)
		{
			repository.Add(domainObject, dbTransaction);
			return domainObject;
		}

		/// <summary>
		/// Calls repository.Add directly for each item rather than going through InsertOne. An
		/// exception stops the loop after the earlier items have been added, and a null list throws
		/// from the foreach.
		/// </summary>
		public List<JobOP> InsertMany(List<JobOP> domainObject)
		{
			List<JobOP> list = new List<JobOP>();
			foreach (JobOP jobOP in domainObject)
			{
				repository.Add(jobOP, null);
				list.Add(jobOP);
			}
			return list;
		}

		public void UpdateOne(JobOP domainObject)
		{
			UpdateOne(domainObject, null);
		}

		public void UpdateOne(JobOP domainObject, DbTransaction dbTransaction)
		{
			repository.Save(domainObject, dbTransaction);
		}

		public void UpdateMany(List<JobOP> domainObject)
		{
			foreach (JobOP jobOP in domainObject)
				repository.Save(jobOP, null);
		}

		public void DeleteOne(JobOP domainObject)
		{
			repository.Remove(domainObject.JobID);
		}

		public void DeleteMany(List<JobOP> domainObject)
		{
			// Only JobID is read from each item, and a failure partway leaves the earlier removals
			// already issued.
			foreach (JobOP jobOP in domainObject)
				repository.Remove(jobOP.JobID);
		}

		/// <summary>
		/// Builds a JobOPs root with one JobOP element per item, then sends it to the repository in
		/// one call. Nullable values become empty elements, strings go through
		/// Global.ReplaceSepciaCharacterXML, and dates use the same 12-hour "yyyy-MM-dd hh:mm:ss
		/// tt" invariant format as the JobMMT controller.
		/// </summary>
		public List<JobOP> ProcessManyJobOPXML(List<JobOP> items)
		{
			StringBuilder xmlsb = new StringBuilder("<JobOPs>");
			foreach (JobOP item in items)
			{
				xmlsb.AppendLine("<JobOP>");

				xmlsb.AppendLine("<JobID>" + item.JobID.ToString() + "</JobID>");

				xmlsb.AppendLine("<OperationType>" + Global.ReplaceSepciaCharacterXML(item.OperationType) + "</OperationType>");

				xmlsb.AppendLine("<JobCoordinator>" + Global.ReplaceSepciaCharacterXML(item.JobCoordinator) + "</JobCoordinator>");

				xmlsb.AppendLine("<CoordinatorEmail>" + Global.ReplaceSepciaCharacterXML(item.CoordinatorEmail) + "</CoordinatorEmail>");

				if (!item.OvertimeApproved.HasValue)
					xmlsb.AppendLine("<OvertimeApproved></OvertimeApproved>");
				else
					xmlsb.AppendLine("<OvertimeApproved>" + item.OvertimeApproved.Value.ToString() + "</OvertimeApproved>");

				xmlsb.AppendLine("<OvertimeApprovalBy>" + Global.ReplaceSepciaCharacterXML(item.OvertimeApprovalBy) + "</OvertimeApprovalBy>");

				if (!item.OvertimeCharged.HasValue)
					xmlsb.AppendLine("<OvertimeCharged></OvertimeCharged>");
				else
					xmlsb.AppendLine("<OvertimeCharged>" + item.OvertimeCharged.Value.ToString() + "</OvertimeCharged>");

				if (!item.Flags.HasValue)
					xmlsb.AppendLine("<Flags></Flags>");
				else
					xmlsb.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>");

				if (!item.CreatedOn.HasValue)
					xmlsb.AppendLine("<CreatedOn></CreatedOn>");
				else
					xmlsb.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");

				xmlsb.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");

				if (!item.LastUpdatedOn.HasValue)
					xmlsb.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
				else
					xmlsb.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");

				xmlsb.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");

				// Only ActionRequired is checked with IsNullOrEmpty before escaping; null and ""
				// both give an empty element.
				if (string.IsNullOrEmpty(item.ActionRequired))
					xmlsb.AppendLine("<ActionRequired></ActionRequired>");
				else
					xmlsb.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");

				xmlsb.AppendLine("</JobOP>");
			}
			xmlsb.AppendLine("</JobOPs>");
			return repository.ProcessManyJobOPXML(xmlsb.ToString());
		}

		/// <summary>
		/// SearchObjects needs at least 2 entries, SearchDates at least 2, and SearchBigInts at
		/// least 1. SearchStrings needs at least 6 entries, with positions 6 and 7 optional.
		/// SearchInts[17] is read without a length check, so SearchInts needs at least 18 entries
		/// or the method throws IndexOutOfRangeException.
		/// </summary>
		public List<JobOP> Search(WCFSearchParameter domainObject)
		{
			// Each cast unboxes the entry as bool?, so null stays null and any other non-bool
			// value throws InvalidCastException.
			bool? matchAll = (bool?)domainObject.SearchObjects[0];
			bool? isActive = (bool?)domainObject.SearchObjects[1];
			int? searchInt0 = domainObject.SearchInts[0];
			int? searchInt1 = domainObject.SearchInts[1];
			int? searchInt2 = domainObject.SearchInts[2];
			int? searchInt3 = domainObject.SearchInts[3];
			int? searchInt4 = domainObject.SearchInts[4];
			int? searchInt5 = domainObject.SearchInts[5];
			int? searchInt6 = domainObject.SearchInts[6];
			int? searchInt7 = domainObject.SearchInts[7];
			int? searchInt8 = domainObject.SearchInts[8];
			int? searchInt9 = domainObject.SearchInts[9];
			int? searchInt10 = domainObject.SearchInts[10];
			int? searchInt11 = domainObject.SearchInts[11];
			int? searchInt12 = domainObject.SearchInts[12];
			int? searchInt13 = domainObject.SearchInts[13];
			int? searchInt14 = domainObject.SearchInts[14];
			int? searchInt15 = domainObject.SearchInts.Length>15? domainObject.SearchInts[15]:null;
			int? searchInt16 = domainObject.SearchInts.Length > 16 ? domainObject.SearchInts[16] : null;
			int? searchInt17 = domainObject.SearchInts[17];
			string searchString0 = domainObject.SearchStrings[0];
			string searchString1 = domainObject.SearchStrings[1];
			string searchString2 = domainObject.SearchStrings[2];
			string searchString3 = domainObject.SearchStrings[3];
			string searchString4 = domainObject.SearchStrings[4];
			string searchString5 = domainObject.SearchStrings[5];
			string searchString6 = domainObject.SearchStrings.Length > 6 ? domainObject.SearchStrings[6] : null;
			string txtSourcesystemjob = domainObject.SearchStrings.Length > 7 ? domainObject.SearchStrings[7] : null;
			DateTime? searchDate0 = domainObject.SearchDates[0];
			DateTime? searchDate1 = domainObject.SearchDates[1];
			long? searchBigInt0 = domainObject.SearchBigInts[0];
			// The 25 arguments are positional and out of index order. Integers 1, 2, 9, 10, 13 and
			// 16 serve as the first argument to SearchHelper.StringOp paired with a string.
			// searchBigInt0 is the nineteenth argument and txtSourcesystemjob the last.
			return repository.GetJobOPSearch(
				SearchHelper.StringOp(searchInt9, searchString0),
				searchInt3,
				searchInt4,
				searchDate0,
				searchDate1,
				searchInt5,
				searchInt7,
				searchInt6,
				searchInt8,
				SearchHelper.StringOp(searchInt1, searchString1),
				SearchHelper.StringOp(searchInt2, searchString2),
				matchAll, // AND
				isActive, // isActive
				searchInt0,
				searchInt11,
				searchInt12,
				searchString3,
				SearchHelper.StringOp(searchInt10, searchString4),
				searchBigInt0,
				SearchHelper.StringOp(searchInt13, searchString5),
				searchInt14,
				searchInt15,
				SearchHelper.StringOp(searchInt16, searchString6),
				searchInt17,
				txtSourcesystemjob
			);
		}

		/// <summary>
		/// Fills the same 25 positions as Search. The location goes in the third slot, where Search
		/// puts searchInt4. statusId goes in the eighth, matching searchInt6. The job name goes in
		/// the eighteenth, where Search passes StringOp(searchInt10, searchString4); here the raw
		/// name is passed unwrapped. sourceSystemID goes in the nineteenth, where Search passes
		/// searchBigInt0.
		/// </summary>
		public List<JobOP> SearchJobByLocationAndSourceSystemJobname(int locationID, string sourceSystemJobName, long? sourceSystemID, int? statusId)
		{
			var locationId = locationID;
			var sourceSystemName = sourceSystemJobName;

			return repository.GetJobOPSearch(
				null,
				null,
				locationId,
				null,
				null,
				null,
				null,
				statusId,
				null,
				null,
				null,
				null, // AND
				null, // isActive
				null,
				null,
				null,
				null,
				sourceSystemName,
				sourceSystemID,
				null,
				null,
				null,
				null,
				null,
				null
			);
		}
	}
}
