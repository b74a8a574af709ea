/*
 * Exposes only the currency key, an int that defaults to 0.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Currency
    {
        public int CurrencyID { get; set; }
    }
}
