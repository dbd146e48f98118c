using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Caldavex.PublicApi.SDK;
using Xunit;

namespace Lormenix.Tests.Sdk
{
    public class MobileClientTests
    {
        const string Ok = "{\"result\":{\"state\":\"Success\"}";

        static MobileClient Client(LocalServer server, HttpClient httpClient = null)
        {
            var settings = new ClientSettings(Guid.Parse("0f8fad5b-d9cb-469f-a165-70867728950e"), PlatformType.Android) { SystemVersion = "13" };
            var client = httpClient == null ? new MobileClient(settings) : new MobileClient(settings, httpClient);
            client.BaseUrl = server.Url;
            client.AuthorizationServiceUrl = server.Url + "auth";
            return client;
        }

        [Fact]
        public async Task ApiCalls_FollowRouteScheme_AndReturnModels()
        {
            using var server = new LocalServer(r => r.Method == "GET"
                ? (200, Ok + ",\"data\":{\"rows\":[{\"description\":\"Shop\",\"data\":{\"$type\":\"Caldavex.History.Mobile.Contract.HistoryPurchaseDataModel, Caldavex.History.Mobile.Contract\",\"chequeItems\":[{\"amount\":12.5,\"unit\":\"kg\"}]}}]}}")
                : (200, Ok + ",\"data\":{\"replaceCardState\":\"Success\"}}"));
            var client = Client(server, new HttpClient());

            var history = await client.History_GetHistoryAsync(filter_fromDate: new DateTimeOffset(2024, 5, 1, 10, 0, 0, TimeSpan.FromHours(3)), filter_cardId: 7,
                filter_operationTypes: new[] { HistoryItemOperationType.RewardBonus, HistoryItemOperationType.RewardGift });
            var replaced = await client.Card_ReplaceCardAsync(5, new ReplaceCardModel { CardNumber = "123", Password = "pw" });

            var get = server.Requests[0];
            Assert.Equal("/v1.2/History/GetHistory?filter_fromDate=2024-05-01T10:00:00.0000000+03:00&filter_cardId=7&filter_operationTypes=RewardBonus&filter_operationTypes=RewardGift", get.Url);
            Assert.Equal(("0f8fad5b-d9cb-469f-a165-70867728950e", "Android", "13"), (get.Headers["X-DeviceId"], get.Headers["X-PlatformType"], get.Headers["X-PlatformVersion"]));
            var purchase = Assert.IsType<HistoryPurchaseDataModel>(history.Data.Rows.Single().Data);
            Assert.Equal(("Shop", 12.5, "kg"), (history.Data.Rows[0].Description, purchase.ChequeItems[0].Amount, purchase.ChequeItems[0].Unit));

            var post = server.Requests[1];
            Assert.Equal(("POST", "/v1.2/Card/ReplaceCard?cardId=5", "{\"cardNumber\":\"123\",\"password\":\"pw\"}"), (post.Method, post.Url, post.Body));
            Assert.Equal(ReplaceCardState.Ok, replaced.Data.ReplaceCardState);
        }

        [Fact]
        public async Task HttpErrorsAndValidationResults_ThrowSdkExceptions()
        {
            using var server = new LocalServer(r => r.Url switch
            {
                "/v1.2/Version/GetVersion" => (500, "boom"),
                "/v1.2/Card/GetCards" => (400, "{\"result\":{\"state\":\"Fail\",\"message\":\"No cards\"}}"),
                "/v1.2/Notification/GetCount" => (200, "{\"result\":{\"state\":\"Fail\",\"message\":\"Later\"}}"),
                _ => (200, "{\"result\":{\"state\":\"ValidationError\",\"message\":\"Bad\",\"validationErrors\":[{\"field\":\"phone\",\"errorMessages\":[\"wrong\"]}]}}")
            });
            var client = Client(server, new HttpClient());

            var fatal = await Assert.ThrowsAsync<FatalApiException>(() => client.Version_GetVersionAsync());
            var business = await Assert.ThrowsAsync<BusinessApiException>(() => client.Card_GetCardsAsync());
            var validation = await Assert.ThrowsAsync<ValidationApiException>(() => client.UserPhone_PostPhoneAsync(new NewPhoneNumberInfo()));
            var judgedByCaller = await client.Notification_GetCountAsync();

            Assert.Contains("500", fatal.Message);
            Assert.Equal("No cards", business.Message);
            Assert.Equal("phone", validation.ValidationErrors.Single().Field);
            Assert.Equal(ResultState.Fail, judgedByCaller.Result.State);
        }

        [Fact]
        public async Task Tokens_AreTakenRefreshedAndSentAsBearer()
        {
            using var server = new LocalServer(r => r.Url switch
            {
                "/auth/Token" when r.Body == "grant_type=password&username=79001234567&password=secret" => (200, "{\"access_token\":\"A1\",\"refresh_token\":\"R1\",\"token_type\":\"bearer\"}"),
                "/auth/Token" when r.Body == "grant_type=refresh_token&refresh_token=R1" => (200, "{\"access_token\":\"A2\",\"refresh_token\":\"R2\"}"),
                "/auth/Token" => (400, "{\"error\":\"IncorrectLoginOrPassword\",\"error_description\":\"Wrong login\"}"),
                _ when r.Headers["Authorization"] == "Bearer A2" => (200, Ok + ",\"data\":{\"major\":2}}"),
                _ => (401, "")
            });
            var client = Client(server);

            var denied = await Assert.ThrowsAsync<AuthentificationException>(() => client.Authorization("79001234567", "wrong"));
            await client.Authorization("79001234567", "secret");
            var version = await client.Version_GetVersionAsync();

            Assert.Equal(("IncorrectLoginOrPassword", "Wrong login"), (denied.ErrorCode, denied.Message));
            Assert.Equal(2, version.Data.Major);
            Assert.Equal(("A2", "R2"), (client.AccessToken, client.RefreshToken));
            Assert.Equal(new[] { "Bearer A1", "Bearer A2" }, server.Requests.Where(r => r.Url.StartsWith("/v1.2/")).Select(r => r.Headers["Authorization"]));
        }
    }
}
