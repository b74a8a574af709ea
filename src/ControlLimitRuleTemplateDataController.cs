/*
 * Serves ControlLimitRuleTemplate records through one static ControlLimitRuleTemplateRepository.
 * Per-item create, read, update and delete methods pass each object or long key to the repository
 * in its own call. ProcessManyControlLimitRuleTemplateXML serializes a list into one XML string
 * for a single repository round trip and returns the list the repository builds. Search maps a
 * positional WCFSearchParameter onto the repository's search arguments, merging three text filters
 * with their operator codes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// The interface fixes long keys; ControlLimitRuleTemplateID is the value sent to Remove.
    /// </summary>
    public class ControlLimitRuleTemplateDataController : IDALDataBigIntController<ControlLimitRuleTemplate>
    {
        #region Property Members
        /// <summary>
        /// Static and assigned once, so each controller instance uses the same repository object.
        /// </summary>
        private static ControlLimitRuleTemplateRepository repository;
        #endregion

        #region Constructors
        /// <summary>
        /// Runs before the first use of the class and builds the repository from a fixed string
        /// argument. If that throws, later uses of the class fail with TypeInitializationException.
        /// </summary>
        static ControlLimitRuleTemplateDataController()
        {
            repository = new ControlLimitRuleTemplateRepository("Oblavan");
        }
        #endregion

        #region BigInt
        /// <summary>
        /// No check is made on the key; the repository alone decides what a missing key returns.
        /// </summary>
        public ControlLimitRuleTemplate GetOne(long iD)
        {
            return repository.GetControlLimitRuleTemplateByControlLimitRuleTemplateID(iD);
        }

        /// <summary>
        /// Produces one entry per id, in input order, by calling the repository once per id, so a
        /// list of three ids costs three lookups. Duplicate ids yield duplicate entries.
        /// </summary>
        public List<ControlLimitRuleTemplate> GetMany(List<long> iD)
        {
            // Only a null argument triggers the general Exception; an empty list simply returns an
            // empty result.
            if (iD == null)
            {
                throw new Exception("You must supply an id for ControlLimitRuleTemplate.GetMany.");
            }
            else
            {
                List<ControlLimitRuleTemplate> results = new List<ControlLimitRuleTemplate>();
                foreach (var item in iD)
                {
                    results.Add(repository.GetControlLimitRuleTemplateByControlLimitRuleTemplateID(item));
                }
                return results;
            }
        }

        public List<ControlLimitRuleTemplate> GetAll()
        {
            return repository.GetAllFromControlLimitRuleTemplate();
        }

        /// <summary>
        /// Gives back the same reference it received, with no copy made.
        /// </summary>
        public ControlLimitRuleTemplate InsertOne(ControlLimitRuleTemplate domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Each item is added in its own call and copied into a new list. If an Add fails, the
        /// items before it stay added and the caller receives no list.
        /// </summary>
        public List<ControlLimitRuleTemplate> InsertMany(List<ControlLimitRuleTemplate> domainObject)
        {
            List<ControlLimitRuleTemplate> results = new List<ControlLimitRuleTemplate>();
            foreach (var item in domainObject)
            {
                repository.Add(item);
                results.Add(item);
            }
            return results;
        }

        public void UpdateOne(ControlLimitRuleTemplate domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Calls Save separately for each template, in order; an exception leaves the later items
        /// unsaved.
        /// </summary>
        public void UpdateMany(List<ControlLimitRuleTemplate> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Save(item);
            }
        }

        public void DeleteOne(ControlLimitRuleTemplate domainObject)
        {
            repository.Remove(domainObject.ControlLimitRuleTemplateID);
        }

        /// <summary>
        /// Only ControlLimitRuleTemplateID is taken from each object; the remaining fields are not
        /// consulted.
        /// </summary>
        public void DeleteMany(List<ControlLimitRuleTemplate> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Remove(item.ControlLimitRuleTemplateID);
            }
        }
        #endregion

        #region Business Methods

        /// <summary>
        /// Serializes items into one &lt;ControlLimitRuleTemplates&gt; string, one child per
        /// template in list order, and returns the repository's result list rather than the input.
        /// An empty list sends just the root tags; a null list throws at the foreach.
        /// </summary>
        public List<ControlLimitRuleTemplate> ProcessManyControlLimitRuleTemplateXML(List<ControlLimitRuleTemplate> items)
        {
            StringBuilder xmlBuilder = new StringBuilder(@"<ControlLimitRuleTemplates>");
            foreach (var item in items)
            {
                xmlBuilder.AppendLine(@"<ControlLimitRuleTemplate>");
                // The key is non-nullable and is written unconditionally.
                xmlBuilder.AppendLine(@"<ControlLimitRuleTemplateID>" + item.ControlLimitRuleTemplateID.ToString() + "</ControlLimitRuleTemplateID>");
                if (!item.ControlLimitTemplateID.HasValue)
                    xmlBuilder.AppendLine(@"<ControlLimitTemplateID></ControlLimitTemplateID>");
                else
                    xmlBuilder.AppendLine(@"<ControlLimitTemplateID>" + item.ControlLimitTemplateID.Value.ToString() + "</ControlLimitTemplateID>");
                if (!item.EvaluartionOrder.HasValue)
                    xmlBuilder.AppendLine(@"<EvaluartionOrder></EvaluartionOrder>");
                else
                    xmlBuilder.AppendLine(@"<EvaluartionOrder>" + item.EvaluartionOrder.Value.ToString() + "</EvaluartionOrder>");
                // As with the other nullable fields, a missing SQCLimitTypeID produces an empty
                // element rather than no element.
                if (!item.SQCLimitTypeID.HasValue)
                    xmlBuilder.AppendLine(@"<SQCLimitTypeID></SQCLimitTypeID>");
                else
                    xmlBuilder.AppendLine(@"<SQCLimitTypeID>" + item.SQCLimitTypeID.Value.ToString() + "</SQCLimitTypeID>");
                // Operator, Value1 and Value2 are treated as text and passed through
                // Global.ReplaceSepciaCharacterXML before being embedded.
                xmlBuilder.AppendLine(@"<Operator>" + Global.ReplaceSepciaCharacterXML(item.Operator) + "</Operator>");
                xmlBuilder.AppendLine(@"<Value1>" + Global.ReplaceSepciaCharacterXML(item.Value1) + "</Value1>");
                xmlBuilder.AppendLine(@"<Value2>" + Global.ReplaceSepciaCharacterXML(item.Value2) + "</Value2>");
                if (!item.Active.HasValue)
                    xmlBuilder.AppendLine(@"<Active></Active>");
                else
                    xmlBuilder.AppendLine(@"<Active>" + item.Active.Value.ToString() + "</Active>");
                if (!item.Flags.HasValue)
                    xmlBuilder.AppendLine(@"<Flags></Flags>");
                else
                    xmlBuilder.AppendLine(@"<Flags>" + item.Flags.Value.ToString() + "</Flags>");
                // Both timestamps use the invariant culture with a 12-hour clock and AM/PM
                // designator, so 09:15:00 in the morning is written as 09:15:00 AM and 21:15:00 as
                // 09:15:00 PM.
                if (!item.CreatedOn.HasValue)
                    xmlBuilder.AppendLine(@"<CreatedOn></CreatedOn>");
                else
                    xmlBuilder.AppendLine(@"<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                xmlBuilder.AppendLine(@"<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                if (!item.LastUpdatedOn.HasValue)
                    xmlBuilder.AppendLine(@"<LastUpdatedOn></LastUpdatedOn>");
                else
                    xmlBuilder.AppendLine(@"<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                xmlBuilder.AppendLine(@"<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                // ActionRequired passes through Global.ReplaceSepciaCharacterXML like the other
                // text fields.
                if (string.IsNullOrEmpty(item.ActionRequired))
                    xmlBuilder.AppendLine(@"<ActionRequired></ActionRequired>");
                else
                    xmlBuilder.AppendLine(@"<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                xmlBuilder.AppendLine(@"</ControlLimitRuleTemplate>");
            }
            xmlBuilder.AppendLine(@"</ControlLimitRuleTemplates>");
            // The repository receives the whole document in a single call.
            return repository.ProcessManyControlLimitRuleTemplateXML(xmlBuilder.ToString());
        }

        #endregion

        #region Search

        /// <summary>
        /// Values come from fixed positions: one object, eight ints, four strings and two longs, in
        /// the orders noted below. The caller must fill them in exactly that order, or the index
        /// lookups throw.
        /// </summary>
        public List<ControlLimitRuleTemplate> Search(WCFSearchParameter domainObject)
        {
            //searchObject = { Active };
            bool? Active = (bool?)domainObject.SearchObjects[0];
            //searchInt = { SQCLimitTypeID, EvaluartionOrder, ControlLimitTemplateID, LimitTemplateNo_op, Operator_op, Value1_op, Flags, CreatedBy_op };
            int? SQCLimitTypeID = domainObject.SearchInts[0];
            int? EvaluartionOrder = domainObject.SearchInts[1];
            int? ControlLimitTemplateID = domainObject.SearchInts[2];
            int? LimitTemplateNo_op = domainObject.SearchInts[3];
            int? Operator_op = domainObject.SearchInts[4];
            int? Value1_op = domainObject.SearchInts[5];
            int? Flags = domainObject.SearchInts[6];

            // CreatedBy_op is read at index 7 and later passed alongside CreatedBy, not merged
            // with it.
            int? CreatedBy_op = domainObject.SearchInts[7];
            //searchString = { LimitTemplateNo, Operator, Value1, CreatedBy };
            string LimitTemplateNo = domainObject.SearchStrings[0];
            string Operator = domainObject.SearchStrings[1];
            string Value1 = domainObject.SearchStrings[2];
            string CreatedBy = domainObject.SearchStrings[3];
            //searchBigInt = { beginPK, endPK };
            long? beginPK = domainObject.SearchBigInts[0];
            long? endPK = domainObject.SearchBigInts[1];

            // SQCLimitTypeID is cast to short?, so it must fit in a short; in an unchecked context
            // 40000 would become -25536. LimitTemplateNo, Operator and Value1 are each combined
            // with their operator codes through SearchHelper.StringOp. The arguments follow the
            // repository's parameter order, not the order in which they were read.
            return repository.GetControlLimitRuleTemplateSearch(
            beginPK,
            endPK,
            (short?)SQCLimitTypeID,
            EvaluartionOrder,
            SearchHelper.StringOp(LimitTemplateNo_op, LimitTemplateNo),
            SearchHelper.StringOp(Operator_op, Operator),
            SearchHelper.StringOp(Value1_op, Value1),
            Active,
            ControlLimitTemplateID,
            Flags,
            CreatedBy_op,
            CreatedBy);
        }

        #endregion
    }
}
