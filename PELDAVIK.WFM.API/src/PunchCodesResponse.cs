/*
 * Reply message whose payload is a list of PELDAVIKPunchCode entries.
 */
using System.Collections.Generic;

namespace PELDAVIK.WFM.API
{
    public class PunchCodesResponse : PELDAVIKMessage<List<PELDAVIKPunchCode>>
    {
    }
}
