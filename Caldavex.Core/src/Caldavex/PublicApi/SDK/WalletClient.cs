using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Caldavex.PublicApi.SDK
{
    public class ResultModelOfWalletCardLinkViewModel : ResultModel
    {
        [Newtonsoft.Json.JsonProperty("data", Required = Newtonsoft.Json.Required.Default, NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public WalletCardLinkViewModel Data { get; set; }
    }

    // Client of the wallet card links, on the public API client's routes (GET {BaseUrl}/v1.2/Wallet/GetWalletCardLink?cardId=..&platform=..).
    public class WalletClient : Client
    {
        public WalletClient(string baseUrl, HttpClient httpClient) : base(httpClient)
        {
            BaseUrl = baseUrl;
        }

        public Task<ResultModelOfWalletCardLinkViewModel> Wallet_GetWalletCardLinkAsync(int cardId, PlatformType platform,
            CancellationToken cancellationToken = default) =>
            Call<ResultModelOfWalletCardLinkViewModel>(new { cardId, platform }, cancellationToken);

        public Task<ResultModelOfWalletCardLinkViewModel> GpayWalletCard_GetGpayWalletCardLinkAsync(int cardId,
            CancellationToken cancellationToken = default) =>
            Call<ResultModelOfWalletCardLinkViewModel>(new { cardId }, cancellationToken);
    }
}
