/*
 * Converts a nullable decimal to text given a default string, and exposes a currency symbol.
 */
using System;

namespace CalnoTec.Core.Services.Abstract
{
    public interface ICurrencyConverterService
    {
        string Convert(decimal? value, string defaultString);

        string CurrencySymbol { get; }
    }
}
