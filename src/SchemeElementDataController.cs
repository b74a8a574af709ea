/*
 * Exposes SchemeElement storage through one static SchemeElementRepository that every instance of
 * the controller shares. Most methods are thin pass-throughs: reads go straight to a repository
 * query, and the bulk insert, update and delete methods loop over a list, calling the single-item
 * repository method once per element in list order. ProcessManySchemeElementXML flattens a list of
 * elements into one XML string and hands it to the repository in a single call, returning whatever
 * the repository sends back. Search unpacks a WCFSearchParameter by fixed array slots and forwards
 * the values by position to the repository's search query.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;


namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Holds no instance state of its own; every instance routes through the static repository
    /// below, so creating several controllers does not create several repositories.
    /// </summary>
    public class SchemeElementDataController: IDALDataController<SchemeElement>
    {
        

        #region " Initialize Repository "
        
        /// <summary>
        /// Static, so it is built once when the type is first used and is then shared by every
        /// controller instance and every thread that uses this class; the constructor argument is
        /// passed through unchanged.
        /// </summary>
        private static SchemeElementRepository repository = new SchemeElementRepository("Oblavan");

        #endregion

        #region " GetOne "
        
        /// <summary>
        /// <para>Name: GetOne</para>
        /// <para>Type: Method</para>
        /// <para>Description: .Net DAL Data Controller method, use to get one SchemeElement</para> 
        /// </summary>
        /// <param name="iD">Type: Int32</param>
        /// <returns>Type: SchemeElement</returns>
        public SchemeElement GetOne(Int32 iD)
        { 
             // Looks the element up by its ID in one repository call; what comes back for an ID
             // with no matching row is decided by the repository, not here.
             return repository.GetSchemeElementBySchemeElementID(iD);
         }

        #endregion

        #region " GetMany "
        
        /// <summary>
        /// <para>Name: GetMany</para>
        /// <para>Type: Method</para>
        /// <para>Description: .Net DAL Data Controller method, use to get many SchemeElement</para> 
        /// </summary>
        /// <param name="iD">Type: Int32</param>
        /// <returns>Type: List<SchemeElement></returns>
        [Obsolete]
        public List<SchemeElement> GetMany(List<Int32> iD)
        { 
             // A null list is rejected before any lookup, while an empty list passes and yields an
             // empty result with no repository calls at all.
             if (iD == null)
            {
                // The base Exception type is thrown, so a caller cannot catch this case by a more
                // specific type and can only tell it apart by its message.
                throw new Exception("You must supply an id for SchemeElement.GetMany.");
            }

             List<SchemeElement> returnItems = new List<SchemeElement>();
            // This makes one repository round trip per ID, so N IDs cost N lookups; results keep
            // the input order, and duplicates are fetched and returned again, e.g. [7, 7, 3] gives
            // three entries.
            foreach (int item in iD)
            {
                returnItems.Add(repository.GetSchemeElementBySchemeElementID(item));
            }

             return returnItems;
        }
        /// <summary>
        /// <para>Name: GetMany</para>
        /// <para>Type: Method</para>
        /// </summary>
        /// <param name="iDs">Type: String</param>
        /// <returns>Type: List<SchemeElement></returns>
        public List<SchemeElement> GetMany(string iDs)
        {
            List<SchemeElement> returnItems = new List<SchemeElement>();
            // Null, empty or whitespace-only input such as " " returns the new empty list without
            // touching the repository.
            if (string.IsNullOrWhiteSpace(iDs))
            {
                return returnItems;
            }
            // The whole ID string goes to the repository in a single call, so its format is
            // whatever GetManySchemeElementBySchemeElementIDs accepts. Copying the results into
            // returnItems means the caller gets a list that this method created.
            returnItems.AddRange(repository.GetManySchemeElementBySchemeElementIDs(iDs));
            return returnItems;
        }
        #endregion

        #region " GetAll "
        
        /// <summary>
        /// <para>Name: GetAll</para>
        /// <para>Type: Method</para>
        /// <para>Description: .Net DAL Data Controller method, use to get all SchemeElement</para> 
        /// </summary>
        /// <returns>Type: List<SchemeElement></returns>
        public List<SchemeElement> GetAll()
        { 
             // Returns the repository's own list reference directly, without copying it.
             return repository.GetAllFromSchemeElement();
         }

        #endregion

		#region " GetManySchemeElementsBySchemeIDs "
        
        /// <summary>
        /// <para>Name: GetManySchemeElementsBySchemeIDs</para>
        /// <para>Type: Method</para>
        /// </summary>
        /// <param name="schemeIDs">Type: String</param>
        /// <returns>Type: List<SchemeElement></returns>
        public List<SchemeElement> GetManySchemeElementsBySchemeIDs(string schemeIDs, System.Data.Common.DbTransaction dbTransaction = null)
        { 
             // The optional transaction is passed straight through, so a caller can run this read
             // inside a transaction it already holds; with the default null, no transaction is
             // handed on.
             return repository.GetManySchemeElementsBySchemeIDs(schemeIDs, dbTransaction);
        }

        /// <summary>
        /// Filtering by location and method code happens entirely in the repository; both arguments
        /// are forwarded unchecked.
        /// </summary>
        public List<SchemeElement> GetSchemeElementsByMethodCode(int locationID, string methodCode)
        {
            return repository.GetSchemeElementsByMethodCode(locationID, methodCode);
        }
		#endregion
		
        #region " InsertOne "
        
        /// <summary>
        /// <para>Name: InsertOne</para>
        /// <para>Type: Method</para>
        /// <para>Description: .Net DAL Data Controller method, use to insert a SchemeElement</para> 
        /// </summary>
        /// <param name="domainObject">Type: SchemeElement</param>
        /// <returns>Type: SchemeElement</returns>
        public SchemeElement InsertOne(SchemeElement domainObject)
        { 
             // Returns the same instance it received rather than a reloaded copy, so any values
             // Add sets on that object are what the caller sees, and nothing is re-read.
             repository.Add(domainObject);
             return domainObject;
         }

        #endregion
        #region " InsertMany "
        
        /// <summary>
        /// <para>Name: InsertMany</para>
        /// <para>Type: Method</para>
        /// <para>Description: .Net DAL Data Controller method, use to insert many SchemeElement</para> 
        /// </summary>
        /// <param name="domainObject">Type: List<SchemeElement></param>
        /// <returns>Type: List<SchemeElement></returns>
        public List<SchemeElement> InsertMany(List<SchemeElement> domainObject)
        { 
             // A null list throws NullReferenceException at the foreach. Items are added one at a
             // time, so if Add throws partway, the earlier items have already been passed to Add
             // and this method does not undo them.
             List<SchemeElement> returnItems = new List<SchemeElement>();
            foreach (SchemeElement o in domainObject)
            {
                repository.Add(o);
                // The returned list holds the same object references as the input, in the same
                // order.
                returnItems.Add(o);
            }

             return returnItems;
        }

        #endregion

        #region " UpdateOne "
        
        /// <summary>
        /// <para>Name: UpdateOne</para>
        /// <para>Type: Method</para>
        /// <para>Description: .Net DAL Data Controller method, use to update a SchemeElement</para> 
        /// </summary>
        /// <param name="domainObject">Type: SchemeElement</param>
        public void UpdateOne(SchemeElement domainObject)
        {
            // The whole object is handed to Save; this method does no change tracking or field
            // selection of its own.
            repository.Save(domainObject);
         }

        #endregion
        #region " UpdateMany "
        
        /// <summary>
        /// <para>Name: UpdateMany</para>
        /// <para>Type: Method</para>
        /// <para>Description: .Net DAL Data Controller method, use to update many SchemeElement</para> 
        /// </summary>
        /// <param name="domainObject">Type: List<SchemeElement></param>
        public void UpdateMany(List<SchemeElement> domainObject)
        {
             // This calls Save once per element, in list order. A null list throws at the foreach,
             // and an exception from Save stops the loop with the later elements unsaved.
             foreach (SchemeElement o in domainObject)
            {
                repository.Save(o);
            }

         }

        #endregion

        #region " DeleteOne "
        
        /// <summary>
        /// <para>Name: DeleteOne</para>
        /// <para>Type: Method</para>
        /// <para>Description: .Net DAL Data Controller method, use to delete a SchemeElement</para> 
        /// </summary>
        /// <param name="domainObject">Type: SchemeElement</param>
        public void DeleteOne(SchemeElement domainObject)
        {
            // Only SchemeElementID picks what is removed, and the other fields are ignored, so an
            // object carrying just the ID is enough; a null argument throws NullReferenceException
            // here.
            repository.Remove(domainObject.SchemeElementID);
         }

        #endregion
        #region " DeleteMany "
        
        /// <summary>
        /// <para>Name: DeleteMany</para>
        /// <para>Type: Method</para>
        /// <para>Description: .Net DAL Data Controller method, use to delete many SchemeElement</para> 
        /// </summary>
        /// <param name="domainObject">Type: List<SchemeElement></param>
        public void DeleteMany(List<SchemeElement> domainObject)
        {
             // Like DeleteOne, this uses only each element's SchemeElementID, with one Remove call
             // per element in list order.
             foreach (SchemeElement o in domainObject)
            {
                repository.Remove(o.SchemeElementID);
            }

         }

        #endregion

        /// <summary>
        /// Serialises every element into one XML string and sends it to the repository in one call.
        /// Inside each SchemeElement the child elements always appear in this fixed order, and a
        /// nullable value with no value becomes an empty element such as
        /// &lt;LocationID&gt;&lt;/LocationID&gt;, except for DefaultValue as noted further down.
        /// </summary>
        public List<SchemeElement> ProcessManySchemeElementXML(List<SchemeElement> items)
        {
            // The root start tag is seeded without a trailing newline, and each later line comes
            // from AppendLine. An empty list therefore gives just
            // "<SchemeElements></SchemeElements>" followed by a newline.
            StringBuilder xml = new StringBuilder("<SchemeElements>");
            foreach (SchemeElement item in items)
            {
                xml.AppendLine("<SchemeElement>");

                // Numeric and boolean values use ToString with no escaping, decimals with the
                // invariant culture; only the string fields go through ReplaceSepciaCharacterXML.
                xml.AppendLine("<SchemeElementID>" + item.SchemeElementID.ToString() + "</SchemeElementID>");
                xml.AppendLine("<SchemeID>" + item.SchemeID.ToString() + "</SchemeID>");
                // Nullable ints follow one pattern: no value gives an empty element, and a value
                // is written with ToString(), e.g. a LocationID of 12 gives
                // <LocationID>12</LocationID>.
                if (!item.LocationID.HasValue)
                {
                    xml.AppendLine("<LocationID></LocationID>");
                }
                else
                {
                    xml.AppendLine("<LocationID>" + item.LocationID.Value.ToString() + "</LocationID>");
                }
                if (!item.ElementID.HasValue)
                {
                    xml.AppendLine("<ElementID></ElementID>");
                }
                else
                {
                    xml.AppendLine("<ElementID>" + item.ElementID.Value.ToString() + "</ElementID>");
                }
                // Each string field is passed through Global.ReplaceSepciaCharacterXML before it
                // is placed between tags; the exact text that call produces is defined there.
                xml.AppendLine("<DigestCode>" + Global.ReplaceSepciaCharacterXML(item.DigestCode) + "</DigestCode>");
                xml.AppendLine("<AnalysisCode>" + Global.ReplaceSepciaCharacterXML(item.AnalysisCode) + "</AnalysisCode>");
                xml.AppendLine("<ElementSymbol>" + Global.ReplaceSepciaCharacterXML(item.ElementSymbol) + "</ElementSymbol>");
                xml.AppendLine("<UnitID>" + item.UnitID.ToString() + "</UnitID>");
                if (!item.EquationID.HasValue)
                {
                    xml.AppendLine("<EquationID></EquationID>");
                }
                else
                {
                    xml.AppendLine("<EquationID>" + item.EquationID.Value.ToString() + "</EquationID>");
                }
                xml.AppendLine("<ElementName>" + Global.ReplaceSepciaCharacterXML(item.ElementName) + "</ElementName>");
                // Reported is written with bool.ToString(), so the text is "True" or "False" with
                // a capital letter, not "true" or "false".
                xml.AppendLine("<Reported>" + item.Reported.ToString() + "</Reported>");
                xml.AppendLine("<DetectionLimit>" + Global.ReplaceSepciaCharacterXML(item.DetectionLimit) + "</DetectionLimit>");
                xml.AppendLine("<ResultIncrement>" + Global.ReplaceSepciaCharacterXML(item.ResultIncrement) + "</ResultIncrement>");
                if (!item.SignificantFigure.HasValue)
                {
                    xml.AppendLine("<SignificantFigure></SignificantFigure>");
                }
                else
                {
                    xml.AppendLine("<SignificantFigure>" + item.SignificantFigure.Value.ToString() + "</SignificantFigure>");
                }
                // For this nullable bool, no value gives an empty element and true gives
                // <PrintWorkSheet>True</PrintWorkSheet>.
                if (!item.PrintWorkSheet.HasValue)
                {
                    xml.AppendLine("<PrintWorkSheet></PrintWorkSheet>");
                }
                else
                {
                    xml.AppendLine("<PrintWorkSheet>" + item.PrintWorkSheet.Value.ToString() + "</PrintWorkSheet>");
                }
                xml.AppendLine("<WeightColumn>" + Global.ReplaceSepciaCharacterXML(item.WeightColumn) + "</WeightColumn>");
                if (!item.AllowNegatives.HasValue)
                {
                    xml.AppendLine("<AllowNegatives></AllowNegatives>");
                }
                else
                {
                    xml.AppendLine("<AllowNegatives>" + item.AllowNegatives.Value.ToString() + "</AllowNegatives>");
                }
                if (!item.ReportOrder.HasValue)
                {
                    xml.AppendLine("<ReportOrder></ReportOrder>");
                }
                else
                {
                    xml.AppendLine("<ReportOrder>" + item.ReportOrder.Value.ToString() + "</ReportOrder>");
                }
                if (!item.Flags.HasValue)
                {
                    xml.AppendLine("<Flags></Flags>");
                }
                else
                {
                    xml.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>");
                }
                if (!item.SecondFlags.HasValue)
                {
                    xml.AppendLine("<SecondFlags></SecondFlags>");
                }
                else
                {
                    xml.AppendLine("<SecondFlags>" + item.SecondFlags.Value.ToString() + "</SecondFlags>");
                }
                // The three states stay distinct: null gives an empty element, true gives "True"
                // and false gives "False".
                if (!item.Active.HasValue)
                {
                    xml.AppendLine("<Active></Active>");
                }
                else
                {
                    xml.AppendLine("<Active>" + item.Active.Value.ToString() + "</Active>");
                }
                if (!item.LastUpdatedOn.HasValue)
                {
                    xml.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                }
                else
                {
                    // The 12-hour "hh" pattern needs the "tt" marker to tell morning from
                    // afternoon, e.g. 14:05:09 on 3 March 2021 becomes "2021-03-03 02:05:09 PM".
                    // The marker text comes from the invariant culture.
                    xml.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }
                xml.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                if (!item.CreatedOn.HasValue)
                {
                    xml.AppendLine("<CreatedOn></CreatedOn>");
                }
                else
                {
                    // Uses the same 12-hour pattern and invariant culture as LastUpdatedOn, so
                    // both timestamps share one text form.
                    xml.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                }
                xml.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                xml.AppendLine("<MinDL>" + Global.ReplaceSepciaCharacterXML(item.MinDL) + "</MinDL>");
                xml.AppendLine("<MaxDL>" + Global.ReplaceSepciaCharacterXML(item.MaxDL) + "</MaxDL>");
                xml.AppendLine("<ReportedName>" + Global.ReplaceSepciaCharacterXML(item.ReportedName) + "</ReportedName>");
                if (!item.CatchWeight.HasValue)
                {
                    xml.AppendLine("<CatchWeight></CatchWeight>");
                }
                else
                {
                    // The invariant culture fixes the decimal separator as a dot, e.g. 2.5 is
                    // written "2.5" even where the current culture would write "2,5".
                    xml.AppendLine("<CatchWeight>" + item.CatchWeight.Value.ToString(CultureInfo.InvariantCulture) + "</CatchWeight>");
                }
                xml.AppendLine("<REquation>" + Global.ReplaceSepciaCharacterXML(item.REquation) + "</REquation>");
                xml.AppendLine("<TriggerType>" + Global.ReplaceSepciaCharacterXML(item.TriggerType) + "</TriggerType>");
                xml.AppendLine("<TargetElement>" + Global.ReplaceSepciaCharacterXML(item.TargetElement) + "</TargetElement>");
                xml.AppendLine("<TriggerEquation>" + Global.ReplaceSepciaCharacterXML(item.TriggerEquation) + "</TriggerEquation>");
                // The minimum and maximum catch weights follow the CatchWeight rule: an empty
                // element without a value, and invariant-culture text with one.
                if (!item.MinCatchWeight.HasValue)
                {
                    xml.AppendLine("<MinCatchWeight></MinCatchWeight>");
                }
                else
                {
                    xml.AppendLine("<MinCatchWeight>" + item.MinCatchWeight.Value.ToString(CultureInfo.InvariantCulture) + "</MinCatchWeight>");
                }
                if (!item.MaxCatchWeight.HasValue)
                {
                    xml.AppendLine("<MaxCatchWeight></MaxCatchWeight>");
                }
                else
                {
                    xml.AppendLine("<MaxCatchWeight>" + item.MaxCatchWeight.Value.ToString(CultureInfo.InvariantCulture) + "</MaxCatchWeight>");
                }
                xml.AppendLine("<EquationText>" + Global.ReplaceSepciaCharacterXML(item.EquationText) + "</EquationText>");
                if (!item.SchemeNo.HasValue)
                {
                    xml.AppendLine("<SchemeNo></SchemeNo>");
                }
                else
                {
                    xml.AppendLine("<SchemeNo>" + item.SchemeNo.Value.ToString() + "</SchemeNo>");
                }
                if (!item.ReferencedSchemeElementID.HasValue)
                {
                    xml.AppendLine("<ReferencedSchemeElementID></ReferencedSchemeElementID>");
                }
                else
                {
                    xml.AppendLine("<ReferencedSchemeElementID>" + item.ReferencedSchemeElementID.Value.ToString() + "</ReferencedSchemeElementID>");
                }
                xml.AppendLine("<DisplayFormat>" + Global.ReplaceSepciaCharacterXML(item.DisplayFormat) + "</DisplayFormat>");
                if (!item.ReportedUnitID.HasValue)
                {
                    xml.AppendLine("<ReportedUnitID></ReportedUnitID>");
                }
                else
                {
                    xml.AppendLine("<ReportedUnitID>" + item.ReportedUnitID.Value.ToString() + "</ReportedUnitID>");
                }
                xml.AppendLine("<ReportedFormat>" + Global.ReplaceSepciaCharacterXML(item.ReportedFormat) + "</ReportedFormat>");
                xml.AppendLine("<MinDLDisplay>" + Global.ReplaceSepciaCharacterXML(item.MinDLDisplay) + "</MinDLDisplay>");
                xml.AppendLine("<MaxDLDisplay>" + Global.ReplaceSepciaCharacterXML(item.MaxDLDisplay) + "</MaxDLDisplay>");
                xml.AppendLine("<ListTypeName>" + Global.ReplaceSepciaCharacterXML(item.ListTypeName) + "</ListTypeName>");
                // ActionRequired goes through ReplaceSepciaCharacterXML like the other string
                // fields; null and empty both become an empty element.
                if (string.IsNullOrEmpty(item.ActionRequired))
                {
                    xml.AppendLine("<ActionRequired></ActionRequired>");
                }
                else
                {
                    xml.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                }
                // Unlike the other fields, DefaultValue is left out entirely when null instead of
                // being written as an empty element.
                if (item.DefaultValue != null)
                {
                    // DefaultValue.ToString() builds the text from whatever the property holds,
                    // and that text is escaped before it is inserted.
                    xml.AppendLine("<DefaultValue>" + Global.ReplaceSepciaCharacterXML(item.DefaultValue.ToString()) + "</DefaultValue>");
                }
                // Each element is closed inside the loop, so every item becomes one self-contained
                // SchemeElement block.
                xml.AppendLine("</SchemeElement>");
            }
            // The closing root tag is appended once, after the loop, so the string is a single
            // document however many items there are.
            xml.AppendLine("</SchemeElements>");
            // The repository receives the whole document in one call, and the list it returns, not
            // the input items, is what callers get.
            return repository.ProcessManySchemeElementXML(xml.ToString());
        }

        /// <summary>
        /// Reads its inputs from three positional arrays on WCFSearchParameter: SearchObjects slots
        /// 0 to 2 as nullable bools, SearchInts slots 0 to 20, and SearchStrings slots 0 to 9. The
        /// caller must fill at least those slots in exactly this layout; otherwise an indexer
        /// throws for a short array, or values land in the wrong variable.
        /// </summary>
        public List<SchemeElement> Search(WCFSearchParameter domainObject)
        {
            // Casting each object to bool? lets a null slot mean no value; a slot holding anything
            // other than a boxed bool or null throws InvalidCastException.
            bool? active = (bool?)domainObject.SearchObjects[0];
            bool? allowNegatives = (bool?)domainObject.SearchObjects[1];
            bool? printWorksheet = (bool?)domainObject.SearchObjects[2];
            int? allowNegativesOp = domainObject.SearchInts[0];
            int? schemeElementID = domainObject.SearchInts[1];
            int? schemeID = domainObject.SearchInts[2];
            int? activeOp = domainObject.SearchInts[3];
            int? digestCodeOp = domainObject.SearchInts[4];
            int? printWorksheetOp = domainObject.SearchInts[5];
            int? allowNegativeRowsSelected = domainObject.SearchInts[6];
            int? analysisCodeOp = domainObject.SearchInts[7];
            int? detectionLimitOp = domainObject.SearchInts[8];
            int? resultIncrementOp = domainObject.SearchInts[9];
            int? catchWeightOp = domainObject.SearchInts[10];
            int? createdByOp = domainObject.SearchInts[11];
            int? createdOnOp = domainObject.SearchInts[12];
            int? elementNameOp = domainObject.SearchInts[13];
            int? lastUpdatedByOp = domainObject.SearchInts[14];
            int? lastUpdatedOnOp = domainObject.SearchInts[15];
            int? minCatchWeightOp = domainObject.SearchInts[16];
            int? maxCatchWeightOp = domainObject.SearchInts[17];
            int? weightColumnOp = domainObject.SearchInts[18];
            int? equationTextOp = domainObject.SearchInts[19];
            int? schemeNoOp = domainObject.SearchInts[20];
            string analysisCode = domainObject.SearchStrings[0];
            string catchWeight = domainObject.SearchStrings[1];
            string createdBy = domainObject.SearchStrings[2];
            string detectionLimit = domainObject.SearchStrings[3];
            string digestCode = domainObject.SearchStrings[4];
            string elementName = domainObject.SearchStrings[5];
            string equationText = domainObject.SearchStrings[6];
            string eSymbol = domainObject.SearchStrings[7];
            string lastUpdatedBy = domainObject.SearchStrings[8];
            string weightColumn = domainObject.SearchStrings[9];

            // Arguments reach GetSchemeElementSearch purely by position, so this argument order
            // must stay in step with that method's parameter list. Several values are first paired
            // with an operator value through SearchHelper.StringOp, while the others are passed on
            // as read.
            return repository.GetSchemeElementSearch(
                SearchHelper.StringOp(schemeElementID, analysisCode),
                active,
                schemeID,
                activeOp,
                allowNegativesOp,
                printWorksheet,
                SearchHelper.StringOp(createdByOp, createdBy),
                SearchHelper.StringOp(lastUpdatedByOp, elementName),
                SearchHelper.StringOp(catchWeightOp, catchWeight),
                printWorksheetOp,
                SearchHelper.StringOp(createdOnOp, detectionLimit),
                SearchHelper.StringOp(elementNameOp, digestCode),
                analysisCodeOp,
                detectionLimitOp,
                digestCodeOp,
                allowNegativeRowsSelected,
                SearchHelper.StringOp(minCatchWeightOp, eSymbol),
                allowNegatives,
                resultIncrementOp,
                SearchHelper.StringOp(lastUpdatedOnOp, equationText),
                lastUpdatedBy,
                maxCatchWeightOp,
                weightColumnOp,
                equationTextOp,
                schemeNoOp,
                weightColumn);
        }
    }
}
