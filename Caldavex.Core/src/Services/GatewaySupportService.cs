/*
 * Sends support messages and reads them back through a dedicated SupportClient rather than the
 * main SDK client, wrapping each call in SendApiMethod with the caller's context.
 */
using System.Threading.Tasks;
using Caldavex.Core.Models;
using Caldavex.Core.Services.ConnectionService;
using Caldavex.Core.Services.Filters;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Services.Models;
using Caldavex.Core.Settings.Interfaces;
using Caldavex.PublicApi.SDK;
using Caldavex.Support.Contract.Models;

namespace Caldavex.Core.Services
{
    public class GatewaySupportService : BaseService, IGatewaySupportService
    {
        #region Constructor

        private readonly SupportClient _supportClient;

        public GatewaySupportService(IAppSettings appSettings, Decorators.IServiceDecorator serviceDecorator, IConnectionService connectionService)
            : base(appSettings, serviceDecorator)
        {
            // The support client is built once per service instance, pointed at the same base URL
            // as the main client and sharing the connection service's HttpClient.
            _supportClient = new SupportClient(AppSettings.Client.BaseUrl, connectionService.HttpClient);
        }

        #endregion
        #region Methods

        public Task<ResultWrapper<ResultModelOfListOfOwnedSupportMessage>> GetMessages(SupportFilter filter, ApiMethodContext context)
        {
            // The filter's date range and text are passed through unchanged, and the filter itself
            // is only read when the delegate runs.
            return SendApiMethod(() =>
                _supportClient.Support_GetMessagesAsync(filter.FromDate, filter.ToDate, filter.ContainsText),
                context, nameof(GetMessages));
        }

        public Task<ResultWrapper<ResultModelOfListOfOwnedSupportMessage>> AddMessage(SupportMessageCreateModel messageModel, ApiMethodContext context)
        {
            return SendApiMethod(() =>
                _supportClient.Support_AddMessageAsync(messageModel),
                context, nameof(AddMessage));
        }

        #endregion
    }
}
