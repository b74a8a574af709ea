/*
 * Provides read and search access to CurrencyRateConversion records through the generic Repository
 * base, keyed on CurrencyRateConversionID. System is imported for the DateTime? bounds of the
 * search.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class CurrencyRateConversionRepository : Repository<CurrencyRateConversion>
    {
        public CurrencyRateConversionRepository(string databaseName) : base(databaseName, "CurrencyRateConversionID")
        {
        }

        public List<CurrencyRateConversion> GetAllFromCurrencyRateConversion()
        {
            return GetAll();
        }

        public CurrencyRateConversion GetCurrencyRateConversionByCurrencyRateConversionID(int currencyRateConversionID)
        {
            return GetOne(currencyRateConversionID);
        }

        /// <summary>
        /// currencyID, currencyID_To, conversionFactor, createdOn_Start, createdOn_End, flags, flags_Op, lockID name no column of CurrencyRateConversion, so they filter nothing.
        /// </summary>
        public List<CurrencyRateConversion> GetCurrencyRateConversionSearch(int? currencyID, int? currencyID_To, int? currencyRateConversionID, decimal? conversionFactor, DateTime? createdOn_Start, DateTime? createdOn_End, int? currencyRateConversionIDOp, int? flags, int? flags_Op, string lockID)
        {
            // currencyRateConversionID and currencyRateConversionIDOp are projected under their
            // own names. So are the createdOn_Start and createdOn_End bounds, which reach Search
            // as separate DateTime? properties.
            return Search(new { currencyID, currencyID_To, currencyRateConversionID, conversionFactor, createdOn_Start, createdOn_End, currencyRateConversionIDOp, flags, flags_Op, lockID });
        }
    }
}
