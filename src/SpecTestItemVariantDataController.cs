/*
 * Handles SpecTestItemVariant records through one static SpecTestItemVariantRepository, created
 * once in the static constructor and shared by every instance. Reads, inserts, updates and deletes
 * each forward to the repository, and the list versions loop in input order.
 * ProcessManySpecTestItemVariantXML turns a batch into one XML document for a single repository
 * call. Search turns a WCFSearchParameter's positional slots into the repository's search
 * arguments.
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
    public class SpecTestItemVariantDataController : IDALDataController<SpecTestItemVariant>
    {
        /// <summary>
        /// Shared by all controller instances; the class has no other field.
        /// </summary>
        private static SpecTestItemVariantRepository repository;
        
        /// <summary>
        /// Runs once before first use; a failure here makes every later use of the type throw
        /// TypeInitializationException.
        /// </summary>
        static SpecTestItemVariantDataController()
        {
            repository = new SpecTestItemVariantRepository("Oblavan");
        }

        public SpecTestItemVariant GetOne(int iD)
        {
            return repository.GetSpecTestItemVariantBySpecTestItemVariantID(iD);
        }

        /// <summary>
        /// A null list throws and an empty list returns empty. There is one lookup per id in the
        /// given order, duplicates included.
        /// </summary>
        public List<SpecTestItemVariant> GetMany(List<int> iD)
        {
            if (iD == null)
            {
                throw new Exception("You must supply an id for SpecTestItemVariant.GetMany.");
            }

            List<SpecTestItemVariant> items = new List<SpecTestItemVariant>();

            foreach (int id in iD)
            {
                items.Add(repository.GetSpecTestItemVariantBySpecTestItemVariantID(id));
            }

            return items;
        }
      
        public List<SpecTestItemVariant> GetAll()
        {
            return repository.GetAllFromSpecTestItemVariant();
        }

        /// <summary>
        /// The return value is the argument itself, so no separate read follows the Add.
        /// </summary>
        public SpecTestItemVariant InsertOne(SpecTestItemVariant domainObject)
        {
            repository.Add(domainObject);

            return domainObject;
        }

        /// <summary>
        /// Adds run one after another with nothing grouping them here. A failure midway leaves the
        /// earlier items added and returns no list.
        /// </summary>
        public List<SpecTestItemVariant> InsertMany(List<SpecTestItemVariant> domainObject)
        {
            List<SpecTestItemVariant> items = new List<SpecTestItemVariant>();

            foreach (SpecTestItemVariant item in domainObject)
            {
                repository.Add(item);
                items.Add(item);
            }

            return items;
        }

        public void UpdateOne(SpecTestItemVariant domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// One Save per item in list order; a null list throws when the loop starts.
        /// </summary>
        public void UpdateMany(List<SpecTestItemVariant> domainObject)
        {
            foreach (SpecTestItemVariant item in domainObject)
            {
                repository.Save(item);
            }
        }

        /// <summary>
        /// Only SpecTestItemVariantID reaches the repository.
        /// </summary>
        public void DeleteOne(SpecTestItemVariant domainObject)
        {
            repository.Remove(domainObject.SpecTestItemVariantID);
        }

        public void DeleteMany(List<SpecTestItemVariant> domainObject)
        {
            foreach (SpecTestItemVariant item in domainObject)
            {
                repository.Remove(item.SpecTestItemVariantID);
            }
        }

        /// <summary>
        /// Each item becomes a SpecTestItemVariant element under a SpecTestItemVariants root, and
        /// an empty list sends only the root tags. A null Flags, SchemeID or timestamp is written
        /// as an empty element, so SchemeID 12 gives &lt;SchemeID&gt;12&lt;/SchemeID&gt; and a
        /// missing one gives &lt;SchemeID&gt;&lt;/SchemeID&gt;.
        /// </summary>
        public List<SpecTestItemVariant> ProcessManySpecTestItemVariantXML(List<SpecTestItemVariant> items)
        {
            StringBuilder strItemXML = new StringBuilder("<SpecTestItemVariants>");
            foreach (SpecTestItemVariant item in items)
            {
                strItemXML.AppendLine("<SpecTestItemVariant>");
                strItemXML.AppendLine("<SpecTestItemVariantID>" + item.SpecTestItemVariantID.ToString() + "</SpecTestItemVariantID>");
                strItemXML.AppendLine("<SpecTestItemCheckRuleID>" + item.SpecTestItemCheckRuleID.ToString() + "</SpecTestItemCheckRuleID>");
                strItemXML.AppendLine("<SpecID>" + item.SpecID.ToString() + "</SpecID>");
                // Target, CreatedBy and LastUpdatedBy go through Global.ReplaceSepciaCharacterXML
                // whatever their value, unlike ActionRequired, which is checked for empty first.
                strItemXML.AppendLine("<Target>" + Global.ReplaceSepciaCharacterXML(item.Target) + "</Target>");
                if (!item.Flags.HasValue)
                {
                    strItemXML.AppendLine("<Flags></Flags>");
                }
                else
                {
                    strItemXML.AppendLine("<Flags>" + item.Flags.Value.ToString() + "</Flags>");
                }
                if (!item.SchemeID.HasValue)
                {
                    strItemXML.AppendLine("<SchemeID></SchemeID>");
                }
                else
                {
                    strItemXML.AppendLine("<SchemeID>" + item.SchemeID.Value.ToString() + "</SchemeID>");
                }
                strItemXML.AppendLine("<CreatedBy>" + Global.ReplaceSepciaCharacterXML(item.CreatedBy) + "</CreatedBy>");
                if (!item.CreatedOn.HasValue)
                {
                    strItemXML.AppendLine("<CreatedOn></CreatedOn>");
                }
                else
                {
                    // 12-hour format with a designator, so 14:05:09 becomes "02:05:09 PM", with
                    // the designator taken from the invariant culture.
                    strItemXML.AppendLine("<CreatedOn>" + item.CreatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</CreatedOn>");
                }
                strItemXML.AppendLine("<LastUpdatedBy>" + Global.ReplaceSepciaCharacterXML(item.LastUpdatedBy) + "</LastUpdatedBy>");
                if (!item.LastUpdatedOn.HasValue)
                {
                    strItemXML.AppendLine("<LastUpdatedOn></LastUpdatedOn>");
                }
                else
                {
                    strItemXML.AppendLine("<LastUpdatedOn>" + item.LastUpdatedOn.Value.ToString("yyyy-MM-dd hh:mm:ss tt", CultureInfo.InvariantCulture) + "</LastUpdatedOn>");
                }
                if (String.IsNullOrEmpty(item.ActionRequired))
                {
                    strItemXML.AppendLine("<ActionRequired></ActionRequired>");
                }
                else
                {
                    strItemXML.AppendLine("<ActionRequired>" + Global.ReplaceSepciaCharacterXML(item.ActionRequired) + "</ActionRequired>");
                }
                strItemXML.AppendLine("</SpecTestItemVariant>");
            }
            strItemXML.AppendLine("</SpecTestItemVariants>");

            return repository.ProcessManySpecTestItemVariantXML(strItemXML.ToString());
        }

        /// <summary>
        /// Needs at least eight SearchInts and two SearchStrings. Only SearchInts[4] is combined
        /// with text, through SearchHelper.StringOp with SearchStrings[0]. schemeID is read last
        /// but passed before createdBy, so the argument order follows the repository, not the slot
        /// order.
        /// </summary>
        public List<SpecTestItemVariant> Search(WCFSearchParameter domainObject)
        {
            int? iD = domainObject.SearchInts[0];
            int? specTestItemCheckRuleID = domainObject.SearchInts[1];
            int? specID = domainObject.SearchInts[2];
            int? flags = domainObject.SearchInts[3];
            int? targetOp = domainObject.SearchInts[4];
            int? createdBy = domainObject.SearchInts[5];
            int? lastUpdatedBy = domainObject.SearchInts[6];
            int? schemeID = domainObject.SearchInts[7];
            // actionRequired goes to the repository as raw text, without StringOp.
            string target = domainObject.SearchStrings[0];
            string actionRequired = domainObject.SearchStrings[1];
            return repository.GetSpecTestItemVariantSearch(iD,specTestItemCheckRuleID,specID
                                        ,SearchHelper.StringOp(targetOp,target),flags,schemeID,createdBy,lastUpdatedBy,actionRequired);
        }

        /// <summary>
        /// Throws for null or empty input; otherwise the enum member's name is passed as text
        /// alongside the XML.
        /// </summary>
        public List<SpecTestItemVariant> GetManyByIDs(string strXMLIDs, SpecTestItemVariantGetMany FieldName)
        {
            if (String.IsNullOrEmpty(strXMLIDs))
            {
                throw new Exception("You must supply an XML containing job ids for SpecDataController.GetManyByIDS.");
            }
            return repository.GetManySpecTestItemVariantByIDs(strXMLIDs, FieldName.ToString());
        }
    }
}
