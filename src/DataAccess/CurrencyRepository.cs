/*
 * Gives read and search access to Currency records through the generic Repository base, keyed on
 * CurrencyID.
 */
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.DataAccess
{
    public class CurrencyRepository : Repository<Currency>
    {
        public CurrencyRepository(string databaseName) : base(databaseName, "CurrencyID")
        {
        }

        public List<Currency> GetAllFromCurrency()
        {
            return GetAll();
        }

        public Currency GetCurrencyByCurrencyID(int currencyID)
        {
            return GetOne(currencyID);
        }

        /// <summary>
        /// code, currency1, currencyEURBase1, isActive, flags, flags_Op, symbol name no column of Currency, so they filter nothing.
        /// </summary>
        public List<Currency> GetCurrencySearch(int? currencyID, string code, string currency1, string currencyEURBase1, bool? isActive, int? flags, int? flags_Op, string symbol)
        {
            // currencyID is the one filter outside the non-filtering list, and like the rest it is
            // named by projection from its parameter.
            return Search(new { currencyID, code, currency1, currencyEURBase1, isActive, flags, flags_Op, symbol });
        }
    }
}
