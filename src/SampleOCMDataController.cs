/*
 * Gives callers single-item and list-based create, read, update and delete access to SampleOCM
 * records by delegating every operation to one static SampleOCMRepository, which the static
 * constructor builds once and all instances share. Bulk insert, update, delete and lookup loop
 * over their inputs and call the repository once per item, so nothing here batches them or wraps
 * them in a transaction. ProcessManySampleOCMXML instead serialises a whole list into one XML
 * document and hands it to the repository in a single call. Search and the job and ID lookups turn
 * their inputs into arguments for the repository's search and JSON-ID queries.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
	/// <summary>
	/// Provides CRUD operations over SampleOCM Data.
	/// </summary>
	public class SampleOCMDataController : IDALDataBigIntController<SampleOCM>
	{
		/// <summary>
		/// Static, so every controller instance shares one repository; the static constructor
		/// assigns it, and that constructor runs before any member is first used.
		/// </summary>
		static SampleOCMRepository repository;
		static SampleOCMDataController()
		{
			// The repository gets the name "Oblavan" as given; all calls below go through this one
			// instance.
			repository = new SampleOCMRepository("Oblavan");
		}

		public SampleOCM GetOne(long iD)
		{

			// Looks up by sample ID and passes back whatever the repository returns for an unknown
			// ID, with no check here.
			return repository.GetSampleOCMBySampleID(iD);
		}

		public List <SampleOCM>  GetMany(List <long> iD)
		{
			// A null list throws here, and an empty list skips the loop and returns an empty list.
			// Each ID costs one repository call, made in input order, so the result has one entry
			// per ID with duplicates kept: IDs 5, 5, 9 give three lookups and three entries.
			if (iD == null)
				throw new Exception("You must supply an id for SampleOCM.GetMany.");

			List <SampleOCM> res =  new List<SampleOCM>();
			foreach(long lclID in iD)
				res.Add(repository.GetSampleOCMBySampleID(lclID));

			return res;
		}

		public List <SampleOCM>  GetManyByJobID(long jobID)
		{

			// Reuses the general search with only the job ID filled in; every other filter
			// argument is null or an empty string.
			return repository.GetSampleOCMSearch(null, jobID, string.Empty, null, string.Empty, string.Empty, null, null, null, string.Empty);
		}

		public List <SampleOCM>  GetAll()
		{

			return repository.GetAllFromSampleOCM();
		}


		public SampleOCM InsertOne(SampleOCM domainObject)
		{
		
					// Returns the same object it was given once Add has run, not a new one read
					// back from the store.
					repository.Add(domainObject);
                    return domainObject;  
		}

		public List<SampleOCM> InsertMany(List<SampleOCM> domainObject)
		{
			// Items are added one at a time. If a later Add throws, this method does not undo the
			// earlier Add calls, and the partly filled ret list is lost with the exception.
			List<SampleOCM> ret = new List<SampleOCM>();
			foreach(SampleOCM bo in domainObject)
			{
				repository.Add(bo);  
				ret.Add(bo);
			}

            return ret;
		}


		public void UpdateOne(SampleOCM domainObject)
		{
			
			// Save receives the whole object; which values it writes is up to the repository.
			repository.Save(domainObject);
		}


		public void UpdateMany(List<SampleOCM> domainObject)
		{
			
			// One Save per item, in list order; a throw part way through leaves the earlier saves
			// as they are, as far as this method is concerned.
			foreach(SampleOCM bo in domainObject)
			{
				repository.Save(bo);
			}
		}

		public void DeleteOne(SampleOCM domainObject)
		{
		
					// Only SampleID is used to delete, and the object's other fields are ignored,
					// so an object that holds just the key is enough.
					repository.Remove(domainObject.SampleID);
		}

		public void DeleteMany(List<SampleOCM> domainObject)
		{
			// A null list throws when the loop starts; each item leads to its own Remove call by
			// SampleID.
			foreach(SampleOCM bo in domainObject)
			{
				repository.Remove(bo.SampleID);  
			}

		}

		/// <summary>
		/// Builds one XML document with a SampleOCMs root and one SampleOCM element per item, sends
		/// it to the repository in a single call and returns the repository's list. The child
		/// elements always come out in the fixed order written below, so a new field needs its own
		/// line here.
		/// </summary>
		public List<SampleOCM> ProcessManySampleOCMXML(List<SampleOCM> items)
        {
 
            // The constructor puts in the root opening tag with no line break after it. For an
            // empty list the output is just that tag followed by the closing tag line.
            System.Text.StringBuilder ret = new System.Text.StringBuilder("<SampleOCMs>");
            foreach (SampleOCM b in items)
            {
				ret.AppendLine("<SampleOCM>");
				ret.AppendLine("<SampleID>" + b.SampleID.ToString() + "</SampleID>");
				// Text fields pass through the shared XML escaping helper before being wrapped in
				// tags, while the numeric and date fields below are formatted directly.
				ret.AppendLine("<CollantType>" + BusinessLogic.Global.ReplaceSepciaCharacterXML(b.CollantType) + "</CollantType>");
				ret.AppendLine("<PowerRating>" + BusinessLogic.Global.ReplaceSepciaCharacterXML(b.PowerRating) + "</PowerRating>");
				ret.AppendLine("<VoltageRating>" + BusinessLogic.Global.ReplaceSepciaCharacterXML(b.VoltageRating) + "</VoltageRating>");
				ret.AppendLine("<Rating>" + BusinessLogic.Global.ReplaceSepciaCharacterXML(b.Rating) + "</Rating>");
				ret.AppendLine("<OilType>" + BusinessLogic.Global.ReplaceSepciaCharacterXML(b.OilType) + "</OilType>");
				ret.AppendLine("<FuelType>" + BusinessLogic.Global.ReplaceSepciaCharacterXML(b.FuelType) + "</FuelType>");
				ret.AppendLine("<Position>" + BusinessLogic.Global.ReplaceSepciaCharacterXML(b.Position) + "</Position>");
				// An unset nullable value becomes an empty element instead of being left out, so
				// every SampleOCM element carries the same set of child tags.
				if (b.ManufacturerID == null)
				{
					ret.AppendLine("<ManufacturerID></ManufacturerID>");
				}
				else
				{
					ret.AppendLine("<ManufacturerID>" + b.ManufacturerID.Value.ToString() + "</ManufacturerID>");
				}
				ret.AppendLine("<ManufacturerOther>" + BusinessLogic.Global.ReplaceSepciaCharacterXML(b.ManufacturerOther) + "</ManufacturerOther>");
				if (b.BrandID == null)
				{
					ret.AppendLine("<BrandID></BrandID>");
				}
				else
				{
					ret.AppendLine("<BrandID>" + b.BrandID.Value.ToString() + "</BrandID>");
				}
				ret.AppendLine("<BrandOther>" + BusinessLogic.Global.ReplaceSepciaCharacterXML(b.BrandOther) + "</BrandOther>");
				if (b.GradeID == null)
				{
					ret.AppendLine("<GradeID></GradeID>");
				}
				else
				{
					ret.AppendLine("<GradeID>" + b.GradeID.Value.ToString() + "</GradeID>");
				}
				ret.AppendLine("<GradeOther>" + BusinessLogic.Global.ReplaceSepciaCharacterXML(b.GradeOther) + "</GradeOther>");
				if (b.EquipmentUsage == null)
				{
					ret.AppendLine("<EquipmentUsage></EquipmentUsage>");
				}
				else
				{
					// InvariantCulture keeps the decimal separator a dot whatever the thread
					// culture, so 12.5 is written as 12.5 and not 12,5 under a comma-decimal
					// culture.
					ret.AppendLine("<EquipmentUsage>" + b.EquipmentUsage.Value.ToString(CultureInfo.InvariantCulture) + "</EquipmentUsage>");
				}
				if (b.OilUsage == null)
				{
					ret.AppendLine("<OilUsage></OilUsage>");
				}
				else
				{
					ret.AppendLine("<OilUsage>" + b.OilUsage.Value.ToString(CultureInfo.InvariantCulture) + "</OilUsage>");
				}
				if (b.UsageUnitID == null)
				{
					ret.AppendLine("<UsageUnitID></UsageUnitID>");
				}
				else
				{
					ret.AppendLine("<UsageUnitID>" + b.UsageUnitID.Value.ToString() + "</UsageUnitID>");
				}
				if (b.OilTemperature == null)
				{
					ret.AppendLine("<OilTemperature></OilTemperature>");
				}
				else
				{
					ret.AppendLine("<OilTemperature>" + b.OilTemperature.Value.ToString(CultureInfo.InvariantCulture) + "</OilTemperature>");
				}
				if (b.AmbientTemperature == null)
				{
					ret.AppendLine("<AmbientTemperature></AmbientTemperature>");
				}
				else
				{
					ret.AppendLine("<AmbientTemperature>" + b.AmbientTemperature.Value.ToString(CultureInfo.InvariantCulture) + "</AmbientTemperature>");
				}
				if (b.TimeSinceOverhaul == null)
				{
					ret.AppendLine("<TimeSinceOverhaul></TimeSinceOverhaul>");
				}
				else
				{
					ret.AppendLine("<TimeSinceOverhaul>" + b.TimeSinceOverhaul.Value.ToString(CultureInfo.InvariantCulture) + "</TimeSinceOverhaul>");
				}
				if (b.TimeSinceOilChange == null)
				{
					ret.AppendLine("<TimeSinceOilChange></TimeSinceOilChange>");
				}
				else
				{
					ret.AppendLine("<TimeSinceOilChange>" + b.TimeSinceOilChange.Value.ToString(CultureInfo.InvariantCulture) + "</TimeSinceOilChange>");
				}
				if (b.TimeSinceFilterChange == null)
				{
					ret.AppendLine("<TimeSinceFilterChange></TimeSinceFilterChange>");
				}
				else
				{
					ret.AppendLine("<TimeSinceFilterChange>" + b.TimeSinceFilterChange.Value.ToString(CultureInfo.InvariantCulture) + "</TimeSinceFilterChange>");
				}
				if (b.TimeSinceUnitID == null)
				{
					ret.AppendLine("<TimeSinceUnitID></TimeSinceUnitID>");
				}
				else
				{
					ret.AppendLine("<TimeSinceUnitID>" + b.TimeSinceUnitID.Value.ToString() + "</TimeSinceUnitID>");
				}
				if (b.MakeupOilAmount == null)
				{
					ret.AppendLine("<MakeupOilAmount></MakeupOilAmount>");
				}
				else
				{
					ret.AppendLine("<MakeupOilAmount>" + b.MakeupOilAmount.Value.ToString(CultureInfo.InvariantCulture) + "</MakeupOilAmount>");
				}
				if (b.MakeupOilAmountUnitID == null)
				{
					ret.AppendLine("<MakeupOilAmountUnitID></MakeupOilAmountUnitID>");
				}
				else
				{
					ret.AppendLine("<MakeupOilAmountUnitID>" + b.MakeupOilAmountUnitID.Value.ToString() + "</MakeupOilAmountUnitID>");
				}
				ret.AppendLine("<FilterMaintenance>" + BusinessLogic.Global.ReplaceSepciaCharacterXML(b.FilterMaintenance) + "</FilterMaintenance>");
				ret.AppendLine("<OilMaintenance>" + BusinessLogic.Global.ReplaceSepciaCharacterXML(b.OilMaintenance) + "</OilMaintenance>");
				ret.AppendLine("<ClientIdentifier1>" + BusinessLogic.Global.ReplaceSepciaCharacterXML(b.ClientIdentifier1) + "</ClientIdentifier1>");
				ret.AppendLine("<ClientIdentifier2>" + BusinessLogic.Global.ReplaceSepciaCharacterXML(b.ClientIdentifier2) + "</ClientIdentifier2>");
				ret.AppendLine("<ClientIdentifier3>" + BusinessLogic.Global.ReplaceSepciaCharacterXML(b.ClientIdentifier3) + "</ClientIdentifier3>");
				ret.AppendLine("<ClientIdentifier4>" + BusinessLogic.Global.ReplaceSepciaCharacterXML(b.ClientIdentifier4) + "</ClientIdentifier4>");
				if (b.LandedDate == null)
				{
					ret.AppendLine("<LandedDate></LandedDate>");
				}
				else
				{
					// Dates use a 12-hour clock with an AM/PM marker in the invariant culture, so
					// a time of 14:05:09 is written as 02:05:09 PM after the date part.
					ret.AppendLine("<LandedDate>" + b.LandedDate.Value.ToString("yyyy-MM-dd hh:mm:ss tt", System.Globalization.CultureInfo.InvariantCulture) + "</LandedDate>");
				}
				ret.AppendLine("<WorkOrderNumber>" + BusinessLogic.Global.ReplaceSepciaCharacterXML(b.WorkOrderNumber) + "</WorkOrderNumber>");
				ret.AppendLine("<InspectionRef>" + BusinessLogic.Global.ReplaceSepciaCharacterXML(b.InspectionRef) + "</InspectionRef>");
				if (b.EquipmentCapacity == null)
				{
					ret.AppendLine("<EquipmentCapacity></EquipmentCapacity>");
				}
				else
				{
					ret.AppendLine("<EquipmentCapacity>" + b.EquipmentCapacity.Value.ToString(CultureInfo.InvariantCulture) + "</EquipmentCapacity>");
				}
				if (b.EquipmentCapacityUnitID == null)
				{
					ret.AppendLine("<EquipmentCapacityUnitID></EquipmentCapacityUnitID>");
				}
				else
				{
					ret.AppendLine("<EquipmentCapacityUnitID>" + b.EquipmentCapacityUnitID.Value.ToString() + "</EquipmentCapacityUnitID>");
				}
				ret.AppendLine("<TypeOfBottle>" + BusinessLogic.Global.ReplaceSepciaCharacterXML(b.TypeOfBottle) + "</TypeOfBottle>");
				ret.AppendLine("<SealIntegrity>" + BusinessLogic.Global.ReplaceSepciaCharacterXML(b.SealIntegrity) + "</SealIntegrity>");
				ret.AppendLine("<BottleNo>" + BusinessLogic.Global.ReplaceSepciaCharacterXML(b.BottleNo) + "</BottleNo>");
				ret.AppendLine("<Filteration>" + BusinessLogic.Global.ReplaceSepciaCharacterXML(b.Filteration) + "</Filteration>");
				ret.AppendLine("<PurifierModelID>" + BusinessLogic.Global.ReplaceSepciaCharacterXML(b.PurifierModelID) + "</PurifierModelID>");
				ret.AppendLine("<PurifierManufacturerID>" + BusinessLogic.Global.ReplaceSepciaCharacterXML(b.PurifierManufacturerID) + "</PurifierManufacturerID>");
				ret.AppendLine("<Field1>" + BusinessLogic.Global.ReplaceSepciaCharacterXML(b.Field1) + "</Field1>");
				ret.AppendLine("<Field2>" + BusinessLogic.Global.ReplaceSepciaCharacterXML(b.Field2) + "</Field2>");
				ret.AppendLine("<Field3>" + BusinessLogic.Global.ReplaceSepciaCharacterXML(b.Field3) + "</Field3>");
				ret.AppendLine("<Field4>" + BusinessLogic.Global.ReplaceSepciaCharacterXML(b.Field4) + "</Field4>");
				ret.AppendLine("<Field5>" + BusinessLogic.Global.ReplaceSepciaCharacterXML(b.Field5) + "</Field5>");
				if (b.Flags == null)
				{
					ret.AppendLine("<Flags></Flags>");
				}
				else
				{
					ret.AppendLine("<Flags>" + b.Flags.Value.ToString() + "</Flags>");
				}
				ret.AppendLine("<CreatedBy>" + BusinessLogic.Global.ReplaceSepciaCharacterXML(b.CreatedBy) + "</CreatedBy>");
				if (b.CreatedOn == null)
				{
					ret.AppendLine("<CreatedOn></CreatedOn>");
				}
				else
				{
					ret.AppendLine("<CreatedOn>" + b.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
				}
				ret.AppendLine("<LastUpdatedBy>" + BusinessLogic.Global.ReplaceSepciaCharacterXML(b.LastUpdatedBy) + "</LastUpdatedBy>");
				if (b.LastUpdatedOn == null)
				{
					ret.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
				}
				else
				{
					ret.AppendLine("<LastUpdatedOn>" + b.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
				}
				// Unlike the other text fields, ActionRequired is tested first: null or empty
				// gives an empty element without calling the escaping helper.
				if (System.String.IsNullOrEmpty(b.ActionRequired))
				{
					ret.AppendLine("<ActionRequired></ActionRequired>");
				}
				else
				{
					ret.AppendLine("<ActionRequired>" + BusinessLogic.Global.ReplaceSepciaCharacterXML(b.ActionRequired) + "</ActionRequired>");
				}
				ret.AppendLine("</SampleOCM>");
            }
            ret.AppendLine("</SampleOCMs>");
            // The full XML string is handed over once, and the returned list comes from the
            // repository, not from items.
            return repository.ProcessManySampleOCMXML(ret.ToString());
		}

        public List<SampleOCM> Search(BraveNor.LIMS.ServiceObjects.WCFSearchParameter domainObject)
		{
			// The search parameter collections are read by fixed position. SearchInts needs at
			// least six entries, SearchStrings four and SearchBigInts two, or the indexing fails
			// before the repository is called.
			int? intPageNumber = domainObject.SearchInts[0];
			int? intPageSize = domainObject.SearchInts[1];
			int? intMatchType1 = domainObject.SearchInts[2];
			int? intMatchType2 = domainObject.SearchInts[3];
			int? intMatchType3 = domainObject.SearchInts[4];
			int? intMatchType4 = domainObject.SearchInts[5];
			string dotnetfx_CollantType = domainObject.SearchStrings[0];
			string dotnetfx_PowerRating = domainObject.SearchStrings[1];
			string dotnetfx_VoltageRating = domainObject.SearchStrings[2];
			string dotnetfx_Rating = domainObject.SearchStrings[3];
			long? bigint_SampleID = domainObject.SearchBigInts[0];
			long? bigint_JobID = domainObject.SearchBigInts[1];
			long? bigint_ManufacturerID = domainObject.SearchInts[2];
            // Three of the string filters are first combined with an integer through
            // SearchHelper.StringOp, while the Rating string goes to the repository as given.
            return repository.GetSampleOCMSearch(bigint_SampleID, bigint_JobID, SearchHelper.StringOp(intPageSize, dotnetfx_CollantType), bigint_ManufacturerID, SearchHelper.StringOp(intMatchType1, dotnetfx_PowerRating), SearchHelper.StringOp(intMatchType2, dotnetfx_VoltageRating), intPageNumber, intMatchType3, intMatchType4, dotnetfx_Rating);
		}

        public List<SampleOCM> GetManySampleOCMsBySampleIDs(string sampleIds)
        {
            // Null or empty input returns a new empty list without calling the repository.
            if (string.IsNullOrEmpty(sampleIds))
                return new List<SampleOCM>();

            // The comma-separated IDs are wrapped in brackets to form a JSON array, so "12,15"
            // becomes "[12,15]". The text inside is not checked here.
            string json = "[" + sampleIds + "]";
            return repository.GetManySampleOCMsByJsonSampleIDs(json);
        }



    }
    	
}
