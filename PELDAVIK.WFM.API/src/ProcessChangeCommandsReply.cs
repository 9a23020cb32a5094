/*
 * Reply message whose payload is a PELDAVIKProcessingResult for submitted change commands.
 */
namespace PELDAVIK.WFM.API
{
    public class ProcessChangeCommandsReply : PELDAVIKMessage<PELDAVIKProcessingResult>
    {
    }
}
