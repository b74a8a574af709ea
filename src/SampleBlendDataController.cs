/*
 * Maps SampleBlend records between callers and a single SampleBlendRepository that every instance
 * shares through a static field. The one-item and list CRUD methods forward straight to that
 * repository. The list versions call it once per element, in list order, with no batching.
 * ProcessManySampleBlendXML instead serializes a whole list into one XML string and hands it to
 * the repository in a single call, returning the repository's result. Search unpacks a
 * WCFSearchParameter's positional arrays into named filters for GetSampleBlendSearch.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Text;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SampleBlendDataController : IDALDataBigIntController<SampleBlend>
    {

        /// <summary>
        /// Shared by all instances and threads; it is assigned only in the static constructor, so
        /// no instance method ever sees it unset.
        /// </summary>
        static SampleBlendRepository repository;
        /// <summary>
        /// Runs once, before the first member of the class is used, building the repository with
        /// the fixed name "Oblavan".
        /// </summary>
        static SampleBlendDataController()
        {
            repository = new SampleBlendRepository("Oblavan");
        }
        #region IDALDataController Members

        public SampleBlend GetOne(long iD)
        {
            return (repository.GetSampleBlendBySampleBlendID(iD));
        }

        /// <summary>
        /// A null list throws, but an empty list returns an empty result without touching the
        /// repository. Results keep the order of the ids, so duplicate ids give duplicate lookups
        /// and duplicate entries.
        /// </summary>
        public List<SampleBlend> GetMany(List<long> iD)
        {
            if (iD == null) { throw new Exception("You must supply an id for SampleBlend.GetMany."); }
            List<SampleBlend> samples = new List<SampleBlend>();
            foreach (long oneID in iD)
            {
                samples.Add(repository.GetSampleBlendBySampleBlendID(oneID));
            }
            return samples;
        }

        public List<SampleBlend> GetAll()
        {
            return (repository.GetAllFromSampleBlend());
        }

        /// <summary>
        /// Returns the same reference it was given, after the repository's Add has run on it.
        /// </summary>
        public SampleBlend InsertOne(SampleBlend domainObject)
        {
            repository.Add(domainObject);
            return (domainObject);
        }

        /// <summary>
        /// A null list is not checked and fails at the foreach. The returned list is new but holds
        /// the same references in input order. If Add throws partway, the earlier items have
        /// already been passed to the repository.
        /// </summary>
        public List<SampleBlend> InsertMany(List<SampleBlend> domainObject)
        {
            List<SampleBlend> objs = new List<SampleBlend>();
            foreach (SampleBlend subject in domainObject)
            {
                repository.Add(subject);
                objs.Add(subject);
            }
            return (objs);
        }

        public void UpdateOne(SampleBlend domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Each item is saved by its own Save call; a failure stops the loop, leaving earlier saves
        /// already made.
        /// </summary>
        public void UpdateMany(List<SampleBlend> domainObject)
        {
            foreach (SampleBlend o in domainObject)
            {
                repository.Save(o);
            }
        }

        /// <summary>
        /// Only SampleBlendID is read from the object, so the other fields need not be filled in to
        /// delete.
        /// </summary>
        public void DeleteOne(SampleBlend domainObject)
        {
            repository.Remove(domainObject.SampleBlendID);
        }

        /// <summary>
        /// Like UpdateMany, removal is one repository call per item in list order, stopping at the
        /// first failure.
        /// </summary>
        public void DeleteMany(List<SampleBlend> domainObject)
        {
            foreach (SampleBlend o in domainObject)
            {
                repository.Remove(o.SampleBlendID);
            }
        }

        /// <summary>
        /// Builds one XML document with a SampleBlend element per item and sends it to the
        /// repository in one call. An empty list still produces the two root tags. Nullable values
        /// are written as empty elements rather than left out, so every item carries the same set
        /// of child elements.
        /// </summary>
        public List<SampleBlend> ProcessManySampleBlendXML(List<SampleBlend> items)
        {
            #region create XML
            StringBuilder xmlItems;
            // The opening root tag is added without a line break; only the following AppendLine
            // calls add one.
            xmlItems = new StringBuilder("<SampleBlends>");
            foreach (var item in items)
            {
                xmlItems.AppendLine("<SampleBlend>");

                xmlItems.AppendLine("<SampleBlendID>" + item.SampleBlendID.ToString() + "</SampleBlendID>");
                xmlItems.AppendLine("<SampleID>" + item.SampleID.ToString() + "</SampleID>");
                // Free-text fields go through Global.ReplaceSepciaCharacterXML before being placed
                // between tags, unlike the numeric and date fields.
                xmlItems.AppendLine("<Component>" + Global.ReplaceSepciaCharacterXML(item.Component) + "</Component>");
                xmlItems.AppendLine("<Quantity>" + Global.ReplaceSepciaCharacterXML(item.Quantity) + "</Quantity>");
                // A null UnitID becomes "<UnitID></UnitID>", the same empty-element pattern used
                // for every nullable field below.
                if (item.UnitID == null) xmlItems.AppendLine("<UnitID></UnitID>"); else xmlItems.AppendLine("<UnitID>" + item.UnitID.Value.ToString() + "</UnitID>");
                // Dates use "dd/MMMM/yyyy hh:mm:ss tt" with the invariant culture, e.g. 5 March 2021
                // 14:07:09 becomes "05/March/2021 02:07:09 PM"; the reader of this XML has to
                // accept that shape.
                if (item.DateSampled == null) xmlItems.AppendLine("<DateSampled></DateSampled>"); else xmlItems.AppendLine("<DateSampled>" + item.DateSampled.Value.ToString("dd/MMMM/yyyy hh:mm:ss tt", CultureInfo.InvariantCulture) + "</DateSampled>");
                xmlItems.AppendLine("<ExtraInfo>" + Global.ReplaceSepciaCharacterXML(item.ExtraInfo) + "</ExtraInfo>");
                if (item.Flags == null) xmlItems.AppendLine("<Flags></Flags>"); else xmlItems.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>");
                // Decimal-style values use the invariant culture, so 1.5 is written as "1.5"
                // whatever the server's regional settings; the ID fields call ToString() with no
                // culture.
                if (item.Composition == null) xmlItems.AppendLine("<Composition></Composition>"); else xmlItems.AppendLine("<Composition>" + item.Composition.Value.ToString(CultureInfo.InvariantCulture) + "</Composition>");
                if (item.CompositionUnitID == null) xmlItems.AppendLine("<CompositionUnitID></CompositionUnitID>"); else xmlItems.AppendLine("<CompositionUnitID>" + item.CompositionUnitID.Value.ToString() + "</CompositionUnitID>");
                if (item.Density == null) xmlItems.AppendLine("<Density></Density>"); else xmlItems.AppendLine("<Density>" + item.Density.Value.ToString(CultureInfo.InvariantCulture) + "</Density>");
                if (item.DensityUnitID == null) xmlItems.AppendLine("<DensityUnitID></DensityUnitID>"); else xmlItems.AppendLine("<DensityUnitID>" + item.DensityUnitID.Value.ToString() + "</DensityUnitID>");
                if (item.DEVP == null) xmlItems.AppendLine("<DEVP></DEVP>"); else xmlItems.AppendLine("<DEVP>" + item.DEVP.Value.ToString(CultureInfo.InvariantCulture) + "</DEVP>");
                if (item.DEVPUnitID == null) xmlItems.AppendLine("<DEVPUnitID></DEVPUnitID>"); else xmlItems.AppendLine("<DEVPUnitID>" + item.DEVPUnitID.Value.ToString() + "</DEVPUnitID>");
                xmlItems.AppendLine("<Product>" + Global.ReplaceSepciaCharacterXML(item.Product) + "</Product>");
                xmlItems.AppendLine("<LastManipulation>" + Global.ReplaceSepciaCharacterXML(item.LastManipulation) + "</LastManipulation>");
                // Sequence is formatted with ToString() directly, without going through .Value as
                // the other nullable fields do.
                if (item.Sequence == null) xmlItems.AppendLine("<Sequence></Sequence>"); else xmlItems.AppendLine("<Sequence>" + item.Sequence.ToString() + "</Sequence>");
                xmlItems.AppendLine("<Description>" + Global.ReplaceSepciaCharacterXML(item.Description) + "</Description>");
                if (item.CreatedOn == null) xmlItems.AppendLine("<CreatedOn></CreatedOn>"); else xmlItems.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("dd/MMMM/yyyy hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                xmlItems.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                if (item.LastUpdatedOn == null) xmlItems.AppendLine("<LastUpdatedOn></LastUpdatedOn>"); else xmlItems.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("dd/MMMM/yyyy hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                xmlItems.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                // Both null and "" give an empty element here, so ActionRequired's
                // special-character handling only runs on non-empty text.
                if (string.IsNullOrEmpty(item.ActionRequired)) xmlItems.AppendLine("<ActionRequired></ActionRequired>");
                else xmlItems.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                xmlItems.AppendLine("</SampleBlend>");
            }
            xmlItems.AppendLine("</SampleBlends>");
            #endregion
            // The result is whatever list the repository builds from this XML, not the input list.
            return repository.ProcessManySampleBlendXML(xmlItems.ToString());
        }



        /// <summary>
        /// Reads fixed positions: SearchInts 0–8, SearchStrings 0–5, SearchBigInts 0 and
        /// SearchDates 0–2. The caller must fill each collection to at least that length, or the
        /// indexing fails before any query runs.
        /// </summary>
        public List<SampleBlend> Search(WCFSearchParameter domainObject)
        {
            int? lob = domainObject.SearchInts[0];
            int? jobis = domainObject.SearchInts[1];
            int? clientContactMatch = domainObject.SearchInts[2];
            int? clientOrderMatch = domainObject.SearchInts[3];
            int? cpsJobMatch = domainObject.SearchInts[4];
            int? containerTypeMatch = domainObject.SearchInts[5];
            int? sampleNameMatch = domainObject.SearchInts[6];
            int? samples = domainObject.SearchInts[7];
            int? sampleMatch = domainObject.SearchInts[8];
            string clientSapAccounts = domainObject.SearchStrings[0];
            string clientContacts = domainObject.SearchStrings[1];
            string clientOrder = domainObject.SearchStrings[2];
            string cpsJobNumbers = domainObject.SearchStrings[3];
            string sampleName = domainObject.SearchStrings[4];
            string cOCs = domainObject.SearchStrings[5];
            long? containerTypes = domainObject.SearchBigInts[0];
            DateTime? dateCreated = domainObject.SearchDates[0];
            DateTime? dateCreatedEnd = domainObject.SearchDates[1];
            DateTime? dateKitted = domainObject.SearchDates[2];
            // Five of the strings are first combined with one of the int codes by
            // SearchHelper.StringOp. cOCs, the remaining ints and the dates are passed unchanged,
            // in the parameter order GetSampleBlendSearch expects.
            return repository.GetSampleBlendSearch(containerTypes, SearchHelper.StringOp(clientContactMatch, clientSapAccounts), SearchHelper.StringOp(clientOrderMatch, clientContacts), lob, dateCreated, SearchHelper.StringOp(cpsJobMatch, clientOrder), jobis, dateCreatedEnd, SearchHelper.StringOp(containerTypeMatch, cpsJobNumbers), dateKitted, SearchHelper.StringOp(sampleNameMatch, sampleName), samples, sampleMatch, cOCs);
        }


        #endregion
    }
}
