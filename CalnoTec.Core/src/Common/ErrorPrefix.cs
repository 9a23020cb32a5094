/*
 * Defines the internal ErrorPrefix enum, whose two members are J and R.
 */
namespace CalnoTec.Core.Common
{
    internal enum ErrorPrefix
    {
        J,
        R
    }
}
