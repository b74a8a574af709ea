/*
 * Exposes Calibration records through the generic repository, keyed by CalibrationID, with
 * fetch-all, fetch-by-id and a search that forwards its arguments to Search.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class CalibrationRepository : Repository<Calibration>
    {
        public CalibrationRepository(string databaseName) : base(databaseName, "CalibrationID")
        {
        }

        public List<Calibration> GetAllFromCalibration()
        {
            return GetAll();
        }

        public Calibration GetCalibrationByCalibrationID(int calibrationID)
        {
            return GetOne(calibrationID);
        }

        /// <summary>
        /// searchInt0, searchInt1, searchInt2, searchInt3, classMethod, classMethodDescription, classMethodResult name no column of Calibration, so they filter nothing.
        /// </summary>
        public List<Calibration> GetCalibrationSearch(int? searchInt0, int? searchInt1, int? searchInt2, int? searchInt3, string classMethod, string classMethodDescription, string classMethodResult)
        {
            // Every one of the seven arguments appears in the list above, so none of them narrows
            // the rows that Search picks.
            return Search(new { searchInt0, searchInt1, searchInt2, searchInt3, classMethod, classMethodDescription, classMethodResult });
        }
    }
}
