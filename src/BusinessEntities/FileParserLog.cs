/*
 * Exposes only the parser log key, an int that defaults to 0.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class FileParserLog
    {
        public int FileParserLogID { get; set; }
    }
}
