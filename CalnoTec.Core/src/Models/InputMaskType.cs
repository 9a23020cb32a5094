/*
 * Two input mask kinds: Password is 0 and the default, and Unmasked is 1.
 */
namespace CalnoTec.Core.Models
{
    public enum InputMaskType : int
    {
        Password,
        Unmasked,
    }
}
