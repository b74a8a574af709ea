/*
 * Exposes only the spooler key, an int that defaults to 0.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class FileTransferSpooler
    {
        public int FileTransferSpoolerID { get; set; }
    }
}
