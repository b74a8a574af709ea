/*
 * Gives typed access to Instrument records through the generic Repository base, keyed on
 * "InstrumentID". Reads, a parameter search and a lookup of many ids each forward their arguments
 * to one inherited call. The class itself holds no state.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class InstrumentRepository : Repository<Instrument>
    {
        /// <summary>
        /// The key column literal here is repeated in the multi-id lookup below, so the two must
        /// change together.
        /// </summary>
        public InstrumentRepository(string databaseName) : base(databaseName, "InstrumentID")
        {
        }

        public List<Instrument> GetAllFromInstrument()
        {
            return GetAll();
        }

        public Instrument GetInstrumentByInstrumentID(int instrumentID)
        {
            // The int id reaches GetOne unchanged.
            return GetOne(instrumentID);
        }

        /// <summary>
        /// customerID, instrumentName, isActive, instrumentTypeID, instrumentCode, vendorID, methodVersion, isService, isCalibration, isPlanned, isPatching, isCustomerOwned, manufacturerID, serialNumber, voltage, flashPoint, kFactor, instrumentManometerTypeID, safetyRating, testCorrelationMethod, notes, locationID name no column of Instrument, so they filter nothing.
        /// </summary>
        public List<Instrument> GetInstrumentSearch(int? instrumentID, string customerID, string instrumentName, bool? isActive, int? instrumentTypeID, string instrumentCode, int? vendorID, string methodVersion, bool? isService, bool? isCalibration, bool? isPlanned, bool? isPatching, bool? isCustomerOwned, int? manufacturerID, string serialNumber, string voltage, string flashPoint, string kFactor, int? instrumentManometerTypeID, int? safetyRating, string testCorrelationMethod, string notes, int? locationID)
        {
            // The anonymous object takes its 23 member names from the parameters, so Search sees
            // instrumentID, customerID and the rest exactly as spelled here.
            return Search(new { instrumentID, customerID, instrumentName, isActive, instrumentTypeID, instrumentCode, vendorID, methodVersion, isService, isCalibration, isPlanned, isPatching, isCustomerOwned, manufacturerID, serialNumber, voltage, flashPoint, kFactor, instrumentManometerTypeID, safetyRating, testCorrelationMethod, notes, locationID });
        }

        public List<Instrument> GetManyInstrumentByInstrumentIDs(string instrumentIDs)
        {
            // The ids arrive in the same single-string form as the instrument configuration
            // lookup, since both hand it to GetManyByIDString. Here the column name is
            // "InstrumentID", which matches the constructor's key.
            return GetManyByIDString("InstrumentID", instrumentIDs);
        }
    }
}
