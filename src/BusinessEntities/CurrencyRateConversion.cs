/*
 * Exposes only the conversion key, an int that defaults to 0.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class CurrencyRateConversion
    {
        public int CurrencyRateConversionID { get; set; }
    }
}
