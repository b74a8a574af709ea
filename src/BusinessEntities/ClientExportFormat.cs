/*
 * Carries only ClientExportFormatID, an int that is 0 until set.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ClientExportFormat
    {
        public int ClientExportFormatID { get; set; }
    }
}
