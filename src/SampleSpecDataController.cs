/*
 * Exposes single, batch and search operations on sample specification records by forwarding each
 * call to one repository object shared by every instance. The single-record methods make one
 * repository call each. The list methods repeat that same call per item, so n items mean n
 * separate calls. ProcessManySampleSpecXML instead turns a whole list into one XML string and
 * sends it in a single call. Search reads positional search arrays and passes them on as named
 * repository arguments.
 */
using BraveNor.LIMS.DAL.DataAccess;
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using BV = BraveNor;
using Models = BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Controller for sample specification records. It shares one static repository, built with the
    /// name "Oblavan", across all instances.
    /// </summary>
    public class SampleSpecDataController : IDALDataBigIntController<Models.SampleSpec>
    {
        static SampleSpecRepository repository;
        /// <summary>
        /// A static constructor runs once, before the first instance or static member is used. If
        /// the repository constructor throws here, every later use of this type fails with a
        /// TypeInitializationException.
        /// </summary>
        static SampleSpecDataController()
        {
            repository = new SampleSpecRepository("Oblavan");
        }

        /// <summary>
        /// Returns whatever the repository gives for this key; nothing here checks for null or a
        /// missing record.
        /// </summary>
        public Models.SampleSpec GetOne(long iD)
        {
            return repository.GetSampleSpecBySampleSpecID(iD);
        }

        public List<Models.SampleSpec> GetMany(List<long> iD)
        {
            // A null list raises a plain Exception, not ArgumentNullException. An empty list skips
            // the loop and returns an empty list without calling the repository.
            if (iD == null) { throw new Exception("You must supply an id for SampleSpec.GetMany."); }

            List<Models.SampleSpec> items = new List<Models.SampleSpec>();
            // Makes one repository lookup per id, in input order, so the result lines up index for
            // index with the ids. A duplicate id is fetched and added twice.
            foreach(long id in iD)
            {
                items.Add(repository.GetSampleSpecBySampleSpecID(id));
            }
            return items;
        }

        public List<Models.SampleSpec> GetManySampleSpecsByField(string xmlFields, string searchField, string extraParameter = "")
        {
            // All three arguments pass straight through; extraParameter is an empty string when
            // the caller omits it.
            return repository.GetManySampleSpecsByField(xmlFields, searchField, extraParameter);
        }

        public List<Models.SampleSpec> GetAll()
        {
            return repository.GetAllFromSampleSpec();
        }

        public Models.SampleSpec InsertOne(Models.SampleSpec domainObject)
        {
            repository.Add(domainObject);

            // Returns the same instance that was given to Add, so the caller sees any state Add
            // left on it.
            return domainObject;
        }

        public List<Models.SampleSpec> InsertMany(List<Models.SampleSpec> domainObject)
        {
            List<Models.SampleSpec> items = new List<Models.SampleSpec>();
            // Items are added one at a time, and this method does nothing to undo them. If Add
            // throws partway through, the earlier items are already added and the exception
            // escapes. A null list throws on enumeration. The returned list is new but holds the
            // same object references as the input.
            foreach(Models.SampleSpec item in domainObject)
            {
                repository.Add(item);

                items.Add(item);
            }
            return items;
        }

        public void UpdateOne(Models.SampleSpec domainObject)
        {
            repository.Save(domainObject);
        }

        public void UpdateMany(List<Models.SampleSpec> domainObject)
        {
            // Saves each item in list order. If Save throws, the loop stops, the earlier saves
            // stay in place and the later items are not saved.
            foreach(Models.SampleSpec p in domainObject)
            {
                repository.Save(p);
            }
        }

        public void DeleteOne(Models.SampleSpec domainObject)
        {
            // Only SampleSpecID is read, so an object carrying just the key is enough to delete a
            // record.
            repository.Remove(domainObject.SampleSpecID);
        }

        public void DeleteMany(List<Models.SampleSpec> domainObject)
        {
            foreach(Models.SampleSpec p in domainObject)
            {
                repository.Remove(p.SampleSpecID);
            }
        }

        /// <summary>
        /// Builds one XML document from the whole list and passes it to the repository in a single
        /// call, then returns the list the repository produces. Because the repository receives
        /// only this string, the element names and their order are the entire contract with it. An
        /// empty list still sends the outer wrapper element.
        /// </summary>
        public List<Models.SampleSpec> ProcessManySampleSpecXML(List<Models.SampleSpec> items)
        {
            StringBuilder sb = new StringBuilder("<SampleSpecs>");

            foreach (Models.SampleSpec item in items)
            {
                sb.AppendLine("<SampleSpec>");
                sb.AppendLine($"<SampleSpecID>{item.SampleSpecID}</SampleSpecID>");
                // A nullable number with no value becomes an empty element, so null and a stored
                // value stay distinguishable in the XML.
                sb.AppendLine(item.SampleID.HasValue ? $"<SampleID>{item.SampleID.Value}</SampleID>" : "<SampleID></SampleID>");
                sb.AppendLine(item.SpecID.HasValue ? $"<SpecID>{item.SpecID.Value}</SpecID>" : "<SpecID></SpecID>");
                // Text fields go through Global.ReplaceSepciaCharacterXML before being placed
                // between tags; numeric fields do not.
                sb.AppendLine($"<SpecVersionNo>{Global.ReplaceSepciaCharacterXML(item.SpecVersionNo)}</SpecVersionNo>");
                sb.AppendLine($"<SpecName>{Global.ReplaceSepciaCharacterXML(item.SpecName)}</SpecName>");
                sb.AppendLine(item.SpecRuleID.HasValue ? $"<SpecRuleID>{item.SpecRuleID.Value}</SpecRuleID>" : "<SpecRuleID></SpecRuleID>");
                sb.AppendLine($"<Condition>{Global.ReplaceSepciaCharacterXML(item.Condition)}</Condition>");
                sb.AppendLine($"<ConditionColour>{Global.ReplaceSepciaCharacterXML(item.ConditionColour)}</ConditionColour>");
                sb.AppendLine($"<Comment>{Global.ReplaceSepciaCharacterXML(item.Comment)}</Comment>");
                sb.AppendLine($"<Reason>{Global.ReplaceSepciaCharacterXML(item.Reason)}</Reason>");
                sb.AppendLine(item.Flags.HasValue ? $"<Flags>{item.Flags.Value}</Flags>" : "<Flags></Flags>");
                sb.AppendLine($"<CreatedBy>{Global.ReplaceSepciaCharacterXML(item.CreatedBy)}</CreatedBy>");
                // Times use the invariant culture and a 12-hour clock with an AM/PM marker, so
                // 15:30:05 is written as 03:30:05 PM. Changing this pattern changes the text the
                // repository receives.
                sb.AppendLine(item.CreatedOn.HasValue ? $"<CreatedOn>{item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture)}</CreatedOn>" : "<CreatedOn></CreatedOn>");
                sb.AppendLine($"<LastUpdatedBy>{Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy)}</LastUpdatedBy>");
                sb.AppendLine(item.LastUpdatedOn.HasValue ? $"<LastUpdatedOn>{item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture)}</LastUpdatedOn>" : "<LastUpdatedOn></LastUpdatedOn>");
                // ActionRequired is the only string checked for null or empty here, and in that
                // case it becomes an empty element. The other text fields are passed to the helper
                // unconditionally.
                if (string.IsNullOrEmpty(item.ActionRequired))
                {
                    sb.AppendLine("<ActionRequired></ActionRequired>");
                }
                else
                {
                    sb.AppendLine($"<ActionRequired>{Global.ReplaceSepciaCharacterXML(item.ActionRequired)}</ActionRequired>");
                }
                sb.AppendLine("</SampleSpec>");
            }

            sb.AppendLine("</SampleSpecs>");

            return repository.ProcessManySampleSpecXML(sb.ToString());
        }

        /// <summary>
        /// The search arrays are read by fixed position. SearchInts needs at least six entries,
        /// SearchStrings three and SearchBigInts two, or an indexing exception is thrown before the
        /// repository is called.
        /// </summary>
        public List<Models.SampleSpec> Search(BV.LIMS.ServiceObjects.WCFSearchParameter domainObject)
        {
            // int SearchInts index 0 = SpecIDSearchOperator
            int? specIDSearchOperator = domainObject.SearchInts[0];
            // int SearchInts index 1 = SpecRuleIDSearchOperator
            int? specRuleIDSearchOperator = domainObject.SearchInts[1];
            // int SearchInts index 2 = SpecVersionNoSearchOperator
            int? specVersionNoSearchOperator = domainObject.SearchInts[2];
            // int SearchInts index 3 = SpecNameSearchOperator
            int? specNameSearchOperator = domainObject.SearchInts[3];
            // int SearchInts index 4 = CreatedOnSearchOperator
            int? createdOnSearchOperator = domainObject.SearchInts[4];
            // int SearchInts index 5 = LastUpdatedOnSearchOperator
            int? lastUpdatedOnSearchOperator = domainObject.SearchInts[5];

            // String SearchStrings index 0 = SpecVersionNoSearchValue
            string specVersionNoSearchValue = domainObject.SearchStrings[0];
            // String SearchStrings index 1 = SpecNameSearchValue
            string specNameSearchValue = domainObject.SearchStrings[1];
            // String SearchStrings index 2 = CreatedBySearchValue
            string createdBySearchValue = domainObject.SearchStrings[2];

            // BigInt SearchBigInts index 0 = SampleSpecIDStart
            long? sampleSpecIDStart = domainObject.SearchBigInts[0];
            // BigInt SearchBigInts index 1 = SampleSpecIDEnd
            long? sampleSpecIDEnd = domainObject.SearchBigInts[1];

            // The SpecVersionNo and SpecName operators are merged with their values through
            // SearchHelper.StringOp. The created-by value is passed on its own without an
            // operator, and the SpecID, SpecRuleID and date operators are passed without values.
            return repository.GetSampleSpecSearch(sampleSpecIDStart, sampleSpecIDEnd, specIDSearchOperator, SearchHelper.StringOp(specVersionNoSearchOperator, specVersionNoSearchValue), SearchHelper.StringOp(specNameSearchOperator, specNameSearchValue), specRuleIDSearchOperator, createdOnSearchOperator, lastUpdatedOnSearchOperator, createdBySearchValue);
        }
    }
}
