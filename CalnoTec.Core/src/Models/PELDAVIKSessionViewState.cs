/*
 * Two session view states: HIDE_ALL is 0 and the default, and SHOW_MAIN_LOGIN is 1.
 */
namespace CalnoTec.Core.Models
{
    public enum PELDAVIKSessionViewState : int
    {
        HIDE_ALL,
        SHOW_MAIN_LOGIN,
    }
}
