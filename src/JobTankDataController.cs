/*
 * Exposes create, read, update, delete and search operations over job tank records by forwarding
 * each call to one shared JobTankRepository. It also offers a batch path that turns a list of
 * tanks into a single XML document for the repository. The static constructor builds the
 * repository once, before any member runs, so every controller instance uses the same repository.
 * Single-item calls map one-to-one onto repository calls, while the Many variants loop over their
 * list in order and make one repository call per element. Search unpacks a positional parameter
 * object into named filters before calling the repository's search.
 */
#region Using Directives
using System;
using System.Collections.Generic;

using BraveNor.LIMS.DAL.BusinessEntities;

using BraveNor.LIMS.DAL.DataAccess;

using BraveNor.LIMS.ServiceObjects;

using System.Data.SqlClient;

using System.Text;

using System.Globalization;

#endregion

namespace BraveNor.LIMS.DAL.BusinessLogic
{

	/// <summary>
	/// Keys are Int64, matching the IDALDataBigIntController contract. The class holds no instance
	/// state, so any two instances behave the same.
	/// </summary>
	public class JobTankDataController : IDALDataBigIntController<BraveNor.LIMS.DAL.BusinessEntities.JobTank>
	{
		#region Private Fields 
		/// <summary>
		/// Shared by every instance and every thread that uses this class, and assigned only in the
		/// static constructor.
		/// </summary>
		static JobTankRepository repository;
		#endregion


		#region Constructor
		static JobTankDataController()
		{
		// Runs once per application domain, before the first instance is created or any static
		// member is used. The repository receives a fixed string argument.
		repository = new JobTankRepository("Oblavan");
		}
		#endregion


		#region Methods

		#region GetOne
		public BraveNor.LIMS.DAL.BusinessEntities.JobTank GetOne(Int64 iD)
		{
		// Forwards the key unchanged; the repository decides what comes back for a key it does not
		// hold.
		return repository.GetJobTankByJobTankID(iD);
		}
		#endregion

		#region GetMany
		public List<BraveNor.LIMS.DAL.BusinessEntities.JobTank> GetMany(List<Int64> iD)
		{
		// Only a null list is rejected. An empty list returns an empty list without touching the
		// repository.
		if (iD == null)
{
	throw new Exception("You must supply an id for JobTank.GetMany.");
}

		List<BraveNor.LIMS.DAL.BusinessEntities.JobTank> list = new List<BraveNor.LIMS.DAL.BusinessEntities.JobTank>();

		// One lookup per key in input order, so the result lines up index for index with iD. A
		// repeated key is fetched and listed each time, so [7, 7, 9] yields three entries.
		foreach (Int64 i in iD)
		{
		list.Add(repository.GetJobTankByJobTankID(i));
		}

		return list;

		}
		#endregion


		#region GetAll
		public List<BraveNor.LIMS.DAL.BusinessEntities.JobTank> GetAll()
		{
		// Returns whatever the repository builds, with no filtering here.
		return repository.GetAllFromJobTank();

		}
		#endregion

		#region Insert
		public BraveNor.LIMS.DAL.BusinessEntities.JobTank InsertOne(BraveNor.LIMS.DAL.BusinessEntities.JobTank domainObject)
		{
		// Returns the caller's own object rather than a re-read copy, so whatever state Add leaves
		// on it is what the caller sees.
		repository.Add(domainObject);
		return domainObject;
		}
		public List<BraveNor.LIMS.DAL.BusinessEntities.JobTank> InsertMany(List<BraveNor.LIMS.DAL.BusinessEntities.JobTank> domainObject)
		{
		// Collects the caller's objects as each Add returns. If an Add throws, the exception
		// propagates; earlier items have already been handed to the repository, and this method
		// does not undo them.
		List<BraveNor.LIMS.DAL.BusinessEntities.JobTank> Added = new List<BraveNor.LIMS.DAL.BusinessEntities.JobTank>();
		foreach (BraveNor.LIMS.DAL.BusinessEntities.JobTank item in domainObject)
		{
		repository.Add(item);
		Added.Add(item);
		}
		return Added;
		}
		#endregion

		#region Update
		public void UpdateOne(BraveNor.LIMS.DAL.BusinessEntities.JobTank domainObject)
		{
		// Save receives the whole object, and the repository decides which fields are written.
		repository.Save(domainObject);
		}
		public void UpdateMany(List<BraveNor.LIMS.DAL.BusinessEntities.JobTank> domainObject)
		{
		// Items are saved one at a time in list order. A failure stops the loop and leaves the
		// earlier saves in place.
		foreach (BraveNor.LIMS.DAL.BusinessEntities.JobTank item in domainObject)
		{
		repository.Save(item);
		}
		}
		#endregion

		#region Delete
		public void DeleteOne(BraveNor.LIMS.DAL.BusinessEntities.JobTank domainObject)
		{
		// Only the key is used and the other fields of domainObject are ignored, so an object with
		// just JobTankID set is enough.
		repository.Remove(domainObject.JobTankID);
		}

		public void DeleteMany(List<BraveNor.LIMS.DAL.BusinessEntities.JobTank> domainObject)
		{
		foreach (BraveNor.LIMS.DAL.BusinessEntities.JobTank item in domainObject)
		{
		// Deletes by key, one item at a time in list order; a null list throws as soon as it is
		// enumerated.
		repository.Remove(item.JobTankID);
		}
		}
		#endregion
		#endregion

		#region InsertUpdateDeleteMany

		#region ProcessManyJobTankXml


		/// <summary>
		/// Serialises every tank into one XML string, hands it to the repository in a single call
		/// and returns the list the repository produces. A null items list throws when enumerated,
		/// and an empty list sends only the root element.
		/// </summary>
		public List<BraveNor.LIMS.DAL.BusinessEntities.JobTank> ProcessManyJobTankXML(List<BraveNor.LIMS.DAL.BusinessEntities.JobTank> items)
		{
			// The opening root tag is the builder's initial text and has no line break, so the
			// first AppendLine output follows it on the same line.
			StringBuilder XMLbuilder = new StringBuilder("<JobTanks>");

			foreach (JobTank businessEntity in items)
			{

				XMLbuilder.AppendLine("<JobTank>");

				// The key is always written, with no null check, unlike the nullable fields below.
				XMLbuilder.AppendLine("<JobTankID>" + businessEntity.JobTankID.ToString() + "</JobTankID>");
				// Each nullable field becomes an empty element when it has no value, so every
				// JobTank element carries the same set of child elements.
				if (businessEntity.JobID == null)
				{
					XMLbuilder.AppendLine("<JobID></JobID>");
				}
				else
				{
					XMLbuilder.AppendLine("<JobID>" + businessEntity.JobID.Value.ToString() + "</JobID>");
				}

				// String fields go through Global.ReplaceSepciaCharacterXML before being placed
				// between tags; numeric and date fields are written directly.
				XMLbuilder.AppendLine("<FuelTankID>" + Global.ReplaceSepciaCharacterXML(businessEntity.FuelTankID) + "</FuelTankID>");
				if (businessEntity.Quantity == null)
				{
					XMLbuilder.AppendLine("<Quantity></Quantity>");
				}
				else
				{
					// Invariant culture keeps the decimal separator a point, so 1234.5 is written
					// as 1234.5 even when the current culture uses a comma.
					XMLbuilder.AppendLine("<Quantity>" + businessEntity.Quantity.Value.ToString(CultureInfo.InvariantCulture) + "</Quantity>");
				}

				if (businessEntity.QuantityUnitID == null)
				{
					XMLbuilder.AppendLine("<QuantityUnitID></QuantityUnitID>");
				}
				else
				{
					XMLbuilder.AppendLine("<QuantityUnitID>" + businessEntity.QuantityUnitID.Value.ToString() + "</QuantityUnitID>");
				}

				if (businessEntity.Grade == null)
				{
					XMLbuilder.AppendLine("<Grade></Grade>");
				}
				else
				{
					XMLbuilder.AppendLine("<Grade>" + businessEntity.Grade.Value.ToString(CultureInfo.InvariantCulture) + "</Grade>");
				}

				if (businessEntity.GradeUnitID == null)
				{
					XMLbuilder.AppendLine("<GradeUnitID></GradeUnitID>");
				}
				else
				{
					XMLbuilder.AppendLine("<GradeUnitID>" + businessEntity.GradeUnitID.Value.ToString() + "</GradeUnitID>");
				}

				if (businessEntity.MaxCapacity == null)
				{
					XMLbuilder.AppendLine("<MaxCapacity></MaxCapacity>");
				}
				else
				{
					XMLbuilder.AppendLine("<MaxCapacity>" + businessEntity.MaxCapacity.Value.ToString(CultureInfo.InvariantCulture) + "</MaxCapacity>");
				}

				if (businessEntity.MaxCapacityUnitID == null)
				{
					XMLbuilder.AppendLine("<MaxCapacityUnitID></MaxCapacityUnitID>");
				}
				else
				{
					XMLbuilder.AppendLine("<MaxCapacityUnitID>" + businessEntity.MaxCapacityUnitID.Value.ToString() + "</MaxCapacityUnitID>");
				}

				XMLbuilder.AppendLine("<TankID>" + Global.ReplaceSepciaCharacterXML(businessEntity.TankID) + "</TankID>");
				if (businessEntity.QuantityBunkered == null)
				{
					XMLbuilder.AppendLine("<QuantityBunkered></QuantityBunkered>");
				}
				else
				{
					XMLbuilder.AppendLine("<QuantityBunkered>" + businessEntity.QuantityBunkered.Value.ToString(CultureInfo.InvariantCulture) + "</QuantityBunkered>");
				}

				if (businessEntity.QuantityBunkeredUnitID == null)
				{
					XMLbuilder.AppendLine("<QuantityBunkeredUnitID></QuantityBunkeredUnitID>");
				}
				else
				{
					XMLbuilder.AppendLine("<QuantityBunkeredUnitID>" + businessEntity.QuantityBunkeredUnitID.Value.ToString() + "</QuantityBunkeredUnitID>");
				}

				if (businessEntity.FuelInUseFrom == null)
				{
					XMLbuilder.AppendLine("<FuelInUseFrom></FuelInUseFrom>");
				}
				else
				{
					// The format uses a 12-hour clock plus an AM/PM designator; for example
					// 14:05:09 is written as "02:05:09 PM". The designator text follows the
					// invariant culture.
					XMLbuilder.AppendLine("<FuelInUseFrom>" + businessEntity.FuelInUseFrom.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</FuelInUseFrom>");
				}
				if (businessEntity.QuantityLeftInTank == null)
				{
					XMLbuilder.AppendLine("<QuantityLeftInTank></QuantityLeftInTank>");
				}
				else
				{
					XMLbuilder.AppendLine("<QuantityLeftInTank>" + businessEntity.QuantityLeftInTank.Value.ToString(CultureInfo.InvariantCulture) + "</QuantityLeftInTank>");
				}

				if (businessEntity.QuantityLeftInTankUnitID == null)
				{
					XMLbuilder.AppendLine("<QuantityLeftInTankUnitID></QuantityLeftInTankUnitID>");
				}
				else
				{
					XMLbuilder.AppendLine("<QuantityLeftInTankUnitID>" + businessEntity.QuantityLeftInTankUnitID.Value.ToString() + "</QuantityLeftInTankUnitID>");
				}

				if (businessEntity.Capacity == null)
				{
					XMLbuilder.AppendLine("<Capacity></Capacity>");
				}
				else
				{
					XMLbuilder.AppendLine("<Capacity>" + businessEntity.Capacity.Value.ToString(CultureInfo.InvariantCulture) + "</Capacity>");
				}

				if (businessEntity.CapacityUnitID == null)
				{
					XMLbuilder.AppendLine("<CapacityUnitID></CapacityUnitID>");
				}
				else
				{
					XMLbuilder.AppendLine("<CapacityUnitID>" + businessEntity.CapacityUnitID.Value.ToString() + "</CapacityUnitID>");
				}

				if (businessEntity.IxFuelMixed == null)
				{
					XMLbuilder.AppendLine("<IxFuelMixed></IxFuelMixed>");
				}
				else
				{
					XMLbuilder.AppendLine("<IxFuelMixed>" + businessEntity.IxFuelMixed.Value.ToString() + "</IxFuelMixed>");
				}

				if (businessEntity.QtyMixed == null)
				{
					XMLbuilder.AppendLine("<QtyMixed></QtyMixed>");
				}
				else
				{
					XMLbuilder.AppendLine("<QtyMixed>" + businessEntity.QtyMixed.Value.ToString() + "</QtyMixed>");
				}

				if (businessEntity.QtyMixedUnitID == null)
				{
					XMLbuilder.AppendLine("<QtyMixedUnitID></QtyMixedUnitID>");
				}
				else
				{
					XMLbuilder.AppendLine("<QtyMixedUnitID>" + businessEntity.QtyMixedUnitID.Value.ToString() + "</QtyMixedUnitID>");
				}

				if (businessEntity.FromBunkerPortID == null)
				{
					XMLbuilder.AppendLine("<FromBunkerPortID></FromBunkerPortID>");
				}
				else
				{
					XMLbuilder.AppendLine("<FromBunkerPortID>" + businessEntity.FromBunkerPortID.Value.ToString() + "</FromBunkerPortID>");
				}

				if (businessEntity.GradeMixed == null)
				{
					XMLbuilder.AppendLine("<GradeMixed></GradeMixed>");
				}
				else
				{
					XMLbuilder.AppendLine("<GradeMixed>" + businessEntity.GradeMixed.Value.ToString() + "</GradeMixed>");
				}

				XMLbuilder.AppendLine("<GradeMixedUnitID>" + Global.ReplaceSepciaCharacterXML(businessEntity.GradeMixedUnitID) + "</GradeMixedUnitID>");
				XMLbuilder.AppendLine("<FuelTankUse>" + Global.ReplaceSepciaCharacterXML(businessEntity.FuelTankUse) + "</FuelTankUse>");
				if (businessEntity.Flags == null)
				{
					XMLbuilder.AppendLine("<Flags></Flags>");
				}
				else
				{
					XMLbuilder.AppendLine("<Flags>" + businessEntity.Flags.Value.ToString() + "</Flags>");
				}

				if (businessEntity.CreatedOn == null)
				{
					XMLbuilder.AppendLine("<CreatedOn></CreatedOn>");
				}
				else
				{
					// Same 12-hour invariant-culture format as FuelInUseFrom.
					XMLbuilder.AppendLine("<CreatedOn>" + businessEntity.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
				}
				XMLbuilder.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(businessEntity.CreatedBy) + "</CreatedBy>");
				if (businessEntity.LastUpdatedOn == null)
				{
					XMLbuilder.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
				}
				else
				{
					XMLbuilder.AppendLine("<LastUpdatedOn>" + businessEntity.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
				}
				XMLbuilder.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(businessEntity.LastUpdatedBy) + "</LastUpdatedBy>");

				// Null and empty both produce an empty element. Otherwise the value goes through
				// the same replacement applied to the other string fields.
				if (string.IsNullOrEmpty(businessEntity.ActionRequired))
				{
					XMLbuilder.AppendLine("<ActionRequired></ActionRequired>");
				}
				else
				{
					XMLbuilder.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(businessEntity.ActionRequired) + "</ActionRequired>");
				}

				XMLbuilder.AppendLine("</JobTank>");
			}

			// Closes the root. The finished string holds one JobTank element per input item, in
			// input order.
			XMLbuilder.AppendLine("</JobTanks>");

			// The repository receives the whole batch as text, and the returned list comes from
			// the repository, not from items.
			return repository.ProcessManyJobTankXML(XMLbuilder.ToString());
		}

		#endregion

		#endregion

		#region Search
		/// <summary>
		/// SearchInts, SearchStrings and SearchBigInts are read by fixed position, so they must
		/// hold at least six, three and two entries. A shorter collection throws on indexing, and a
		/// null slot passes through as a null filter.
		/// </summary>
		public List<BraveNor.LIMS.DAL.BusinessEntities.JobTank> Search(WCFSearchParameter domainObject)
		{

		int? Top = domainObject.SearchInts[0];
		int? Flags = domainObject.SearchInts[1];
		int? TopOpt = domainObject.SearchInts[2];
		int? FlagsOpt = domainObject.SearchInts[3];
		int? Sort = domainObject.SearchInts[4];
		int? SortOrder = domainObject.SearchInts[5];

		string Fields = domainObject.SearchStrings[0];
		string FieldsOpts = domainObject.SearchStrings[1];
		string SearchText = domainObject.SearchStrings[2];

		Int64? JobTankID = domainObject.SearchBigInts[0];
		Int64? JobID = domainObject.SearchBigInts[1];

		// TopOpt is combined with Fields and FlagsOpt with FieldsOpts through
		// SearchHelper.StringOp. Top, Flags, Sort, SortOrder and SearchText go in unchanged, after
		// the two Int64 keys.
		return repository.GetJobTankSearch(JobTankID, JobID, SearchHelper.StringOp(TopOpt, Fields), Top, SearchHelper.StringOp(FlagsOpt, FieldsOpts), Flags, Sort, SortOrder, SearchText);
		}
		public List<BraveNor.LIMS.DAL.BusinessEntities.JobTank> SearchByJobID(Int64 JobID)
		{

		// Every filter except JobID is null, so the result depends only on how the repository
		// treats that job key.
		return repository.GetJobTankSearch(null, JobID, null, null, null, null, null, null, null );
		}

		#endregion


	}
}
