/*
 * Gives callers CRUD, bulk-XML and search access to PrecisionParameterSetting records keyed by
 * 64-bit ids, and passes every call to one shared repository. Single-record and list methods
 * differ only in looping: each list method calls the same repository method once per element, in
 * list order. ProcessManyPrecisionParameterSettingXML flattens a whole list into one XML string,
 * so the repository gets it in a single call and returns the resulting list. Search unpacks a
 * positional parameter object into typed filters and pairs text values with their operator codes
 * before handing them on.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    #region System.Character
    public class PrecisionParameterSettingDataController: IDALDataBigIntController<PrecisionParameterSetting>
    {
        /// <summary>
        /// Static, so every controller instance shares the one repository built when the type is
        /// first used.
        /// </summary>
        private static PrecisionParameterSettingRepository repository = new PrecisionParameterSettingRepository("Oblavan");

        public PrecisionParameterSetting GetOne(Int64 iD)
        {
            return repository.GetPrecisionParameterSettingByPrecisionParameterSettingID(iD);
        }

        /// <summary>
        /// A null list throws, and an empty list returns an empty list without calling the
        /// repository. Ids are looked up one at a time in input order, so duplicate ids give
        /// repeated entries and the result lines up index for index with the input.
        /// </summary>
        public List<PrecisionParameterSetting> GetMany(List<Int64> iD)
        {
            if (null == iD)
                throw new Exception("You must supply an id for PrecisionParameterSetting.GetMany.");

            List<PrecisionParameterSetting> returnValue = new List<PrecisionParameterSetting>();

            foreach (Int64 value in iD)
            {
                returnValue.Add(repository.GetPrecisionParameterSettingByPrecisionParameterSettingID(value));
            }

            return returnValue;

        }

        public List<PrecisionParameterSetting> GetAll()
        {
            return repository.GetAllFromPrecisionParameterSetting();
        }

        public List<PrecisionParameterSetting> GetManyPrecisionParameterSettingsByField(string xmlFields, string searchField, string extraParameter = "")
        {
            return repository.GetManyPrecisionParameterSettingsByField(xmlFields, searchField, extraParameter);
        }

        /// <summary>
        /// Returns the same instance that was handed to Add, so the caller sees whatever state Add
        /// left on it.
        /// </summary>
        public PrecisionParameterSetting InsertOne(PrecisionParameterSetting domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Items are added one at a time. If an Add throws partway, the earlier items have already
        /// gone to the repository and no result list is returned.
        /// </summary>
        public List<PrecisionParameterSetting> InsertMany(List<PrecisionParameterSetting> domainObject)
        {
            List<PrecisionParameterSetting> returnObject = new List<PrecisionParameterSetting>();

            foreach (PrecisionParameterSetting item in domainObject)
            {
                repository.Add(item);
                returnObject.Add(item);
            }

            return returnObject;
        }

        public void UpdateOne(PrecisionParameterSetting domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<PrecisionParameterSetting> domainObject)
        {
            foreach (PrecisionParameterSetting item in domainObject)
            {
                repository.Save(item);
            }
        }

        /// <summary>
        /// Only the id is used, so the object's other fields do not affect the delete.
        /// </summary>
        public void DeleteOne(PrecisionParameterSetting domainObject)
        {
            repository.Remove(domainObject.PrecisionParameterSettingID);
        }

        public void DeleteMany(List<PrecisionParameterSetting> domainObject)
        {
            foreach (PrecisionParameterSetting item in domainObject)
            {
                repository.Remove(item.PrecisionParameterSettingID);
            }
        }

		public List<PrecisionParameterSetting> ProcessManyPrecisionParameterSettingXML(List<PrecisionParameterSetting> items) 
		{
			// The root tag opens the buffer, each item becomes one child element, and the closing
			// root tag is added after the loop. An empty list sends the repository just the root
			// pair.
			StringBuilder strXML = new StringBuilder("<PrecisionParameterSettings>");
			foreach (PrecisionParameterSetting item in items)
			{
				strXML.AppendLine("<PrecisionParameterSetting>");
				strXML.AppendLine("<PrecisionParameterSettingID>" + item.PrecisionParameterSettingID + "</PrecisionParameterSettingID>");
				// Text fields pass through Global.ReplaceSepciaCharacterXML before they go between
				// tags, while numeric and date fields are written from their values.
				strXML.AppendLine("<Type>" + Global.ReplaceSepciaCharacterXML(item.Type) + "</Type>");
				strXML.AppendLine("<StoreIn>" + Global.ReplaceSepciaCharacterXML(item.StoreIn) + "</StoreIn>");
				strXML.AppendLine("<Condition>" + Global.ReplaceSepciaCharacterXML(item.Condition) + "</Condition>");
				strXML.AppendLine("<Expression>" + Global.ReplaceSepciaCharacterXML(item.Expression) + "</Expression>");
				// A nullable field with no value becomes an empty element rather than being left
				// out, so every item carries the same set of tags.
				if(!item.UnitID.HasValue)
				{
					strXML.AppendLine("<UnitID></UnitID>");
				}
				else
				{
						strXML.AppendLine("<UnitID>" +item.UnitID.Value.ToString() + "</UnitID>");
				}
	
				strXML.AppendLine("<DisplayFormat>" + Global.ReplaceSepciaCharacterXML(item.DisplayFormat) + "</DisplayFormat>");
				if(!item.Sequence.HasValue)
				{
					strXML.AppendLine("<Sequence></Sequence>");
				}
				else
				{
						strXML.AppendLine("<Sequence>" +item.Sequence.Value.ToString() + "</Sequence>");
				}
	
				strXML.AppendLine("<BelongsTo>" + Global.ReplaceSepciaCharacterXML(item.BelongsTo) + "</BelongsTo>");
				strXML.AppendLine("<RecordID>" + Global.ReplaceSepciaCharacterXML(item.RecordID) + "</RecordID>");
				if(!item.Flags.HasValue)
				{
					strXML.AppendLine("<Flags></Flags>");
				}
				else
				{
						strXML.AppendLine("<Flags>" +item.Flags.Value.ToString() + "</Flags>");
				}
	
				if(!item.Active.HasValue)
				{
					strXML.AppendLine("<Active></Active>");
				}
				else
				{
						// bool.ToString writes True or False.
						strXML.AppendLine("<Active>" +item.Active.Value.ToString() + "</Active>");
				}
	
				if(!item.DivisionID.HasValue)
				{
					strXML.AppendLine("<DivisionID></DivisionID>");
				}
				else
				{
						strXML.AppendLine("<DivisionID>" +item.DivisionID.Value.ToString() + "</DivisionID>");
				}
	
				if(!item.LocationID.HasValue)
				{
					strXML.AppendLine("<LocationID></LocationID>");
				}
				else
				{
						strXML.AppendLine("<LocationID>" +item.LocationID.Value.ToString() + "</LocationID>");
				}
	
				strXML.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
				if(!item.LastUpdatedOn.HasValue)
				{
					strXML.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
				}
				else
				{
						// The hh and tt specifiers give a 12-hour clock with an AM/PM marker under
						// the invariant culture, so a time of 14:05:09 is written as 02:05:09 PM
						// after the yyyy-MM-dd part.
						strXML.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
				}
	
				strXML.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
				if(!item.CreatedOn.HasValue)
				{
					strXML.AppendLine("<CreatedOn></CreatedOn>");
				}
				else
				{
						strXML.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
				}
	
				if(!item.ParentPrecisionParameterSettingID.HasValue)
				{
					strXML.AppendLine("<ParentPrecisionParameterSettingID></ParentPrecisionParameterSettingID>");
				}
				else
				{
						strXML.AppendLine("<ParentPrecisionParameterSettingID>" +item.ParentPrecisionParameterSettingID.Value.ToString() + "</ParentPrecisionParameterSettingID>");
				}
	
				// ActionRequired goes through ReplaceSepciaCharacterXML.
				if(string.IsNullOrEmpty(item.ActionRequired))
				{
					// A null or empty value takes this branch and skips the escaping helper.
					strXML.AppendLine("<ActionRequired></ActionRequired>");
				}
				else
				{
					strXML.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
				}
	
				strXML.AppendLine("</PrecisionParameterSetting>");
			}
			strXML.AppendLine("</PrecisionParameterSettings>");

			// The whole batch goes to the repository as one string, and the method returns the
			// list the repository gives back rather than the input items.
			return repository.ProcessManyPrecisionParameterSettingXML(strXML.ToString());
		}
		/// <summary>
		/// Filters are read by position from SearchObjects[0], SearchInts[0] to [11],
		/// SearchStrings[0] to [7] and SearchBigInts[0], so each collection must hold at least that
		/// many entries or its indexer throws.
		/// </summary>
		public List<PrecisionParameterSetting> Search(ServiceObjects.WCFSearchParameter domainObject) {
			// This is an unboxing cast: null gives no filter, a boxed bool gives its value, and
			// any other boxed type throws InvalidCastException.
			bool? active = (bool?)domainObject.SearchObjects[0];
			int? flags = domainObject.SearchInts[0];
			int? lRUBy = domainObject.SearchInts[1];
			int? lRUOp = domainObject.SearchInts[2];
			// Slots 3 to 9 hold the operator codes for the seven text values read from
			// SearchStrings[0] to [6], and they are matched by position below.
			int? typeOp = domainObject.SearchInts[3];
			int? storeInOp = domainObject.SearchInts[4];
			int? conditionOp = domainObject.SearchInts[5];
			int? expressionOp = domainObject.SearchInts[6];
			int? displayFormatOp = domainObject.SearchInts[7];
			int? belongsToOp = domainObject.SearchInts[8];
			int? recordIDOp = domainObject.SearchInts[9];
			int? cROp = domainObject.SearchInts[10];
			int? recordStatusOp = domainObject.SearchInts[11];
			string type = domainObject.SearchStrings[0];
			string storeIn = domainObject.SearchStrings[1];
			string tcondition = domainObject.SearchStrings[2];
			string expression = domainObject.SearchStrings[3];
			string displayFormat = domainObject.SearchStrings[4];
			string belongsTo = domainObject.SearchStrings[5];
			string recordID = domainObject.SearchStrings[6];
			// ActionRequired has no operator code and is passed on as raw text.
			string actionRequired = domainObject.SearchStrings[7];
			long? zonPrecisionParameterSettingID = domainObject.SearchBigInts[0];
			// SearchHelper.StringOp combines each operator code with its text before the
			// repository call. lRUBy is narrowed to short? by an explicit cast, and null stays
			// null.
			return repository.GetPrecisionParameterSettingSearch(
				zonPrecisionParameterSettingID,
				SearchHelper.StringOp(typeOp, type),
				SearchHelper.StringOp(storeInOp, storeIn),
				SearchHelper.StringOp(conditionOp, tcondition),
				SearchHelper.StringOp(expressionOp, expression),
				flags,
				SearchHelper.StringOp(displayFormatOp, displayFormat),
				SearchHelper.StringOp(belongsToOp, belongsTo),
				SearchHelper.StringOp(recordIDOp, recordID),
				active,
				(short?)lRUBy,
				lRUOp,
				cROp,
				recordStatusOp,
				actionRequired);
		}

		#endregion
	}
}
