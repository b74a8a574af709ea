/*
 * Acts as the data-access layer for SchemeElementToLocation records, with single and batch reads,
 * inserts, saves and removals, all sent to one static repository. Most of the logic is in Search,
 * which unpacks 7 object slots, 25 integer slots and 15 string slots of a WCFSearchParameter into
 * typed filters. Fourteen text filters are paired with their operator codes before the call. The
 * repository's search takes these as positional arguments in an order that interleaves the groups,
 * so index and argument positions must be kept in step.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.DataAccess;
using BraveNor.LIMS.ServiceObjects;
using System.Collections.Generic;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SchemeElementToLocationDataController : IDALDataController<SchemeElementToLocation>
    {
        /// <summary>
        /// Shared across all instances and assigned once in the static constructor.
        /// </summary>
        private static SchemeElementToLocationRepository repository;

        static SchemeElementToLocationDataController()
        {
            // If this constructor call throws, the class cannot be used for the rest of the
            // process; each access raises TypeInitializationException.
            repository = new SchemeElementToLocationRepository("Oblavan");
        }

        /// <summary>
        /// Returns one SchemeElementToLocation matching the given ID.
        /// </summary>
        public SchemeElementToLocation GetOne(int iD)
        {
            // The lookup key is SchemeElementID.
            return repository.GetSchemeElementToLocationBySchemeElementID(
                iD);
        }

        /// <summary>
        /// Returns a list of SchemeElementToLocation matching the given IDs.
        /// </summary>
        public List<SchemeElementToLocation> GetMany(List<int> iD)
        {
            // Only a null list throws. An empty list gives an empty result.
            if (iD == null)
            {
                throw new System.Exception("You must supply an id for SchemeElementToLocation.GetMany.");
            }

            List<SchemeElementToLocation> domainObjects = new List<SchemeElementToLocation>();

            // Makes one repository call per id in input order, so a repeated id appears twice in
            // the output.
            foreach (int id in iD)
            {
                domainObjects.Add(repository.
                    GetSchemeElementToLocationBySchemeElementID(id));
            }

            return domainObjects;
        }

        /// <summary>
        /// Returns a list of all SchemeElementToLocations.
        /// </summary>
        public List<SchemeElementToLocation> GetAll()
        {
            return repository.GetAllFromSchemeElementToLocation();
        }

        /// <summary>
        /// Inserts one SchemeElementToLocation.
        /// </summary>
        public SchemeElementToLocation InsertOne(SchemeElementToLocation domainObject)
        {
            repository.Add(domainObject);
            return domainObject;
        }

        /// <summary>
        /// Inserts a batch of SchemeElementToLocation.
        /// </summary>
        public List<SchemeElementToLocation> InsertMany(List<SchemeElementToLocation> domainObject)
        {
            List<SchemeElementToLocation> schemeElementToLocations = new List<SchemeElementToLocation>();

            // Items are added one by one with no rollback here if a later Add throws. A null list
            // throws NullReferenceException.
            foreach (SchemeElementToLocation schemeElementToLocation in domainObject)
            {
                repository.Add(schemeElementToLocation);
                schemeElementToLocations.Add(schemeElementToLocation);
            }

            return schemeElementToLocations;
        }

        /// <summary>
        /// Updates one SchemeElementToLocation.
        /// </summary>
        public void UpdateOne(SchemeElementToLocation domainObject)
        {
            repository.Save(domainObject);
        }

        /// <summary>
        /// Updates a batch of SchemeElementToLocation.
        /// </summary>
        public void UpdateMany(List<SchemeElementToLocation> domainObject)
        {
            foreach (SchemeElementToLocation schemeElementToLocation in domainObject)
            {
                repository.Save(schemeElementToLocation);
            }
        }

        /// <summary>
        /// Deletes one SchemeElementToLocation.
        /// </summary>
        public void DeleteOne(SchemeElementToLocation domainObject)
        {
            // Removal uses SchemeElementID alone, so the other properties on the object play no
            // part.
            repository.Remove(domainObject.SchemeElementID);
        }

        /// <summary>
        /// Deletes a batch of SchemeElementToLocation.
        /// </summary>
        public void DeleteMany(List<SchemeElementToLocation> domainObject)
        {
            foreach (SchemeElementToLocation schemeElementToLocation in domainObject)
            {
                repository.Remove(schemeElementToLocation.SchemeElementID);
            }
        }

        /// <summary>
        /// Returns a list of SchemeElementToLocation matching the given search parameters.
        /// </summary>
        public List<SchemeElementToLocation> Search(WCFSearchParameter domainObject)
        {
            // SearchObjects[0..3] must each hold a boxed bool or null. Unboxing a different boxed
            // type throws InvalidCastException.
            bool? addImageOrder = (bool?)domainObject.SearchObjects[0];
            bool? addOrder = (bool?)domainObject.SearchObjects[1];
            bool? fileDirLink = (bool?)domainObject.SearchObjects[2];
            bool? flags = (bool?)domainObject.SearchObjects[3];
            // Unboxing to decimal? needs an exact boxed decimal: a boxed double or int in
            // SearchObjects[4..6] throws InvalidCastException instead of converting.
            decimal? defaultBinWidth = (decimal?)domainObject.SearchObjects[4];
            decimal? imageProcessDegree = (decimal?)domainObject.SearchObjects[5];
            decimal? minPeakSlope = (decimal?)domainObject.SearchObjects[6];
            // SearchInts[0..8] are plain integer filters passed straight through.
            int? schemeElementID = domainObject.SearchInts[0];
            int? schemeToLocationID = domainObject.SearchInts[1];
            int? filesVisualMethodID = domainObject.SearchInts[2];
            int? resultGroupGroupTypeID = domainObject.SearchInts[3];
            int? deviceID = domainObject.SearchInts[4];
            int? departmentID = domainObject.SearchInts[5];
            int? resultGroupDepartmentID = domainObject.SearchInts[6];
            int? fileBackUpDirectoryID = domainObject.SearchInts[7];
            int? fileDirFileTypeID = domainObject.SearchInts[8];
            // SearchInts[9..22] are operator codes, each paired with the string at its own index
            // minus 9. For example, SearchInts[9] goes with SearchStrings[0] and SearchInts[22]
            // with SearchStrings[13].
            int? qCDescriptionOp = domainObject.SearchInts[9];
            int? instructionTypeOp = domainObject.SearchInts[10];
            int? fileBackUpDirectoryOp = domainObject.SearchInts[11];
            int? fileDirectoryTypeOp = domainObject.SearchInts[12];
            int? operatorDurationMinutesOp = domainObject.SearchInts[13];
            int? instrumentControlExePathOp = domainObject.SearchInts[14];
            int? clientExePathOp = domainObject.SearchInts[15];
            int? modelOp = domainObject.SearchInts[16];
            int? analogOutConvertOffsetOp = domainObject.SearchInts[17];
            int? ailLexIndicationFieldOp = domainObject.SearchInts[18];
            int? internalModelOp = domainObject.SearchInts[19];
            int? manufacturerOp = domainObject.SearchInts[20];
            int? formulaOp = domainObject.SearchInts[21];
            int? defaultChannelNamesOp = domainObject.SearchInts[22];
            // SearchInts[23] and [24] are plain values, not operator codes, so the collection must
            // hold at least 25 entries.
            int? operonTraceLevel = domainObject.SearchInts[23];
            int? callTimeDateTolerance = domainObject.SearchInts[24];
            string qCDescription = domainObject.SearchStrings[0];
            string instructionType = domainObject.SearchStrings[1];
            string fileBackUpDirectory = domainObject.SearchStrings[2];
            string fileDirectoryType = domainObject.SearchStrings[3];
            string operatorDurationMinutes = domainObject.SearchStrings[4];
            string instrumentControlExePath = domainObject.SearchStrings[5];
            string clientExePath = domainObject.SearchStrings[6];
            string model = domainObject.SearchStrings[7];
            string analogOutConvertOffset = domainObject.SearchStrings[8];
            string ailLexIndicationField = domainObject.SearchStrings[9];
            string internalModel = domainObject.SearchStrings[10];
            string manufacturer = domainObject.SearchStrings[11];
            string formula = domainObject.SearchStrings[12];
            string defaultChannelNames = domainObject.SearchStrings[13];
            // SearchStrings[14] has no operator code and is passed as raw text. The string
            // collection therefore needs at least 15 entries.
            string resultGroupName = domainObject.SearchStrings[14];

            // The order here is the repository's parameter order, which mixes IDs, bools, decimals
            // and operator/text pairs differently from the unpacking above. An argument moved to
            // another position can still compile whenever the neighbouring parameter types match.
            return repository.GetSchemeElementToLocationSearch(
                schemeElementID, 
                schemeToLocationID, 
                filesVisualMethodID, 
                resultGroupGroupTypeID, 
                SearchHelper.StringOp(qCDescriptionOp, qCDescription), 
                SearchHelper.StringOp(instructionTypeOp, instructionType), 
                SearchHelper.StringOp(fileBackUpDirectoryOp, fileBackUpDirectory), 
                deviceID, 
                departmentID, 
                SearchHelper.StringOp(fileDirectoryTypeOp, fileDirectoryType), 
                addImageOrder, 
                SearchHelper.StringOp(operatorDurationMinutesOp, operatorDurationMinutes), 
                SearchHelper.StringOp(instrumentControlExePathOp, instrumentControlExePath), 
                resultGroupDepartmentID, 
                addOrder, 
                SearchHelper.StringOp(clientExePathOp, clientExePath), 
                fileDirLink, 
                fileBackUpDirectoryID, 
                fileDirFileTypeID, 
                flags, 
                SearchHelper.StringOp(modelOp, model), 
                SearchHelper.StringOp(analogOutConvertOffsetOp, analogOutConvertOffset), 
                SearchHelper.StringOp(ailLexIndicationFieldOp, ailLexIndicationField), 
                defaultBinWidth, 
                SearchHelper.StringOp(internalModelOp, internalModel), 
                SearchHelper.StringOp(manufacturerOp, manufacturer), 
                SearchHelper.StringOp(formulaOp, formula), 
                SearchHelper.StringOp(defaultChannelNamesOp, defaultChannelNames), 
                imageProcessDegree, 
                minPeakSlope, 
                operonTraceLevel, 
                callTimeDateTolerance, 
                resultGroupName);
        }
    }
}
