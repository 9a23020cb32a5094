using PELDAVIK.WFM.API.Common;

namespace CalnoTec.Core.Common
{
    public static class ResultValidationExtensions
    {
        /// <summary>
        /// True for a successful result that carries an object.
        /// </summary>
        public static bool IsResultValidAndSuccesful<T>(this Result<T> result)
        {
            return result != null && result.Success && result.Object != null;
        }
    }
}
