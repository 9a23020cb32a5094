/*
 * One entry of the PunchCodesResponse list: a Code and its Text.
 */
namespace PELDAVIK.WFM.API
{
    public class PELDAVIKPunchCode
    {
        public string Code { get; set; }
        public string Text { get; set; }
    }
}
