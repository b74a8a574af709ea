/*
 * Holds a spec's ID, title and header reference as plain properties.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Spec
    {
        /// <summary>
        /// A bool?, so null here is distinct from false.
        /// </summary>
        public bool? IsFromHeader { get; set; }
        public int? PreFormedHeaderID { get; set; }
        public int SpecID { get; set; }
        public string SpecTitle { get; set; }
    }
}
