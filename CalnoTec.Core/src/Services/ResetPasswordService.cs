/*
 * Requests a password reset for a username by posting to the ESS-configured reset URL through a
 * REST client. The client is built in the constructor and rebuilt whenever the server environment
 * changes, so requests follow the current environment's URL.
 */
using System.Linq;
using System.Threading.Tasks;
using Consortium.App.Core;
using PELDAVIK.WFM.API.Common;
using Siesta;
using CalnoTec.Core.Models.PasswordReset.API;
using CalnoTec.Core.Services.Abstract;

namespace CalnoTec.Core.Services
{
    public class ResetPasswordService : IResetPasswordService
    {
        private const int AcceptanceCode = 14;
        /// <summary>
        /// 120 seconds in milliseconds; it is applied only to clients rebuilt on an environment
        /// change, not to the one created in the constructor.
        /// </summary>
        private const int SiestaTimeout = 120 * 1000;
        private readonly IESSConfigurationService m_essConfigService;
        private readonly IRestClientFactory m_restClientFactory;
        private ISiestaClient m_siestaClient;

        public ResetPasswordService(IESSConfigurationService essConfigService, IRestClientFactory clientFactory, IConfigurationService configService)
        {
            m_essConfigService = essConfigService;
            m_restClientFactory = clientFactory;
            m_siestaClient = clientFactory.Create(m_essConfigService.PasswordResetUrl);

            // The handler keeps this service referenced by the configuration service for as long
            // as the subscription lasts.
            configService.OnCurrentEnvironmentChanged += OnEnvironmentChanged;
        }

        private void OnEnvironmentChanged(ServerEnvironment obj)
        {
            m_siestaClient = m_restClientFactory.Create(m_essConfigService.PasswordResetUrl);
            m_siestaClient.TimeoutMs = SiestaTimeout;
        }

        public async Task<Result<bool>> ResetPassword(string username)
        {
            var result = new Result<bool>();

            // With no client, the result carries Object false and is returned without a request.
            if (m_siestaClient != null)
            {
                var response = await m_siestaClient.Post<PasswordResetResponse>(new PasswordResetRequest { Username = username });
                // Success needs a non-null body and a first message whose code is 14. Example:
                // messages whose first code is 14 gives Object true; an empty message list fails
                // and copies the response's code and message.
                if (response.Success && response.Object != null && response.Object.messages != null && response.Object.messages.FirstOrDefault() != null &&
                    response.Object.messages.FirstOrDefault().code == AcceptanceCode)
                {
                    result.Object = true;
                    result.Success = true;
                }
                else
                {
                    result.Success = false;
                    result.Code = response.Code;
                    result.Message = response.Message;
                }
                return result;
            }

            result.Object = false;
            return result;
        }
    }
}
