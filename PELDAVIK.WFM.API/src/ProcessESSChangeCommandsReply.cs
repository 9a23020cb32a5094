/*
 * Reply for the ESS command request, also carrying a PELDAVIKProcessingResult.
 */
namespace PELDAVIK.WFM.API
{
    public class ProcessESSChangeCommandsReply : PELDAVIKMessage<PELDAVIKProcessingResult>
    {
    }
}
