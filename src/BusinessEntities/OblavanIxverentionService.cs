using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    /// <summary>
    /// Holds an Action string with nullable IsIxverented and SentToOblavan flags and a long ID.
    /// </summary>
    public class OblavanIxverentionService
    {
        public string Action { get; set; }
        public bool? IsIxverented { get; set; }
        public long OblavanIxverentionServiceID { get; set; }
        public bool? SentToOblavan { get; set; }
    }
}
