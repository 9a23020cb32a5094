/*
 * String tags for Result.ErrorSource: PELDAVIK for service statuses, REST for transport failures,
 * PELDAVIK_ERROR_INSTANCE for parsed error bodies.
 */
namespace PELDAVIK.WFM.API.Common
{
    public static class ErrorSource
    {
        public const string PELDAVIK = "PELDAVIK";
        public const string PELDAVIK_ERROR_INSTANCE = "PELDAVIK_INSTANCE";
        public const string WFMPLUS = "WFMPLUS";
        public const string REST = "REST";
        public const string UNKNOWN = "UNKNOWN";
    }
}
