using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace BraveNor.LIMS.DAL.DataAccess
{
    /// <summary>
    /// For repositories that read the id lists that controllers send as XML or comma-separated
    /// text, beside records read as their fields' text (in the base).
    /// </summary>
    public class FieldXmlRepository<T> : Repository<T> where T : class, new()
    {
        public FieldXmlRepository(string databaseName, params string[] keyColumns) : base(databaseName, keyColumns)
        {
        }

        /// <summary>
        /// The values of every leaf element of a document named field (any depth), or of every
        /// leaf element when field is null: the id lists that controllers send as XML.
        /// </summary>
        protected static List<string> ReadValues(string xml, string field = null)
        {
            return XDocument.Parse(xml).Descendants().Where(e => !e.HasElements && (field == null || e.Name.LocalName == field))
                .Select(e => e.Value.Trim()).Where(v => v.Length > 0).ToList();
        }

        /// <summary>
        /// Comma-separated ids as a list of numbers (empty parts left out).
        /// </summary>
        protected static List<long> Ids(string ids)
        {
            return SplitList(ids).Select(long.Parse).ToList();
        }
    }
}
