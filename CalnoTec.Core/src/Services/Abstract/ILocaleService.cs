/*
 * Read-only language, region and locale strings.
 */
namespace CalnoTec.Core.Services.Abstract
{
    public interface ILocaleService
    {
        string Language { get; }

        string Region { get; }
        string Locale { get; }
    }
}
