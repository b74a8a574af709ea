using System;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
	/// <summary>
	/// The DataPointAssessmentController class. This class connect the DataPointAssessmentRepository object to the DAL Service for DataPointAssessment.
	/// </summary>
	public class DataPointAssessmentDataController : IDALDataBigIntController<DataPointAssessment>
	{
		#region Private Member Variables
		/// <summary>
		/// Static, so one repository serves all instances.
		/// </summary>
		private static DataPointAssessmentRepository repository;

		//Our repository, that connects to our database
		#endregion
		#region Constructors
		/// <summary>
		/// Static Constructor for our repository
		/// </summary>
		static DataPointAssessmentDataController()
        {
			// Runs once per AppDomain. An exception here leaves the type unusable.
			repository = new DataPointAssessmentRepository("Oblavan");
        }
		#endregion
		 
		#region Interface Implementations
		/// <summary>
		/// Get One DataPointAssessment by DataPointAssessment ID (Int64)
		/// </summary>
		/// <param name = "iD">ID of DataPointAssessment to Get</param>
		/// <returns>DataPointAssessment</returns>
		public DataPointAssessment GetOne(Int64 iD )
        {
            // Int64 key. A missing id yields whatever the repository returns.
            return repository.GetDataPointAssessmentByDataPointAssessmentID(iD);
        }
		
		/// <summary>
		/// Gets Many DataPointAssessments by DataPointAssessment ID (Int64)
		/// </summary>
		/// <param name = "iD">List of Ids of DataPointAssessment to Get</param>
		/// <returns>DataPointAssessment List</returns>
		public List<DataPointAssessment> GetMany(List<Int64> iD)
		{
			// Null is rejected. An empty list returns an empty result without touching the
			// repository.
			if (iD == null)
			{
				throw new Exception("You must supply an id for DataPointAssessment.GetMany.");
			}

			List<DataPointAssessment> temp = new List<DataPointAssessment>();

			// One repository call per id, so n ids mean n round trips. The results keep input
			// order, and each lookup's result is added as returned.
			foreach (Int64 id in iD)
			{
				temp.Add(repository.GetDataPointAssessmentByDataPointAssessmentID(id));
			}

			return temp;
		}

		/// <summary>
		/// Gets All DataPointAssessments 
		/// </summary>
		/// <returns>DataPointAssessment List</returns>
		public List<DataPointAssessment> GetAll()
        {
			return repository.GetAllFromDataPointAssessment();
        }

		/// <summary>
		/// Inserts One DataPointAssessment
		/// </summary>
		/// <param name = "domainObject">DataPointAssessment to add.</param>
		/// <returns>Newly added DataPointAssessment</returns>
		public DataPointAssessment InsertOne(DataPointAssessment domainObject)
        {
            // The returned object is the one passed in.
            repository.Add(domainObject);

            return domainObject;
        }

		/// <summary>
		/// Inserts Many DataPointAssessments
		/// </summary>
		/// <param name = "domainObject">DataPointAssessment List to add.</param>
		/// <returns>Newly added DataPointAssessment List</returns>
		public List<DataPointAssessment> InsertMany(List<DataPointAssessment> domainObject)
        {
			List<DataPointAssessment> addedObjects = new List<DataPointAssessment>();
			// Items are added one at a time. If one fails, the earlier ones remain and the
			// exception propagates.
			foreach (DataPointAssessment t in domainObject)
            {
	            repository.Add(t);
	            addedObjects.Add(t);
            }

	        return addedObjects;
        }

		/// <summary>
		/// Updates One DataPointAssessment
		/// </summary>
		/// <param name = "domainObject">DataPointAssessment to update.</param>
		public void UpdateOne(DataPointAssessment domainObject)
        {
            // Persisted by the repository as given.
            repository.Save(domainObject);
        }

		/// <summary>
		/// Updates Many DataPointAssessments
		/// </summary>
		/// <param name = "domainObject">DataPointAssessment List to update.</param>
		public void UpdateMany(List<DataPointAssessment> domainObject)
        {
			// Saved in list order. A failure stops the loop with the earlier items saved.
			foreach (DataPointAssessment f in domainObject)
			{
				repository.Save(f);
			}
        }

		/// <summary>
		/// Deletes One DataPointAssessment
		/// </summary>
		/// <param name = "domainObject">DataPointAssessment to delete.</param>
		public void DeleteOne(DataPointAssessment domainObject)
        {
            // Only DataPointAssessmentID is used for the delete.
            repository.Remove(domainObject.DataPointAssessmentID);
        }

		/// <summary>
		/// Deletes Many DataPointAssessments
		/// </summary>
		/// <param name = "domainObject">DataPointAssessment List to delete.</param>
		public void DeleteMany(List<DataPointAssessment> domainObject)
        {
			foreach (DataPointAssessment f in domainObject)
			{
				// One delete per item. An exception stops the rest.
				repository.Remove(f.DataPointAssessmentID);
			}
        }

        /// <summary>
        /// Serialises the whole list into one XML document and hands it to the repository in a
        /// single call, which returns the resulting list. An empty list still sends the bare root
        /// element.
        /// </summary>
        public List<DataPointAssessment> ProcessManyDataPointAssessmentXML(List<DataPointAssessment> items)
        {

            // The root's opening tag is written without a line break, then every later element
            // goes on its own line.
            StringBuilder strXML = new StringBuilder("<DataPointAssessments>");
            foreach (DataPointAssessment itm in items)
            {
                strXML.AppendLine("<DataPointAssessment>");
                // The ID is always written, whatever its value. The repository side decides
                // whether a row is new or existing.
                strXML.AppendLine("<DataPointAssessmentID>" + itm.DataPointAssessmentID.ToString() + "</DataPointAssessmentID>");

                // A null ChartDataPointID becomes an empty element rather than a missing one, so
                // every record has the same set of child elements.
                if (!itm.ChartDataPointID.HasValue)
                {
                    strXML.AppendLine("<ChartDataPointID></ChartDataPointID>");
                }
                else
                {
                    strXML.AppendLine("<ChartDataPointID>" + itm.ChartDataPointID.Value.ToString() + "</ChartDataPointID>");
                }

                if (!itm.ControlLimitSetID.HasValue)
                {
                    strXML.AppendLine("<ControlLimitSetID></ControlLimitSetID>");
                }
                else
                {
                    strXML.AppendLine("<ControlLimitSetID>" + itm.ControlLimitSetID.Value.ToString() + "</ControlLimitSetID>");
                }

                // Free text is passed through Global.ReplaceSepciaCharacterXML so that markup
                // characters in it cannot break the document.
                strXML.AppendLine("<Condition>" + Global.ReplaceSepciaCharacterXML(itm.Condition) + "</Condition>");
                strXML.AppendLine("<RuleViolation>" + Global.ReplaceSepciaCharacterXML(itm.RuleViolation) + "</RuleViolation>");

                if (!itm.ZoneTypeID.HasValue)
                {
                    strXML.AppendLine("<ZoneTypeID></ZoneTypeID>");
                }
                else
                {
                    strXML.AppendLine("<ZoneTypeID>" + itm.ZoneTypeID.Value.ToString() + "</ZoneTypeID>");
                }

                if (!itm.Flags.HasValue)
                {
                    strXML.AppendLine("<Flags></Flags>");
                }
                else
                {
                    strXML.AppendLine("<Flags>" + itm.Flags.Value.ToString() + "</Flags>");
                }

                if (!itm.CreatedOn.HasValue)
                {
                    strXML.AppendLine("<CreatedOn></CreatedOn>");
                }
                else
                {
                    // The "hh ... tt" pattern gives a 12-hour clock with an AM/PM designator. Both
                    // the designator text and the separators come from the invariant culture, so the
                    // database side must parse the same form.
                    strXML.AppendLine("<CreatedOn>" + itm.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                }

                strXML.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(itm.CreatedBy) + "</CreatedBy>");

                if (!itm.LastUpdatedOn.HasValue)
                {
                    strXML.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                }
                else
                {
                    strXML.AppendLine("<LastUpdatedOn>" + itm.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }

                strXML.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(itm.LastUpdatedBy) + "</LastUpdatedBy>");
                

                // Null and empty strings both become an empty element.
                if (string.IsNullOrEmpty(itm.ActionRequired))
                {
                    strXML.AppendLine("<ActionRequired></ActionRequired>");
                }
                else
                {
                    strXML.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(itm.ActionRequired) + "</ActionRequired>");
                }

                strXML.AppendLine("</DataPointAssessment>");
            }
            strXML.AppendLine("</DataPointAssessments>");


            // The repository receives the complete XML string in one call.
            return repository.ProcessManyDataPointAssessmentXML(strXML.ToString());
        }

        /// <summary>
        /// Searches for a DataPointAssessment with the provided search parameters.
        /// </summary>
        /// <returns>A list of DataPointAssessments that contains the search.</returns>
        public List<DataPointAssessment> Search(WCFSearchParameter domainObject)
        {
			// The match-type slots pair with the string slots. SearchHelper.StringOp combines each
			// match type with its text before the search runs.
			int? chartDataPointId = domainObject.SearchInts[SearchIntEnum.SearchInt01];
			int? controlLimitSetId = domainObject.SearchInts[SearchIntEnum.SearchInt02];
			int? codeMatchTypeId = domainObject.SearchInts[SearchIntEnum.SearchInt03];
			int? condtionMatchTypeId = domainObject.SearchInts[SearchIntEnum.SearchInt04];
			int? zoneTypeId = domainObject.SearchInts[SearchIntEnum.SearchInt05];
			int? flags = domainObject.SearchInts[SearchIntEnum.SearchInt06];


			// The two Int64 slots give a from/to pair of assessment IDs, alongside a root ID.
			Int64? dataPointAssessmentId = domainObject.SearchBigInts[SearchBigIntEnum.SearchBigInt01];
			Int64? dataPointAssessmentIdTo = domainObject.SearchBigInts[SearchBigIntEnum.SearchBigInt02];
			Int64? rootDataPointAssessmentId = domainObject.SearchBigInts[SearchBigIntEnum.SearchBigInt03];


			string ruleViolation = domainObject.SearchStrings[SearchStringEnum.SearchString01];
			string condition = domainObject.SearchStrings[SearchStringEnum.SearchString02];
			string createdBy = domainObject.SearchStrings[SearchStringEnum.SearchString03];

            // The repository takes its arguments by position, and this order differs from the
            // reading order above.
            return repository.GetDataPointAssessmentSearch(dataPointAssessmentId, dataPointAssessmentIdTo, rootDataPointAssessmentId, SearchHelper.StringOp(codeMatchTypeId, ruleViolation), SearchHelper.StringOp(condtionMatchTypeId, condition), chartDataPointId, controlLimitSetId, zoneTypeId, flags, createdBy);
        }
		#endregion
    }
}
