/*
 * Forwards FileTransferSpooler reads to the generic repository: all rows, one row by its key, or a
 * search over twenty-three values. Three of those values are nullable DateTime values, which is
 * why System is imported.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class FileTransferSpoolerRepository : Repository<FileTransferSpooler>
    {
        /// <summary>
        /// The key column name is a literal string, so renaming the entity's key property leaves it
        /// unchanged.
        /// </summary>
        public FileTransferSpoolerRepository(string databaseName) : base(databaseName, "FileTransferSpoolerID")
        {
        }

        public List<FileTransferSpooler> GetAllFromFileTransferSpooler()
        {
            return GetAll();
        }

        public FileTransferSpooler GetFileTransferSpoolerByFileTransferSpoolerID(int fileTransferSpoolerID)
        {
            return GetOne(fileTransferSpoolerID);
        }

        /// <summary>
        /// clientContextGridCell, clientContextGridCol, cDateTime, clientContextGridRow, clientContextWorksheetName, anodeCount, createdBy, context, cDateTime1, enitityFlags, enitityID, filePath, messages, status, lastActionedOn, enitityType, transferMethod, direction, factorFlags, anodeGases, templateID, workflowActionID, interfaceType name no column of FileTransferSpooler, so they filter nothing.
        /// </summary>
        public List<FileTransferSpooler> GetFileTransferSpoolerSearch(string clientContextGridCell, string clientContextGridCol, DateTime? cDateTime, string clientContextGridRow, string clientContextWorksheetName, int? anodeCount, int? createdBy, string context, DateTime? cDateTime1, int? enitityFlags, int? enitityID, string filePath, string messages, string status, DateTime? lastActionedOn, int? enitityType, string transferMethod, string direction, int? factorFlags, string anodeGases, int? templateID, int? workflowActionID, string interfaceType)
        {
            // The property names copy the parameter spellings, enitityFlags, enitityID and
            // enitityType included, so they reach Search spelled that way, and renaming any
            // parameter changes the name Search receives.
            return Search(new { clientContextGridCell, clientContextGridCol, cDateTime, clientContextGridRow, clientContextWorksheetName, anodeCount, createdBy, context, cDateTime1, enitityFlags, enitityID, filePath, messages, status, lastActionedOn, enitityType, transferMethod, direction, factorFlags, anodeGases, templateID, workflowActionID, interfaceType });
        }
    }
}
