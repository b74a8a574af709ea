/*
 * Exposes only the file parser key, an int that defaults to 0.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class FileParser
    {
        public int FileParserID { get; set; }
    }
}
