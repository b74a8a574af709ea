/*
 * Gives create, read, update and delete access to SampleOP records through one static
 * SampleOPRepository, which the static constructor creates and every instance shares. Single and
 * bulk operations call the repository once per item without batching. ProcessManySampleOPXML packs
 * a list into one XML document and can pass a caller's transaction along with it. GetDBConnection
 * hands out the repository's connection object.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
	/// <summary>
	/// Provides CRUD operations over SampleOP Data.
	/// </summary>
	public class SampleOPDataController : IDALDataBigIntController<SampleOP>
	{
		/// <summary>
		/// Shared across instances and built with the same "Oblavan" name as the SampleOCM
		/// controller's repository.
		/// </summary>
		static SampleOPRepository repository;
		static SampleOPDataController()
		{
			repository = new SampleOPRepository("Oblavan");
		}

		public SampleOP  GetOne(long iD)
		{

			return repository.GetSampleOPBySampleID(iD);
		}

		/// <summary>
		/// Marked Obsolete, so callers get a compiler warning. It still works, making one
		/// repository lookup per ID and throwing on a null list.
		/// </summary>
		[Obsolete]
		public List <SampleOP>  GetMany(List <long> iD)
		{
			if (iD == null)
				throw new Exception("You must supply an id for SampleOP.GetMany.");

			List <SampleOP> res =  new List<SampleOP>();
			foreach(long lclID in iD)
				res.Add(repository.GetSampleOPBySampleID(lclID));

			return res;
		}

		public List <SampleOP>  GetManyByJobID(long jobID)
		{
			// Only the job ID is set; the remaining filters are null, apart from one empty string,
			// in the repository's parameter order.
			return repository.GetSampleOPSearch(null, jobID, null, null, null, null, string.Empty, null, null, null);
		}

		public List <SampleOP>  GetAll()
		{

			return repository.GetAllFromSampleOP();
		}


		public SampleOP InsertOne(SampleOP domainObject)
		{
		
					// Returns the object it was given once Add has run, not a new one read back
					// from the store.
					repository.Add(domainObject);
                    return domainObject;  
		}

		public List<SampleOP> InsertMany(List<SampleOP> domainObject)
		{
			List<SampleOP> ret = new List<SampleOP>();
			// One Add per item; if a later Add throws, this method does not undo the earlier ones.
			foreach(SampleOP bo in domainObject)
			{
				repository.Add(bo);  
				ret.Add(bo);
			}

            return ret;
		}


		public void UpdateOne(SampleOP domainObject)
		{
			
			repository.Save(domainObject);
		}


		public void UpdateMany(List<SampleOP> domainObject)
		{
			
			foreach(SampleOP bo in domainObject)
			{
				// One Save per item in list order, with no batching here.
				repository.Save(bo);
			}
		}

		public void DeleteOne(SampleOP domainObject)
		{
		
					// Deletes by SampleID alone, and the object's other fields are ignored.
					repository.Remove(domainObject.SampleID);
		}

		public void DeleteMany(List<SampleOP> domainObject)
		{
			foreach(SampleOP bo in domainObject)
			{
				repository.Remove(bo.SampleID);  
			}

		}

		/// <summary>
		/// Serialises items into one SampleOPs document and passes it to the repository in one
		/// call. dbTransaction defaults to null and is forwarded unchanged.
		/// </summary>
		public List<SampleOP> ProcessManySampleOPXML(List<SampleOP> items, System.Data.Common.DbTransaction dbTransaction = null)
        {
 
            System.Text.StringBuilder ret = new System.Text.StringBuilder("<SampleOPs>");
            foreach (SampleOP b in items)
            {
				ret.AppendLine("<SampleOP>");
				ret.AppendLine("<SampleID>" + b.SampleID.ToString() + "</SampleID>");
				ret.AppendLine("<JobLocation>" + BusinessLogic.Global.ReplaceSepciaCharacterXML(b.JobLocation) + "</JobLocation>");
				ret.AppendLine("<SamplingType>" + BusinessLogic.Global.ReplaceSepciaCharacterXML(b.SamplingType) + "</SamplingType>");
				ret.AppendLine("<SampleSummary>" + BusinessLogic.Global.ReplaceSepciaCharacterXML(b.SampleSummary) + "</SampleSummary>");
				ret.AppendLine("<SubmittedBy>" + BusinessLogic.Global.ReplaceSepciaCharacterXML(b.SubmittedBy) + "</SubmittedBy>");
				// Unlike the SampleOCM version, an unset nullable value leaves its element out
				// entirely rather than writing an empty one, so the set of child tags can differ
				// between items.
				if (b.CollectionDate != null)
                {
					// A 12-hour clock with AM/PM in the invariant culture, so a time of 14:05:09
					// is written as 02:05:09 PM.
					ret.AppendLine("<CollectionDate>" + b.CollectionDate.Value.ToString("yyyy-MM-dd hh:mm:ss tt", System.Globalization.CultureInfo.InvariantCulture) + "</CollectionDate>");
				}
				ret.AppendLine("<CollectedBy>" + BusinessLogic.Global.ReplaceSepciaCharacterXML(b.CollectedBy) + "</CollectedBy>");
				if (b.DeliveredDate != null)
                {
					ret.AppendLine("<DeliveredDate>" + b.DeliveredDate.Value.ToString("yyyy-MM-dd hh:mm:ss tt", System.Globalization.CultureInfo.InvariantCulture) + "</DeliveredDate>");
				}
				ret.AppendLine("<DeliveredBy>" + BusinessLogic.Global.ReplaceSepciaCharacterXML(b.DeliveredBy) + "</DeliveredBy>");
				ret.AppendLine("<DeliverTo>" + BusinessLogic.Global.ReplaceSepciaCharacterXML(b.DeliverTo) + "</DeliverTo>");
				if (b.Flags != null)
                {
					ret.AppendLine("<Flags>" + b.Flags.Value.ToString() + "</Flags>");
				}
				if (b.CreatedOn != null)
                {
					ret.AppendLine("<CreatedOn>" + b.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", System.Globalization.CultureInfo.InvariantCulture) + "</CreatedOn>");
				}
				ret.AppendLine("<CreatedBy>" + BusinessLogic.Global.ReplaceSepciaCharacterXML(b.CreatedBy) + "</CreatedBy>");
				if (b.LastUpdatedOn != null)
                {
					ret.AppendLine("<LastUpdatedOn>" + b.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", System.Globalization.CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
				}
				ret.AppendLine("<LastUpdatedBy>" + BusinessLogic.Global.ReplaceSepciaCharacterXML(b.LastUpdatedBy) + "</LastUpdatedBy>");
				ret.AppendLine("<OperationType>" + BusinessLogic.Global.ReplaceSepciaCharacterXML(b.OperationType) + "</OperationType>");
				ret.AppendLine("<SampleTiming>" + BusinessLogic.Global.ReplaceSepciaCharacterXML(b.SampleTiming) + "</SampleTiming>");
				ret.AppendLine("<SampleCategory>" + BusinessLogic.Global.ReplaceSepciaCharacterXML(b.SampleCategory) + "</SampleCategory>");
				ret.AppendLine("<JobLocationOther>" + BusinessLogic.Global.ReplaceSepciaCharacterXML(b.JobLocationOther) + "</JobLocationOther>");
				// MaterialSafetyDataID goes through string.Format with no escaping, and a null
				// value formats as an empty element.
				ret.AppendLine(string.Format("<MaterialSafetyDataID>{0}</MaterialSafetyDataID>", b.MaterialSafetyDataID));
				ret.AppendLine("<ActionRequired>" + BusinessLogic.Global.ReplaceSepciaCharacterXML(b.ActionRequired) + "</ActionRequired>");
				ret.AppendLine("</SampleOP>");
            }
            ret.AppendLine("</SampleOPs>");
            return repository.ProcessManySampleOPXML(ret.ToString(), dbTransaction);
		}

        public List<SampleOP> Search(BraveNor.LIMS.ServiceObjects.WCFSearchParameter domainObject)
		{
			// Reads SearchInts positions 0 to 6, so SearchInts needs at least seven entries,
			// SearchStrings four and SearchBigInts two.
			int? intPageNumber = domainObject.SearchInts[0];
			int? intPageSize = domainObject.SearchInts[1];
			int? intMatchType1 = domainObject.SearchInts[2];
			int? intMatchType2 = domainObject.SearchInts[3];
			int? intMatchType3 = domainObject.SearchInts[4];
			int? intMatchType4 = domainObject.SearchInts[5];
			int? intMatchType5 = domainObject.SearchInts[6];
			string dotnetfx_JobLocation = domainObject.SearchStrings[0];
			string dotnetfx_SamplingType = domainObject.SearchStrings[1];
			string dotnetfx_SampleSummary = domainObject.SearchStrings[2];
			string dotnetfx_SubmittedBy = domainObject.SearchStrings[3];
			long? bigint_SampleID = domainObject.SearchBigInts[0];
			long? bigint_JobID = domainObject.SearchBigInts[1];
            // JobLocation, SampleSummary and SubmittedBy are combined with an integer through
            // SearchHelper.StringOp, while SamplingType is passed as given.
            return repository.GetSampleOPSearch(bigint_SampleID, bigint_JobID, SearchHelper.StringOp(intPageSize, dotnetfx_JobLocation), intPageNumber, intMatchType1, intMatchType2, dotnetfx_SamplingType, SearchHelper.StringOp(intMatchType3, dotnetfx_SampleSummary), intMatchType4, SearchHelper.StringOp(intMatchType5, dotnetfx_SubmittedBy));
		}

        public List<SampleOP> GetManySampleOPsBySampleIDs(string sampleIds)
        {
            // Null or empty input returns a new empty list without calling the repository.
            if (string.IsNullOrEmpty(sampleIds))
            {
                return new List<SampleOP>();
            }
            // Wraps the comma-separated IDs in brackets as a JSON array, so "3,8" becomes "[3,8]".
            string json = "[" + sampleIds + "]";
            return repository.GetManySampleOPsByJsonSampleIds(json);
        }

        public System.Data.IDbConnection GetDBConnection()
        {
          // Returns the repository's own connection object; this method neither opens it nor
          // closes it.
          return repository.GetDBConnection();
        }

	}
    	
}
