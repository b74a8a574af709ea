/*
 * Provides data access for AssaySplitLimit records through a shared static repository,
 * implementing the IDALDataController operations with one repository call per object. Besides
 * single-row writes, it offers a batch path: the whole list is serialised into one XML string and
 * handed to the repository, which returns the resulting list. Search unpacks the
 * WCFSearchParameter's three positional arrays into the repository's long search signature,
 * pairing string filters with operator codes.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class AssaySplitLimitDataController : IDALDataController<AssaySplitLimit>
    {
        /// <summary>
        /// Static and shared by all instances; the static constructor builds it once, and a failure
        /// there makes the whole type unusable.
        /// </summary>
        private static AssaySplitLimitRepository repository;
        
        static AssaySplitLimitDataController()
        {
            repository = new AssaySplitLimitRepository("Oblavan");
        }
        
        /// <summary>
        /// Forwards the ID unchanged; what a missing ID yields is decided by the repository.
        /// </summary>
        public AssaySplitLimit GetOne(int iD)
        {
            return repository.GetAssaySplitLimitByAssaySplitLimitID(iD);
        }
        
        public List<AssaySplitLimit> GetMany(List<int> iD)
        {
            if(iD == null)
            {
                throw new Exception("You must supply an id for AssaySplitLimit.GetMany.");
            }
            
            List<AssaySplitLimit> list = new List<AssaySplitLimit>();
            
            // Makes one lookup per ID in input order; an empty list gives an empty result.
            foreach (int id in iD)
            {
                list.Add(repository.GetAssaySplitLimitByAssaySplitLimitID(id));
            }
            
            return list;
        }
        
        public List<AssaySplitLimit> GetAll()
        {
            return repository.GetAllFromAssaySplitLimit();
        }

        /// <summary>
        /// Returns the instance passed in rather than re-reading it.
        /// </summary>
        public AssaySplitLimit InsertOne(AssaySplitLimit domainObject)
        {
            repository.Add(domainObject);
            return domainObject;

        }
        
        public List<AssaySplitLimit> InsertMany(List<AssaySplitLimit> domainObject)
        {
            List<AssaySplitLimit> list = new List<AssaySplitLimit>();
            
            // Each item is added and then copied into the result in turn; a throw partway leaves
            // earlier items added and returns nothing.
            foreach (var item in domainObject)
            {
                repository.Add(item);
                list.Add(item);
            }
            
            return list;
        }
        
        public void UpdateOne(AssaySplitLimit domainObject)
        {
            repository.Save(domainObject);
        }
        
        public void UpdateMany(List<AssaySplitLimit> domainObject)
        {
            // Each item is saved separately in list order; a null list throws at the foreach.
            foreach (var item in domainObject)
            {
                repository.Save(item);
            }
        }
        
        public void DeleteOne(AssaySplitLimit domainObject)
        {
            // Removal uses only AssaySplitLimitID.
            repository.Remove(domainObject.AssaySplitLimitID);
        }
        
        public void DeleteMany(List<AssaySplitLimit> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Remove(item.AssaySplitLimitID);
            }   
        }

        #region public List<AssaySplitLimit ProcessManyAssaySplitLimitXML(List<AssaySplitLimit> items)
        /// <summary>
        /// This method returns a list of AssaySplitLimits
        /// </summary>
        /// <param name="items">List<AssaySplitLimit> to insert/update</param>
        /// <returns>List<AssaySplitLimit> list of AssaySplitLimits</returns>
        public List<AssaySplitLimit> ProcessManyAssaySplitLimitXML(List<AssaySplitLimit> items)
        {
            // The whole batch becomes one XML string. An empty list produces only the root start
            // and end tags, and a null list throws NullReferenceException at the foreach.
            StringBuilder builder = new StringBuilder("<AssaySplitLimits>");
            foreach (var item in items)
            {
                // Each item becomes one AssaySplitLimit element whose children are written in a
                // fixed order.
                builder.AppendLine("<AssaySplitLimit>");
                // AssaySplitLimitID and DivisionID are written unconditionally. Every nullable
                // field below writes an empty element when it has no value, so each child element
                // appears once for every item.
                builder.AppendLine("<AssaySplitLimitID>" + item.AssaySplitLimitID.ToString() + "</AssaySplitLimitID>");
                builder.AppendLine("<DivisionID>" + item.DivisionID.ToString() + "</DivisionID>");
                if (item.LocationID == null) { builder.AppendLine("<LocationID></LocationID>"); }
                else { builder.AppendLine("<LocationID>" + item.LocationID.Value.ToString() + "</LocationID>"); }
                // Text fields pass through Global.ReplaceSepciaCharacterXML before being embedded.
                // Numeric values go in as plain ToString() output, which uses the current culture.
                builder.AppendLine("<AssaySplitLimitDesc>" + Global.ReplaceSepciaCharacterXML(item.AssaySplitLimitDesc) + "</AssaySplitLimitDesc>");
                builder.AppendLine("<GroupName>" + Global.ReplaceSepciaCharacterXML(item.GroupName) + "</GroupName>");
                builder.AppendLine("<CalcType>" + Global.ReplaceSepciaCharacterXML(item.CalcType) + "</CalcType>");
                builder.AppendLine("<Equation>" + Global.ReplaceSepciaCharacterXML(item.Equation) + "</Equation>");
                if (item.Value1 == null) { builder.AppendLine("<Value1></Value1>"); }
                else { builder.AppendLine("<Value1>" + item.Value1.Value.ToString() + "</Value1>"); }
                if (item.Value2 == null) { builder.AppendLine("<Value2></Value2>"); }
                else { builder.AppendLine("<Value2>" + item.Value2.Value.ToString() + "</Value2>"); }
                if (item.UnitID == null) { builder.AppendLine("<UnitID></UnitID>"); }
                else { builder.AppendLine("<UnitID>" + item.UnitID.Value.ToString() + "</UnitID>"); }
                if (item.Value3 == null) { builder.AppendLine("<Value3></Value3>"); }
                else { builder.AppendLine("<Value3>" + item.Value3.Value.ToString() + "</Value3>"); }
                if (item.Value3UnitID == null) { builder.AppendLine("<Value3UnitID></Value3UnitID>"); }
                else { builder.AppendLine("<Value3UnitID>" + item.Value3UnitID.Value.ToString() + "</Value3UnitID>"); }
                if (item.SchemeID == null) { builder.AppendLine("<SchemeID></SchemeID>"); }
                else { builder.AppendLine("<SchemeID>" + item.SchemeID.Value.ToString() + "</SchemeID>"); }
                builder.AppendLine("<ElementSymbol>" + Global.ReplaceSepciaCharacterXML(item.ElementSymbol) + "</ElementSymbol>");
                if (item.MaterialID == null) { builder.AppendLine("<MaterialID></MaterialID>"); }
                else { builder.AppendLine("<MaterialID>" + item.MaterialID.Value.ToString() + "</MaterialID>"); }
                if (item.GradeID == null) { builder.AppendLine("<GradeID></GradeID>"); }
                else { builder.AppendLine("<GradeID>" + item.GradeID.Value.ToString() + "</GradeID>"); }
                builder.AppendLine("<MethodName>" + Global.ReplaceSepciaCharacterXML(item.MethodName) + "</MethodName>");
                if (item.SequenceNo == null) { builder.AppendLine("<SequenceNo></SequenceNo>"); }
                else { builder.AppendLine("<SequenceNo>" + item.SequenceNo.Value.ToString() + "</SequenceNo>"); }
                if (item.Active == null) { builder.AppendLine("<Active></Active>"); }
                else { builder.AppendLine("<Active>" + item.Active.Value.ToString() + "</Active>"); }
                if (item.Flags == null) { builder.AppendLine("<Flags></Flags>"); }
                else { builder.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>"); }
                builder.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                // "hh" with "tt" is a 12-hour clock with an AM/PM designator. For example, 14:05
                // on 3 March 2021 becomes "2021-03-03 02:05:00 PM". The designator text comes from
                // the invariant culture.
                if (item.CreatedOn == null) { builder.AppendLine("<CreatedOn></CreatedOn>"); }
                else { builder.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>"); }
                // LastUpdatedBy, like CreatedBy, is handed to the helper with no null or empty
                // check.
                builder.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                if (item.LastUpdatedOn == null) { builder.AppendLine("<LastUpdatedOn></LastUpdatedOn>"); }
                else { builder.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>"); }
                // ActionRequired differs from the other text fields: a null or empty value skips
                // the helper and writes an empty element.
                if (string.IsNullOrEmpty(item.ActionRequired)) { builder.AppendLine("<ActionRequired></ActionRequired>"); }
                else { builder.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>"); }
                builder.AppendLine("</AssaySplitLimit>");
            }
            builder.AppendLine("</AssaySplitLimits>");
            // The repository receives the complete document, and the list it returns is passed
            // straight back.
            return repository.ProcessManyAssaySplitLimitXML(builder.ToString());
        }
        #endregion

        public List<AssaySplitLimit> Search(WCFSearchParameter domainObject)
        {
            // SearchObjects[0] must be null or a boxed bool, or the cast throws. SearchInts must
            // hold at least 16 entries and SearchStrings at least 6.
            bool? Active = (bool?)domainObject.SearchObjects[0];
            int? AssaySplitLimitID = domainObject.SearchInts[0];
            int? DivisionID = domainObject.SearchInts[1];
            int? LocationID = domainObject.SearchInts[2];
            int? Value1 = domainObject.SearchInts[3];
            int? Value2 = domainObject.SearchInts[4];
            int? UnitID = domainObject.SearchInts[5];
            int? Value3 = domainObject.SearchInts[6];
            int? Value3UnitID = domainObject.SearchInts[7];
            int? SchemeID = domainObject.SearchInts[8];
            int? MaterialID = domainObject.SearchInts[9];
            int? GradeID = domainObject.SearchInts[10];
            int? SequenceNo = domainObject.SearchInts[11];
            int? Flags = domainObject.SearchInts[12];
            int? Schema = domainObject.SearchInts[13];
            int? SchemeSource = domainObject.SearchInts[14];
            int? SchemeClass = domainObject.SearchInts[15];
            string AssaySplitLimitDesc = domainObject.SearchStrings[0];
            string GroupName = domainObject.SearchStrings[1];
            string CalcType = domainObject.SearchStrings[2];
            string Equation = domainObject.SearchStrings[3];
            string ElementSymbol = domainObject.SearchStrings[4];
            string MethodName = domainObject.SearchStrings[5];
            
            // The repository call reads the arrays directly. SearchInts[9] to [13] serve as
            // operator codes that StringOp pairs with SearchStrings[0] to [4] in that order.
            // SearchStrings[5] goes through as plain text, and SearchInts[14] and [15] follow
            // Active and SearchInts[8] at the end. SearchInts[1] is narrowed to short? by an
            // explicit cast: in an unchecked context 70000 becomes 4464, while null stays null.
            return repository.GetAssaySplitLimitSearch(domainObject.SearchInts[0], (short?)domainObject.SearchInts[1], domainObject.SearchInts[2], SearchHelper.StringOp(domainObject.SearchInts[9], domainObject.SearchStrings[0]), SearchHelper.StringOp(domainObject.SearchInts[10], domainObject.SearchStrings[1]), SearchHelper.StringOp(domainObject.SearchInts[11], domainObject.SearchStrings[2]), domainObject.SearchInts[3], domainObject.SearchInts[4], domainObject.SearchInts[5], SearchHelper.StringOp(domainObject.SearchInts[12], domainObject.SearchStrings[3]), domainObject.SearchInts[6], domainObject.SearchInts[7], SearchHelper.StringOp(domainObject.SearchInts[13], domainObject.SearchStrings[4]), Active, domainObject.SearchInts[8], domainObject.SearchInts[14], domainObject.SearchInts[15], domainObject.SearchStrings[5]);
        }

    }
}
