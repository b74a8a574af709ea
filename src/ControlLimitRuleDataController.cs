/*
 * Routes ControlLimitRule persistence through one static ControlLimitRuleRepository. Basic create,
 * read, update and delete calls forward each item or id to the repository one at a time.
 * ProcessManyControlLimitRuleXML turns a list into a single XML string that the repository handles
 * in one call, and the repository's list is returned. Search reads filter values from fixed
 * positions in a WCFSearchParameter, narrowing or combining some of them before calling the
 * repository's search.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// Keys are long values, and ControlLimitRuleID is the key used for deletes.
    /// </summary>
    public class ControlLimitRuleDataController : IDALDataBigIntController<ControlLimitRule>
    {
        #region Property Members
        /// <summary>
        /// The only state in the class; it is static, so all instances and threads use this one
        /// repository object.
        /// </summary>
        private static ControlLimitRuleRepository repository;
        #endregion

        #region Constructors
        /// <summary>
        /// Executes a single time before first use and supplies a fixed string argument to the
        /// repository constructor. An exception here surfaces as TypeInitializationException on
        /// every later access to the class.
        /// </summary>
        static ControlLimitRuleDataController()
        {
            repository = new ControlLimitRuleRepository("Oblavan");
        }
        #endregion

        #region BigInt
        /// <summary>
        /// Forwards the key unchanged; the result for a key with no row depends on the repository.
        /// </summary>
        public ControlLimitRule GetOne(long iD)
        {
            return repository.GetControlLimitRuleByControlLimitRuleID(iD);
        }

        /// <summary>
        /// One repository call per id keeps input order and repeats, so [7, 7] gives two entries
        /// for key 7. An empty list returns empty without any repository call.
        /// </summary>
        public List<ControlLimitRule> GetMany(List<long> iD)
        {
            // A null list is the only input rejected here, and it is rejected with a general
            // Exception rather than an argument exception.
            if (iD == null)
            {
                throw new Exception("You must supply an id for ControlLimitRule.GetMany.");
            }
            else
            {
                List<ControlLimitRule> results = new List<ControlLimitRule>();
                foreach (var item in iD)
                {
                    results.Add(repository.GetControlLimitRuleByControlLimitRuleID(item));
                }
                return results;
            }
        }

        public List<ControlLimitRule> GetAll()
        {
            return repository.GetAllFromControlLimitRule();
        }

        /// <summary>
        /// The caller gets back the very object passed in.
        /// </summary>
        public ControlLimitRule InsertOne(ControlLimitRule domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// No transaction or batch wraps the loop. An exception from Add leaves the earlier items
        /// stored and discards the partially built results list.
        /// </summary>
        public List<ControlLimitRule> InsertMany(List<ControlLimitRule> domainObject)
        {
            List<ControlLimitRule> results = new List<ControlLimitRule>();
            foreach (var item in domainObject)
            {
                repository.Add(item);
                results.Add(item);
            }
            return results;
        }

        public void UpdateOne(ControlLimitRule domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Saves items one by one, in list order; if a Save throws, the remaining items are not
        /// attempted.
        /// </summary>
        public void UpdateMany(List<ControlLimitRule> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Save(item);
            }
        }

        public void DeleteOne(ControlLimitRule domainObject)
        {
            repository.Remove(domainObject.ControlLimitRuleID);
        }

        /// <summary>
        /// Each delete sends only ControlLimitRuleID to Remove.
        /// </summary>
        public void DeleteMany(List<ControlLimitRule> domainObject)
        {
            foreach (var item in domainObject)
            {
                repository.Remove(item.ControlLimitRuleID);
            }
        }

        /// <summary>
        /// Builds a single &lt;ControlLimitRules&gt; document with one child per rule in list order
        /// and passes it to the repository. The returned list comes from the repository, not from
        /// items. A null list throws at the foreach, and an empty one sends just the root tags.
        /// </summary>
        public List<ControlLimitRule> ProcessManyControlLimitRuleXML(List<ControlLimitRule> items)
        {
            StringBuilder xmlBuilder = new StringBuilder(@"<ControlLimitRules>");
            foreach (var item in items)
            {
                xmlBuilder.AppendLine(@"<ControlLimitRule>");
                // ControlLimitRuleID is not nullable, so it is always written, even for a rule
                // that has no stored key yet.
                xmlBuilder.AppendLine(@"<ControlLimitRuleID>" + item.ControlLimitRuleID.ToString() + "</ControlLimitRuleID>");
                // A null nullable value still writes its element, just with no content, which
                // keeps the element list the same for each rule.
                if (!item.ControlLimitID.HasValue)
                    xmlBuilder.AppendLine(@"<ControlLimitID></ControlLimitID>");
                else
                    xmlBuilder.AppendLine(@"<ControlLimitID>" + item.ControlLimitID.Value.ToString() + "</ControlLimitID>");
                if (!item.EvaluartionOrder.HasValue)
                    xmlBuilder.AppendLine(@"<EvaluartionOrder></EvaluartionOrder>");
                else
                    xmlBuilder.AppendLine(@"<EvaluartionOrder>" + item.EvaluartionOrder.Value.ToString() + "</EvaluartionOrder>");
                if (!item.LimitTypeID.HasValue)
                    xmlBuilder.AppendLine(@"<LimitTypeID></LimitTypeID>");
                else
                    xmlBuilder.AppendLine(@"<LimitTypeID>" + item.LimitTypeID.Value.ToString() + "</LimitTypeID>");
                // Operator is text, so it goes through Global.ReplaceSepciaCharacterXML, unlike
                // the numeric Operand that follows.
                xmlBuilder.AppendLine(@"<Operator>" + Global.ReplaceSepciaCharacterXML(item.Operator) + "</Operator>");
                if (!item.Operand.HasValue)
                    xmlBuilder.AppendLine(@"<Operand></Operand>");
                else
                    xmlBuilder.AppendLine(@"<Operand>" + item.Operand.Value.ToString() + "</Operand>");
                // Value1 and Value2 are written as text through Global.ReplaceSepciaCharacterXML,
                // not as numbers.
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
                // Timestamps use a 12-hour clock plus an invariant AM/PM marker; for example,
                // 23:30:00 becomes 11:30:00 PM. The result does not depend on the server's
                // culture.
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
                // ActionRequired passes through
                // Global.ReplaceSepciaCharacterXML like the other text fields.
                if (string.IsNullOrEmpty(item.ActionRequired))
                    xmlBuilder.AppendLine(@"<ActionRequired></ActionRequired>");
                else
                    xmlBuilder.AppendLine(@"<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                xmlBuilder.AppendLine(@"</ControlLimitRule>");
            }
            xmlBuilder.AppendLine(@"</ControlLimitRules>");
            // A single repository call consumes the whole document built above.
            return repository.ProcessManyControlLimitRuleXML(xmlBuilder.ToString());
        }
        #endregion

        #region Search
        /// <summary>
        /// Reads one object, nine ints, four strings and two longs by fixed index, so the caller's
        /// packing must match the layout in the comments below. Shorter collections make the
        /// indexing throw.
        /// </summary>
        public List<ControlLimitRule> Search(WCFSearchParameter domainObject)
        {
            //searchObject = { Active };
            bool? Active = (bool?)domainObject.SearchObjects[0];
            //searchInt = { LimitTypeID, EvaluartionOrder, Operand, Flags, Operator_op, Value1_op, Value2_op, FormCode_op, BarCode_op };
            int? LimitTypeID = domainObject.SearchInts[0];
            int? EvaluartionOrder = domainObject.SearchInts[1];
            int? Operand = domainObject.SearchInts[2];
            int? Flags = domainObject.SearchInts[3];
            int? Operator_op = domainObject.SearchInts[4];
            int? Value1_op = domainObject.SearchInts[5];
            int? Value2_op = domainObject.SearchInts[6];

            // FormCode_op and BarCode_op are read at indexes 7 and 8 and passed on as ints, with
            // no search strings paired with them.
            int? FormCode_op = domainObject.SearchInts[7];
            int? BarCode_op = domainObject.SearchInts[8];
            //searchString = { Operator, Value1, Value2, CreatedBy };
            string Operator = domainObject.SearchStrings[0];
            string Value1 = domainObject.SearchStrings[1];
            string Value2 = domainObject.SearchStrings[2];
            string CreatedBy = domainObject.SearchStrings[3];

            //searchBigInt = { beginPK, endPK };
            long? beginPK = domainObject.SearchBigInts[0];
            long? endPK = domainObject.SearchBigInts[1];

            // LimitTypeID is narrowed to short? and must fit that range; in an unchecked context
            // 40000 would arrive as -25536. Operator, Value1 and Value2 are each merged with their
            // operator codes by SearchHelper.StringOp. CreatedBy is passed as read, with no
            // operator code.
            return repository.GetControlLimitRuleSearch(
            beginPK,
            endPK,
            (short?)LimitTypeID,
            EvaluartionOrder,
            SearchHelper.StringOp(Operator_op, Operator),
            Operand,
            SearchHelper.StringOp(Value1_op, Value1),
            SearchHelper.StringOp(Value2_op, Value2),
            Active,
            Flags,
            FormCode_op,
            BarCode_op,
            CreatedBy);
        }
        #endregion
    }
}
