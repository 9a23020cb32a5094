/*
 * Two float constants: 1.0 for full transparency and 0.35 for disabled.
 */
namespace CalnoTec.Core.Helpers
{
    public static class TransparencyValues
    {
        public const float FULL_TRANSPARENCY = 1.00f;
        public const float DISABLED_TRANSPARENCY = 0.35f;
    }
}
