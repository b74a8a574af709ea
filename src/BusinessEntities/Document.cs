/*
 * Exposes only the document key, an int that defaults to 0.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Document
    {
        public int DocumentID { get; set; }
    }
}
