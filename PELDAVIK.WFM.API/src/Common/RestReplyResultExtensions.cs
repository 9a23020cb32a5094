using System.Threading.Tasks;
using PELDAVIK.WFM.API.Enums;
using Siesta;

namespace PELDAVIK.WFM.API.Common
{
    public static class RestReplyResultExtensions
    {
        /// <summary>
        /// The same as the Task form, for a reply that has already been awaited.
        /// </summary>
        public static Result<ResultType> ConstructResultObject<ResultType, ResponseType>(this RestReply<ResponseType> peldavikResponse, PELDAVIKVersion peldavikVersion)
            where ResponseType : PELDAVIKMessageBase, new()
        {
            return Task.FromResult(peldavikResponse).ConstructResultObject<ResultType, ResponseType>(peldavikVersion);
        }
    }
}
