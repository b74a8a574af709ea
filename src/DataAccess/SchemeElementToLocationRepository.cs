/*
 * Reads SchemeElementToLocation rows through the inherited Repository<SchemeElementToLocation>
 * calls. The base is keyed on the SchemeElementID column rather than on a column named for this
 * type, so the single-row lookup takes a scheme element's ID. The search wraps all of its
 * arguments in one anonymous object for the base Search.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class SchemeElementToLocationRepository : Repository<SchemeElementToLocation>
    {
        /// <summary>
        /// Naming SchemeElementID as the key column means GetOne below matches on that column. Its
        /// argument is therefore a scheme element's ID, not an ID belonging to the link row.
        /// </summary>
        public SchemeElementToLocationRepository(string databaseName) : base(databaseName, "SchemeElementID")
        {
        }

        /// <summary>
        /// Returns the inherited GetAll result, with no filter or ordering added here.
        /// </summary>
        public List<SchemeElementToLocation> GetAllFromSchemeElementToLocation()
        {
            return GetAll();
        }

        public SchemeElementToLocation GetSchemeElementToLocationBySchemeElementID(int schemeElementID)
        {
            return GetOne(schemeElementID);
        }

        /// <summary>
        /// schemeToLocationID, filesVisualMethodID, resultGroupGroupTypeID, qCDescription, instructionType, fileBackUpDirectory, deviceID, departmentID, fileDirectoryType, addImageOrder, operatorDurationMinutes, instrumentControlExePath, resultGroupDepartmentID, addOrder, clientExePath, fileDirLink, fileBackUpDirectoryID, fileDirFileTypeID, flags, model, analogOutConvertOffset, ailLexIndicationField, defaultBinWidth, internalModel, manufacturer, formula, defaultChannelNames, imageProcessDegree, minPeakSlope, operonTraceLevel, callTimeDateTolerance, resultGroupName name no column of SchemeElementToLocation, so they filter nothing.
        /// </summary>
        public List<SchemeElementToLocation> GetSchemeElementToLocationSearch(int? schemeElementID, int? schemeToLocationID, int? filesVisualMethodID, int? resultGroupGroupTypeID, string qCDescription, string instructionType, string fileBackUpDirectory, int? deviceID, int? departmentID, string fileDirectoryType, bool? addImageOrder, string operatorDurationMinutes, string instrumentControlExePath, int? resultGroupDepartmentID, bool? addOrder, string clientExePath, bool? fileDirLink, int? fileBackUpDirectoryID, int? fileDirFileTypeID, bool? flags, string model, string analogOutConvertOffset, string ailLexIndicationField, decimal? defaultBinWidth, string internalModel, string manufacturer, string formula, string defaultChannelNames, decimal? imageProcessDegree, decimal? minPeakSlope, int? operonTraceLevel, int? callTimeDateTolerance, string resultGroupName)
        {
            // The 33 parameters reach Search as properties of the same names, nulls included.
            // Renaming a parameter renames the property Search sees, so each name must stay in
            // step with the column it is meant to match.
            return Search(new { schemeElementID, schemeToLocationID, filesVisualMethodID, resultGroupGroupTypeID, qCDescription, instructionType, fileBackUpDirectory, deviceID, departmentID, fileDirectoryType, addImageOrder, operatorDurationMinutes, instrumentControlExePath, resultGroupDepartmentID, addOrder, clientExePath, fileDirLink, fileBackUpDirectoryID, fileDirFileTypeID, flags, model, analogOutConvertOffset, ailLexIndicationField, defaultBinWidth, internalModel, manufacturer, formula, defaultChannelNames, imageProcessDegree, minPeakSlope, operonTraceLevel, callTimeDateTolerance, resultGroupName });
        }
    }
}
