/*
 * Turns typed endpoint calls into HTTP requests against a versioned JSON API and turns the
 * responses back into models or exceptions. Each public endpoint method passes its arguments to
 * Call. Call builds the route and verb from the calling method's name, flattens an anonymous
 * object into the query string and serializes any model as a UTF-8 JSON body. Send then joins the
 * path to BaseUrl, runs the OnPrepareRequest hook through SendInternal, and either returns the
 * parsed body or throws. HttpError and Failure map failed responses and result states to
 * exceptions. One static JsonSerializerSettings instance is used for both writing bodies and
 * reading responses, and one HttpClient is held for the client's whole lifetime.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Caldavex.PublicApi.SDK
{
	// Route scheme (the stand-in server serves exactly this):
	// - API method "Area_ActionAsync" -> {BaseUrl}/v1.2/Area/Action; Send<T> takes its path as given after BaseUrl.
	// - A model argument (an object or a list of models) is the JSON body of a POST; without one the
	//   request is a GET when Action starts with "Get", otherwise a POST with no body.
	// - Every other argument goes to the query string under its parameter name as written (filter_from),
	//   null ones left out, a list as repeated keys, dates ISO 8601, enums by name.
	// - JSON is Newtonsoft; derived models carry "$type" (TypeNameHandling.Auto, names through Binder).
	// - A successful answer comes back as its model, also when its result state is Fail or Error (the caller
	//   judges it); only a ValidationError result throws ValidationApiException, as that exception is what
	//   carries validation errors to the callers.
	// - HTTP 401 throws AuthentificationException; any other HTTP error throws by the result state of the
	//   ResultModel in its body (Fail: BusinessApiException, ValidationError: ValidationApiException),
	//   else FatalApiException.
	// - Tokens: see Client.Token.cs.
	public partial class Client : IClient, ITokenProvider
	{
		/// <summary>
		/// Sentinel compared by reference to tell "this endpoint sends no body" apart from a model
		/// argument that happens to be null. A null model is still serialized and posted as the
		/// JSON literal null. Only NoBody leads to a bodiless request.
		/// </summary>
		static readonly object NoBody = new object();
		/// <summary>
		/// Shared by request serialization, Read and HttpError, so every "$type" name written or
		/// read goes through the same Binder. Changing it here changes both directions at once.
		/// </summary>
		static readonly JsonSerializerSettings SerializerSettings = new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Auto, SerializationBinder = new Binder() };
		/// <summary>
		/// Holds the single HttpClient that every request in SendInternal goes through. It is set
		/// only in the constructors and never replaced.
		/// </summary>
		readonly HttpClient httpClient;

		/// <summary>
		/// Builds a private HttpClient whose pipeline starts with an OAuthHttpMessageHandler. The
		/// handler is given this client, which implements ITokenProvider, so every request passes
		/// through that handler before reaching the network.
		/// </summary>
		public Client()
		{
			httpClient = new HttpClient(new OAuthHttpMessageHandler(this));
		}

		/// <summary>
		/// Uses the caller's HttpClient as is. This constructor inserts no OAuthHttpMessageHandler,
		/// so whatever handlers the supplied client already has are the only ones that run.
		/// </summary>
		public Client(HttpClient httpClient)
		{
			this.httpClient = httpClient;
		}

		public string BaseUrl { get; set; }

		public string AuthorizationServiceUrl { get; set; }

		public Version SdkVersion { get; set; }

		/// <summary>
		/// Extension point called once per request, just before it is sent. It gets the HttpClient,
		/// the request and its full URI string, so a subclass can add headers or change the
		/// request. The base version does nothing.
		/// </summary>
		protected virtual void OnPrepareRequest(HttpClient client, HttpRequestMessage request, string url)
		{
		}

		/// <summary>
		/// Single funnel for sending. The hook runs first, so changes it makes to the request are
		/// part of what SendAsync transmits. The response is returned undisposed, and Send disposes
		/// it.
		/// </summary>
		internal Task<HttpResponseMessage> SendInternal(HttpRequestMessage request, CancellationToken cancellationToken)
		{
			OnPrepareRequest(httpClient, request, request.RequestUri.ToString());
			return httpClient.SendAsync(request, cancellationToken);
		}

		/// <summary>
		/// Runs one request and returns parse's result, or throws. A non-success status always
		/// throws the exception built by HttpError. A success is parsed first and rejected only
		/// when the parsed value is a ResultModel whose Result state is ValidationError. Callers
		/// supply the Accept header and the parser, so non-JSON responses can go through Send too.
		/// </summary>
		public async Task<T> Send<T>(string path, HttpMethod method, MediaTypeWithQualityHeaderValue accept, Func<HttpContent, Task<T>> parse, HttpContent content = null, CancellationToken cancellationToken = default)
		{
			// TrimEnd keeps the join from doubling the slash, so a BaseUrl ending in "/" and the
			// path "/v1.2/Card/GetCard" give one "/" between them. When BaseUrl is null, the ?.
			// yields null and the URI is the path alone, a relative URI that HttpClient resolves
			// against its BaseAddress.
			var request = new HttpRequestMessage(method, BaseUrl?.TrimEnd('/') + path) { Content = content };
			request.Headers.Accept.Add(accept);
			// The using block disposes the response only after parse has finished reading its
			// content. Moving the parse outside the block would read from disposed content.
			using (var response = await SendInternal(request, cancellationToken).ConfigureAwait(false))
			{
				// HttpError is awaited and its result thrown, so the caller sees the mapped API
				// exception rather than an HttpRequestException.
				if (!response.IsSuccessStatusCode)
					throw await HttpError(response).ConfigureAwait(false);

				var result = await parse(response.Content).ConfigureAwait(false);
				// For a T that isn't a ResultModel, such as object, the as-cast gives null and the
				// validation check below is skipped. That response is returned as parsed.
				var outcome = (result as ResultModel)?.Result;
				// Only ValidationError is thrown here, and Failure maps that state to a non-null
				// ValidationApiException. Fail, Error and any other state fall through to return
				// the model.
				if (outcome?.State == ResultState.ValidationError)
					throw Failure(outcome);
				return result;
			}
		}

		/// <summary>
		/// Overload for endpoints without a body. It passes NoBody so that Call picks GET or a
		/// bodiless POST. CallerMemberName fills method with the endpoint's own name, so this must
		/// be called directly from a method named Area_ActionAsync. Calling it through any other
		/// helper would make that helper's name the route.
		/// </summary>
		protected Task<T> Call<T>(object query, CancellationToken cancellationToken, [CallerMemberName] string method = null)
		{
			return Call<T>(query, NoBody, cancellationToken, method);
		}

		/// <summary>
		/// Builds the whole request from the caller's name and two arguments. The query object's
		/// properties become the query string, and body, unless it is NoBody, becomes JSON content.
		/// The response is read as T by Read&lt;T&gt; through Send.
		/// </summary>
		protected Task<T> Call<T>(object query, object body, CancellationToken cancellationToken, [CallerMemberName] string method = null)
		{
			// Cuts the last five characters and turns every underscore into a slash. For example,
			// "Card_GetCardAsync" (17 chars) becomes "Card_GetCard" and then "Card/GetCard". A
			// name shorter than five characters makes Substring throw ArgumentOutOfRangeException.
			var route = method.Substring(0, method.Length - "Async".Length).Replace('_', '/');
			// The text after the first slash decides the verb. For "Card/GetCard", IndexOf gives 4
			// and the action is "GetCard", so the request is a GET. With no slash, IndexOf gives
			// -1 and the whole route is tested. A GET is chosen only when there is no body, so a
			// Get action that is passed a model still posts.
			var get = body == NoBody && route.Substring(route.IndexOf('/') + 1).StartsWith("Get");
			// SerializeObject uses the shared settings, so derived models get "$type" under
			// TypeNameHandling.Auto. A collection body such as a list of subscriptions is written
			// as a JSON array.
			var content = body == NoBody ? null : new StringContent(JsonConvert.SerializeObject(body, SerializerSettings), Encoding.UTF8, "application/json");
			// Route and query are concatenated before Send prefixes BaseUrl. For example,
			// Card_GetCardAsync(7) sends GET "/v1.2/Card/GetCard?cardId=7" with Accept
			// application/json.
			return Send("/v1.2/" + route + Query(query), get ? HttpMethod.Get : HttpMethod.Post, new MediaTypeWithQualityHeaderValue("application/json"), Read<T>, content, cancellationToken);
		}

		/// <summary>
		/// Reads the whole body as a string and deserializes it with the shared settings. For T =
		/// object, Newtonsoft returns a JSON token tree rather than a model.
		/// </summary>
		static async Task<T> Read<T>(HttpContent content)
		{
			return JsonConvert.DeserializeObject<T>(await content.ReadAsStringAsync().ConfigureAwait(false), SerializerSettings);
		}

		/// <summary>
		/// Flattens an anonymous object into "?name=value&amp;..." from the properties that
		/// GetProperties returns. Both names and values go through Uri.EscapeDataString, so a space
		/// becomes %20 and "&amp;" inside a value cannot split a pair.
		/// </summary>
		static string Query(object args)
		{
			// A null args becomes an empty property array, so endpoints that pass null get no
			// query at all. Properties with null values are dropped. A non-string IEnumerable
			// yields one pair per item, and a string stays whole instead of being split into
			// characters.
			var pairs = from property in args?.GetType().GetProperties() ?? new PropertyInfo[0]
						let value = property.GetValue(args)
						where value != null
						from item in value is IEnumerable list && !(value is string) ? list.Cast<object>() : new[] { value }
						select Uri.EscapeDataString(property.Name) + "=" + Uri.EscapeDataString(
							item is DateTimeOffset offset ? offset.ToString("o", CultureInfo.InvariantCulture)
							: item is DateTime time ? time.ToString("o", CultureInfo.InvariantCulture)
							: Convert.ToString(item, CultureInfo.InvariantCulture));
			var query = string.Join("&", pairs);
			// An empty list or an object whose values are all null yields no pairs, and then no
			// "?" is appended.
			return query.Length == 0 ? string.Empty : "?" + query;
		}

		/// <summary>
		/// Maps a result state to the exception that carries it, or to null. Null is returned for a
		/// null result and for any state other than Fail, Error and ValidationError. Send calls it
		/// only after checking for ValidationError, while HttpError treats null as "fall back to a
		/// generic fatal error".
		/// </summary>
		static Exception Failure(Result result)
		{
			switch (result?.State)
			{
				case ResultState.Fail:
					return new BusinessApiException(result.Message);
				case ResultState.Error:
					return new FatalApiException(result.Message);
				case ResultState.ValidationError:
					// The ValidationErrors collection travels inside the exception, and this is
					// the only path by which callers receive it.
					return new ValidationApiException(result.Message, result.ValidationErrors);
				default:
					return null;
			}
		}

		/// <summary>
		/// Builds, but does not throw, the exception for a non-success response, so callers decide
		/// where to throw. The body is read once up front because both the 401 message and the
		/// ResultModel parse need it.
		/// </summary>
		public static async Task<Exception> HttpError(HttpResponseMessage response)
		{
			var text = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
			// A 401 is decided by status code alone, before any parsing. Its message is the raw
			// body, or the reason phrase when the body is null or empty.
			if (response.StatusCode == HttpStatusCode.Unauthorized)
				return new AuthentificationException(string.IsNullOrEmpty(text) ? response.ReasonPhrase : text);

			ResultModel model = null;
			// Any JsonException leaves model null. That covers a body that is not JSON at all,
			// such as an HTML error page, or JSON that doesn't fit ResultModel. Control then
			// continues to the generic fallback instead of surfacing a parse error.
			try
			{
				model = JsonConvert.DeserializeObject<ResultModel>(text, SerializerSettings);
			}
			catch (JsonException)
			{
			}

			// Falls back when there is no model, no result, or a state that Failure doesn't map,
			// such as a result reported as success on an error status. For example, a 404 with
			// reason "Not Found" and an empty body gives "404 Not Found" after Trim removes the
			// trailing space.
			return Failure(model?.Result) ?? new FatalApiException($"{(int)response.StatusCode} {response.ReasonPhrase} {text}".Trim());
		}

		/// <summary>
		/// Has a model and no query object, so it posts JSON to
		/// "/v1.2/TwoFactorAuthentication/ResendConfirmationCode". The null query adds no "?".
		/// </summary>
		public Task<ResultModel> TwoFactorAuthentication_ResendConfirmationCodeAsync(TwoFactorAuthenticationDataModel data, CancellationToken cancellationToken = default) => Call<ResultModel>(null, data, cancellationToken);

		/// <summary>
		/// Has no arguments and an action starting with "Get", so it sends GET
		/// "/v1.2/Anketa/GetQuestions" with no query string and no body.
		/// </summary>
		public Task<ResultModelOfListOfAnketaQuestionViewModel> Anketa_GetQuestionsAsync(System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfListOfAnketaQuestionViewModel>(null, cancellationToken);
		public Task<ResultModelOfAnnouncementModel> Announcements_GetAnnouncementAsync(int id, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfAnnouncementModel>(new { id }, cancellationToken);
		/// <summary>
		/// Only the method name has its underscore replaced. Property names keep theirs, so the
		/// keys stay filter_spaceLogicalName, filter_from and filter_count. Calling it with no
		/// arguments sends GET "/v1.2/Announcements/GetAnnouncements" with no query, while
		/// filter_from = 0 still adds "?filter_from=0".
		/// </summary>
		public Task<ResultModelOfPagedViewModelOfAnnouncementModel> Announcements_GetAnnouncementsAsync(string filter_spaceLogicalName = null, int? filter_from = default, int? filter_count = default, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfPagedViewModelOfAnnouncementModel>(new { filter_spaceLogicalName, filter_from, filter_count }, cancellationToken);
		public Task<ResultModelOfListOfUserApplicationViewModel> Application_GetApplicationsAsync(System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfListOfUserApplicationViewModel>(null, cancellationToken);
		public Task<ResultModel> Application_RemoveAsync(int userApplicationId, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModel>(new { userApplicationId }, cancellationToken);
		/// <summary>
		/// The Guid goes to the query as "id=" followed by its hyphenated text, through the
		/// Convert.ToString branch of Query.
		/// </summary>
		public Task<ResultModelOfBrandModel> Brands_GetBrandAsync(System.Guid id, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfBrandModel>(new { id }, cancellationToken);
		public Task<ResultModelOfPagedViewModelOfBrandModel> Brands_GetBrandsAsync(int? filter_from = default, int? filter_count = default, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfPagedViewModelOfBrandModel>(new { filter_from, filter_count }, cancellationToken);
		public Task<ResultModelOfListOfCardInfo> Card_GetCardsAsync(System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfListOfCardInfo>(null, cancellationToken);
		/// <summary>
		/// Its action "SetCardInfo" doesn't start with "Get", so even with no arguments this is a
		/// POST with no body to "/v1.2/Card/SetCardInfo".
		/// </summary>
		public Task<ResultModelOfSetCardActionInfoModel> Card_SetCardInfoAsync(System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfSetCardActionInfoModel>(null, cancellationToken);
		public Task<ResultModel> Card_SetCardAsync(SetCardModel model, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModel>(null, model, cancellationToken);
		/// <summary>
		/// This is also a bodiless POST. The action "AttachCardState" is tested, not the area, so
		/// only actions beginning with "Get" are sent as GET.
		/// </summary>
		public Task<ResultModelOfAttachCardState> Card_AttachCardStateAsync(System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfAttachCardState>(null, cancellationToken);
		public Task<ResultModelOfBeginAttachCardResultModel> Card_AttachCardAsync(AttachCardModel attachCardModel, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfBeginAttachCardResultModel>(null, attachCardModel, cancellationToken);
		public Task<ResultModelOfCardInfo> Card_GetCardAsync(int cardId, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfCardInfo>(new { cardId }, cancellationToken);
		public Task<ResultModelOfEmitVirtualCardInfoModel> Card_EmitVirtualCardInfoAsync(System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfEmitVirtualCardInfoModel>(null, cancellationToken);
		/// <summary>
		/// Posts with no body, and the response is read as ResultModelOfInt32.
		/// </summary>
		public Task<ResultModelOfInt32> Card_EmitVirtualCardAsync(System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfInt32>(null, cancellationToken);
		public Task<ResultModelOfQrCodeModel> Card_GetQrCodeAsync(int cardId, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfQrCodeModel>(new { cardId }, cancellationToken);
		public Task<ResultModel> Card_AttachCardCancelAsync(System.Threading.CancellationToken cancellationToken = default) => Call<ResultModel>(null, cancellationToken);
		public Task<ResultModel> Card_AttachCardConfirmAsync(string confirmCode, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModel>(new { confirmCode }, cancellationToken);
		/// <summary>
		/// Mixes both channels. cardId goes to the query and the model to the body, for example
		/// POST "/v1.2/Card/ReplaceCard?cardId=5" with the JSON of replaceCardModel.
		/// </summary>
		public Task<ResultModelOfReplaceCardResult> Card_ReplaceCardAsync(int cardId, ReplaceCardModel replaceCardModel, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfReplaceCardResult>(new { cardId }, replaceCardModel, cancellationToken);
		public Task<ResultModel> Card_AttachCardSendConfirmCodeAsync(System.Threading.CancellationToken cancellationToken = default) => Call<ResultModel>(null, cancellationToken);
		/// <summary>
		/// All three arguments travel in the query string of a bodiless POST, each escaped by
		/// Query. A null reason is left out, so cardId 3 with a null reason yields only the cardId
		/// and password pairs.
		/// </summary>
		public Task<ResultModel> Card_ChangeBlockStateAsync(int cardId, string password, string reason = null, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModel>(new { cardId, password, reason }, cancellationToken);
		public Task<ResultModelOfPagedViewModelOfCounterViewModel> Counter_GetAvailableCountersAsync(string filter_nameText = null, int? filter_from = default, int? filter_count = default, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfPagedViewModelOfCounterViewModel>(new { filter_nameText, filter_from, filter_count }, cancellationToken);
		public Task<ResultModelOfPagedViewModelOfCounterValueViewModel> CounterValue_GetCounterValuesAsync(int counterId, int? filter_from = default, int? filter_count = default, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfPagedViewModelOfCounterValueViewModel>(new { counterId, filter_from, filter_count }, cancellationToken);
		public Task<ResultModelOfCouponEmissionViewModel> CouponEmission_GetCouponEmissionsAsync(int id, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfCouponEmissionViewModel>(new { id }, cancellationToken);
		/// <summary>
		/// The keys here are plain offset and limit, unlike the from and count keys of the
		/// neighbouring list endpoints. A zero is sent and a null is omitted.
		/// </summary>
		public Task<ResultModelOfPagedViewModelOfCouponEmissionViewModel> CouponEmission_GetCouponsEmissionsAsync(int? offset = default, int? limit = default, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfPagedViewModelOfCouponEmissionViewModel>(new { offset, limit }, cancellationToken);
		public Task<ResultModelOfCouponViewModel> Coupons_GetInfoAsync(int couponId, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfCouponViewModel>(new { couponId }, cancellationToken);
		/// <summary>
		/// Both lists expand into repeated keys. For example, emission ids 4 and 9 give
		/// "couponListFilter_emissionIds=4&amp;couponListFilter_emissionIds=9". Coupon states are
		/// written as enum names, and the two DateTimeOffset bounds use the round-trip format with
		/// their offsets.
		/// </summary>
		public Task<ResultModelOfPagedViewModelOfCouponViewModel> Coupons_GetCouponsAsync(int? from = default, int? count = default, System.Collections.Generic.IEnumerable<int> couponListFilter_emissionIds = null, System.Collections.Generic.IEnumerable<CouponState> couponListFilter_couponStates = null, System.DateTimeOffset? couponListFilter_changedStateDateFrom = default, System.DateTimeOffset? couponListFilter_changedStateDateTo = default, string couponListFilter_couponNumber = null, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfPagedViewModelOfCouponViewModel>(new { from, count, couponListFilter_emissionIds, couponListFilter_couponStates, couponListFilter_changedStateDateFrom, couponListFilter_changedStateDateTo, couponListFilter_couponNumber }, cancellationToken);
		public Task<ResultModelOfCouponPurchaseViewModel> Coupons_BuyAsync(CouponBuyModel model, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfCouponPurchaseViewModel>(null, model, cancellationToken);
		public Task<ResultModelOfCouponPurchaseViewModel> Coupons_RefundAsync(CouponRefundModel model, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfCouponPurchaseViewModel>(null, model, cancellationToken);
		public Task<ResultModelOfListOfCouponViewModel> Coupons_GenerateAsync(CouponsGenerateModel model, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfListOfCouponViewModel>(null, model, cancellationToken);
		public Task<ResultModel> Coupons_CancelAsync(int couponId, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModel>(new { couponId }, cancellationToken);
		public Task<ResultModelOfFavoriteGoodsCommonViewModel> FavoriteGoods_GetFavoriteGoodsAsync(int id, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfFavoriteGoodsCommonViewModel>(new { id }, cancellationToken);
		public Task<ResultModel> FavoriteGoods_SetFavoriteGoodsAsync(int id, int position, int goodsId, string pin = null, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModel>(new { id, position, goodsId, pin }, cancellationToken);
		public Task<ResultModel> FavoriteGoods_DeleteFavoriteGoodsAsync(int id, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModel>(new { id }, cancellationToken);
		public Task<ResultModelOfPagedViewModelOfGoodsCatalogLeafViewModel> FavoriteGoods_GetGoodsAsync(int id, int? from = default, int? count = default, string name = null, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfPagedViewModelOfGoodsCatalogLeafViewModel>(new { id, from, count, name }, cancellationToken);
		public Task<ResultModelOfPagedViewModelOfFavoriteGoodsCommonViewModel> FavoriteGoods_GetFavoriteGoodsListAsync(System.DateTimeOffset fromDate, System.DateTimeOffset toDate, int? from = default, int? count = default, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfPagedViewModelOfFavoriteGoodsCommonViewModel>(new { fromDate, toDate, from, count }, cancellationToken);
		/// <summary>
		/// Declared with T = object, so Read hands back a JSON token tree. Send's ValidationError
		/// check never applies here because the result is not a ResultModel. isDownload, when
		/// given, is written as "True" or "False".
		/// </summary>
		public Task<object> FileStorage_GetAsync(System.Guid id, int? taskId = default, bool? isDownload = default, System.Threading.CancellationToken cancellationToken = default) => Call<object>(new { id, taskId, isDownload }, cancellationToken);
		/// <summary>
		/// Its action is "PostCoordinate" and it has a model, so the coordinate is posted as JSON
		/// with no query string.
		/// </summary>
		public Task<ResultModel> Geo_PostCoordinateAsync(GeoCoordinateModel coordinate, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModel>(null, coordinate, cancellationToken);
		public Task<ResultModelOfGoodsCatalogLeafViewModel> GoodsCatalog_GetCatalogItemInfoAsync(int catalogItemId, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfGoodsCatalogLeafViewModel>(new { catalogItemId }, cancellationToken);
		public Task<ResultModelOfPagedViewModelOfGoodsCatalogBaseViewModel> GoodsGroupCatalog_GetGoodsGroupCatalogAsync(int goodsGroupId, int? parentNodeId = default, int? from = default, int? count = default, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfPagedViewModelOfGoodsCatalogBaseViewModel>(new { goodsGroupId, parentNodeId, from, count }, cancellationToken);
		/// <summary>
		/// The nullable enum filter_searchParameter is written by name when set and omitted when
		/// null, while goodsGroupId is always sent.
		/// </summary>
		public Task<ResultModelOfPagedViewModelOfGoodsCatalogBaseViewModel> GoodsGroupCatalog_GetCatalogHierarchyToFilteredGoodsGroupCatalogItemsAsync(int goodsGroupId, int? from = default, int? count = default, string filter_searchedText = null, GoodsCatalogSearchParameter? filter_searchParameter = default, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfPagedViewModelOfGoodsCatalogBaseViewModel>(new { goodsGroupId, from, count, filter_searchedText, filter_searchParameter }, cancellationToken);
		/// <summary>
		/// Each of the nine filters is optional and only those set appear. Two operation types give
		/// filter_operationTypes twice, and an empty list contributes nothing, exactly like null.
		/// </summary>
		public Task<ResultModelOfHistoryListModel> History_GetHistoryAsync(System.DateTimeOffset? filter_fromDate = default, System.DateTimeOffset? filter_toDate = default, int? filter_cardId = default, int? filter_from = default, int? filter_count = default, HistoryItemType? filter_historyItemType = default, string filter_chequeNumber = null, System.Collections.Generic.IEnumerable<HistoryItemOperationType> filter_operationTypes = null, bool? filter_currentUser = default, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfHistoryListModel>(new { filter_fromDate, filter_toDate, filter_cardId, filter_from, filter_count, filter_historyItemType, filter_chequeNumber, filter_operationTypes, filter_currentUser }, cancellationToken);
		public Task<ResultModelOfHistoryAggregateWithdrawRewardModel> History_GetHistoryAggregateWithdrawRewardPurchaseAsync(System.DateTimeOffset? filter_fromDate = default, System.DateTimeOffset? filter_toDate = default, int? filter_cardId = default, HistoryItemType? filter_historyItemType = default, bool? filter_currentUser = default, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfHistoryAggregateWithdrawRewardModel>(new { filter_fromDate, filter_toDate, filter_cardId, filter_historyItemType, filter_currentUser }, cancellationToken);
		/// <summary>
		/// Takes the same query as History_GetHistoryAsync but its action starts with "Send". It is
		/// therefore a bodiless POST, not a GET.
		/// </summary>
		public Task<ResultModel> History_SendHistoryToEmailAsync(System.DateTimeOffset? filter_fromDate = default, System.DateTimeOffset? filter_toDate = default, int? filter_cardId = default, int? filter_from = default, int? filter_count = default, HistoryItemType? filter_historyItemType = default, string filter_chequeNumber = null, System.Collections.Generic.IEnumerable<HistoryItemOperationType> filter_operationTypes = null, bool? filter_currentUser = default, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModel>(new { filter_fromDate, filter_toDate, filter_cardId, filter_from, filter_count, filter_historyItemType, filter_chequeNumber, filter_operationTypes, filter_currentUser }, cancellationToken);
		public Task<ResultModelOfListOfString> Location_GetCitiesAsync(string startWith = null, int? count = default, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfListOfString>(new { startWith, count }, cancellationToken);
		public Task<ResultModelOfPagedViewModelOfCityViewModel> Location_GetCitiesByRegionIdAsync(int regionId, int? from = default, int? count = default, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfPagedViewModelOfCityViewModel>(new { regionId, from, count }, cancellationToken);
		public Task<ResultModelOfPagedViewModelOfRegionViewModel> Location_GetRegionsAsync(string startWith = null, int? from = default, int? count = default, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfPagedViewModelOfRegionViewModel>(new { startWith, from, count }, cancellationToken);
		public Task<ResultModelOfListOfString> Location_GetStreetsAsync(string startWith = null, int? count = default, string city = null, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfListOfString>(new { startWith, count, city }, cancellationToken);
		public Task<ResultModelOfListOfString> Location_GetHousesAsync(string startWith = null, int? count = default, string street = null, string city = null, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfListOfString>(new { startWith, count, street, city }, cancellationToken);
		public Task<ResultModelOfMerchantInfoModel> Merchants_GetInfoAsync(int id, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfMerchantInfoModel>(new { id }, cancellationToken);
		/// <summary>
		/// The nullable Guid and the id list follow the same rules: brandId appears once when set,
		/// and each entry in merchantsIds becomes its own merchantsIds pair.
		/// </summary>
		public Task<ResultModelOfPagedViewModelOfMerchantInfoModel> Merchants_GetMerchantsAsync(System.Guid? brandId = default, System.Collections.Generic.IEnumerable<int> merchantsIds = null, int? cityId = default, int? from = default, int? count = default, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfPagedViewModelOfMerchantInfoModel>(new { brandId, merchantsIds, cityId, from, count }, cancellationToken);
		public Task<ResultModelOfNotificationsCountViewModel> Notification_GetCountAsync(System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfNotificationsCountViewModel>(null, cancellationToken);
		public Task<ResultModelOfPagedViewModelOfNotificationViewModel> Notification_GetNotificationsAsync(int? from = default, int? count = default, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfPagedViewModelOfNotificationViewModel>(new { from, count }, cancellationToken);
		/// <summary>
		/// A long id goes to the query as its invariant digits. The action "Read" makes this a
		/// bodiless POST.
		/// </summary>
		public Task<ResultModelOfNotificationViewModel> Notification_ReadAsync(long notificationId, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfNotificationViewModel>(new { notificationId }, cancellationToken);
		public Task<ResultModel> Notification_DeleteAsync(long notificationId, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModel>(new { notificationId }, cancellationToken);
		public Task<ResultModelOfPagedViewModelOfOfferModel> Offer_GetOffersAsync(int? filter_merchantId = default, OfferState? filter_offerState = default, int? filter_from = default, int? filter_count = default, CommunicationOfferType? filter_type = default, OfferCategoryFilterType? filter_categoryFilterType = default, System.Collections.Generic.IEnumerable<string> filter_categoryLogicalNames = null, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfPagedViewModelOfOfferModel>(new { filter_merchantId, filter_offerState, filter_from, filter_count, filter_type, filter_categoryFilterType, filter_categoryLogicalNames }, cancellationToken);
		public Task<ResultModelOfOfferModel> Offer_GetOfferAsync(int id, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfOfferModel>(new { id }, cancellationToken);
		public Task<ResultModelOfListOfMerchantInfoModel> Offer_GetOfferMerchantsAsync(int id, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfListOfMerchantInfoModel>(new { id }, cancellationToken);
		public Task<ResultModelOfDetailItem> Offer_GetDetailAsync(int offerId, string detailId, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfDetailItem>(new { offerId, detailId }, cancellationToken);
		public Task<ResultModelOfPagedViewModelOfDetailItem> Offer_GetDetailsAsync(int id, int? from = default, int? count = default, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfPagedViewModelOfDetailItem>(new { id, from, count }, cancellationToken);
		public Task<ResultModelOfListOfMerchantInfoModel> Offer_GetDetailMerchantsAsync(int offerId, string detailId, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfListOfMerchantInfoModel>(new { offerId, detailId }, cancellationToken);
		public Task<ResultModelOfResetPasswordInfoModel> Password_ResetInfoAsync(ResetPasswordInfoSearchModel model, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfResetPasswordInfoModel>(null, model, cancellationToken);
		public Task<ResultModelOfAuthResultModel> Password_SetAsync(SetPasswordModel passwordModel, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfAuthResultModel>(null, passwordModel, cancellationToken);
		/// <summary>
		/// Not a Get action and no model, so cardNumber is sent as "?cardNumber=..." on a POST with
		/// an empty body.
		/// </summary>
		public Task<ResultModel> Password_SendPasswordAsync(string cardNumber, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModel>(new { cardNumber }, cancellationToken);
		public Task<ResultModelOfConfirmCodeResultModel> Password_ResetStartAsync(ResetPasswordStartModel model, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfConfirmCodeResultModel>(null, model, cancellationToken);
		public Task<ResultModel> Password_ResetCancelAsync(ResetPasswordCancelModel model, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModel>(null, model, cancellationToken);
		public Task<ResultModelOfAuthResultModel> Password_ChangeAsync(ChangePasswordModel model, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfAuthResultModel>(null, model, cancellationToken);
		public Task<ResultModelOfAuthResultModel> Password_ResetConfirmAsync(ResetPasswordConfirmModel model, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfAuthResultModel>(null, model, cancellationToken);
		public Task<ResultModelOfListOfPasswordRequirementViewModel> PasswordRequirements_GetAllActiveRulesAsync(System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfListOfPasswordRequirementViewModel>(null, cancellationToken);
		/// <summary>
		/// The response type carries an untyped object payload, and its Result still goes through
		/// Send's ValidationError check like any ResultModel.
		/// </summary>
		public Task<ResultModelOfObject> PersonalOffer_GetContentsAsync(string logicalName, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfObject>(new { logicalName }, cancellationToken);
		/// <summary>
		/// logicalName goes to the query and the model to the body. The request is a POST because a
		/// body is present.
		/// </summary>
		public Task<ResultModel> PersonalOffer_SetContentsAsync(string logicalName, PersonalOfferValueModel model, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModel>(new { logicalName }, model, cancellationToken);
		public Task<ResultModelOfListOfPhoneSettingsViewModel> PhoneSettings_GetSettingsListAsync(System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfListOfPhoneSettingsViewModel>(null, cancellationToken);
		public Task<ResultModelOfBalanceResponseModel> Processing_BalanceAsync(BalanceRequestModel model, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfBalanceResponseModel>(null, model, cancellationToken);
		/// <summary>
		/// This and the following Processing endpoints all put purchaseId in the query and post
		/// their request model as JSON, for example
		/// "/v1.2/Processing/ExecuteDiscount?purchaseId=..." with Content-Type application/json.
		/// </summary>
		public Task<ResultModelOfDiscountResponseModel> Processing_ExecuteDiscountAsync(string purchaseId, DiscountRequestModel model, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfDiscountResponseModel>(new { purchaseId }, model, cancellationToken);
		public Task<ResultModelOfCancelPurchaseResponseModel> Processing_CancelPurchaseAsync(string purchaseId, CancelPurchaseRequestModel model, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfCancelPurchaseResponseModel>(new { purchaseId }, model, cancellationToken);
		public Task<ResultModelOfRefundResponseModel> Processing_RefundAsync(string purchaseId, RefundRequestModel model, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfRefundResponseModel>(new { purchaseId }, model, cancellationToken);
		public Task<ResultModelOfConfirmPurchaseResponseModel> Processing_ConfirmPurchaseAsync(string purchaseId, ConfirmPurchaseRequestModel model, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfConfirmPurchaseResponseModel>(new { purchaseId }, model, cancellationToken);
		public Task<ResultModelOfCalculateResponseModel> Processing_ExecuteCalculateAsync(string purchaseId, CalculateRequestModel model, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfCalculateResponseModel>(new { purchaseId }, model, cancellationToken);
		public Task<ResultModelOfPaymentResponseModel> Processing_ExecutePaymentAsync(string purchaseId, PaymentRequestModel model, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfPaymentResponseModel>(new { purchaseId }, model, cancellationToken);
		public Task<ResultModelOfAvailableAmountResponseModel> Processing_ExecuteAvailableAmountAsync(string purchaseId, AvailableAmountRequestModel model, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfAvailableAmountResponseModel>(new { purchaseId }, model, cancellationToken);
		/// <summary>
		/// Two query keys, purchaseId and operationId, are sent alongside the posted model. Either
		/// one is dropped from the URI when null.
		/// </summary>
		public Task<ResultModelOfCancelOperationResponseModel> Processing_CancelOperationAsync(string purchaseId, string operationId, CancelOperationRequestModel model, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfCancelOperationResponseModel>(new { purchaseId, operationId }, model, cancellationToken);
		public Task<ResultModelOfMoneyViewModel> Purchases_SumByPartnerAsync(System.Guid partnerId, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfMoneyViewModel>(new { partnerId }, cancellationToken);
		public Task<ResultModelOfNotificationDetailsViewModel> PushNotification_GetDetailsAsync(long messageId, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfNotificationDetailsViewModel>(new { messageId }, cancellationToken);
		public Task<ResultModel> PushNotification_RegisterAsync(NotificationRegisterModel model, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModel>(null, model, cancellationToken);
		public Task<ResultModel> PushNotification_SetStateAsync(long messageId, PushNotificationStateModel model, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModel>(new { messageId }, model, cancellationToken);
		public Task<ResultModelOfListOfRegexpConfigurationModel> Regexp_GetAllAsync(System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfListOfRegexpConfigurationModel>(null, cancellationToken);
		/// <summary>
		/// The parameter name matters only for the body value, not the URL, because bodies are
		/// serialized whole and never flattened into keys.
		/// </summary>
		public Task<ResultModelOfAnonymousRegistrationResult> Registration_RegisterAnonymousAsync(AnonymousRegistrationModel anonimousRegistrationModel, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfAnonymousRegistrationResult>(null, anonimousRegistrationModel, cancellationToken);
		public Task<ResultModelOfRegistrationResult> Registration_PostBeginRegistrationAsync(RegistrationModel registrationModel, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfRegistrationResult>(null, registrationModel, cancellationToken);
		/// <summary>
		/// TryFinishRegistration is posted with no body and no query, so the request has no content
		/// at all.
		/// </summary>
		public Task<ResultModelOfFinishRegistrationResultModel> Registration_PostTryFinishRegistrationAsync(System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfFinishRegistrationResultModel>(null, cancellationToken);
		/// <summary>
		/// The action is exactly "Get", which still satisfies StartsWith, so this sends GET
		/// "/v1.2/Social/Get".
		/// </summary>
		public Task<ResultModelOfListOfOAuthSettingsViewModel> Social_GetAsync(System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfListOfOAuthSettingsViewModel>(null, cancellationToken);
		/// <summary>
		/// The enum provider is written by name under the key "provider" on a GET.
		/// </summary>
		public Task<ResultModelOfOAuthSettingsViewModel> Social_GetSocialClientsByProviderAsync(OAuthProviderType provider, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfOAuthSettingsViewModel>(new { provider }, cancellationToken);
		public Task<ResultModelOfUserIdentifiersInfoResult> User_GetLoginsAsync(System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfUserIdentifiersInfoResult>(null, cancellationToken);
		public Task<ResultModelOfListOfAccountBalanceModel> User_GetBalancesAsync(System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfListOfAccountBalanceModel>(null, cancellationToken);
		public Task<ResultModelOfReferrerInfoViewModel> User_GetReferrerAsync(System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfReferrerInfoViewModel>(null, cancellationToken);
		public Task<ResultModel> User_AddReferrerInfoAsync(ReferrerInfo model, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModel>(null, model, cancellationToken);
		public Task<ResultModelOfListOfAttributePartnerValueModel> User_GetAttributesAsync(System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfListOfAttributePartnerValueModel>(null, cancellationToken);
		public Task<ResultModelOfListOfString> User_GetPermissionsAsync(System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfListOfString>(null, cancellationToken);
		public Task<ResultModelOfUserActionsResult> User_GetRegistrationActionsAsync(System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfUserActionsResult>(null, cancellationToken);
		/// <summary>
		/// A set date becomes "date=" plus its round-trip text with offset, and a null date leaves
		/// the request without a query.
		/// </summary>
		public Task<ResultModelOfDetailedBalanceInfoViewModel> User_GetDetailedBalanceAsync(System.DateTimeOffset? date = default, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfDetailedBalanceInfoViewModel>(new { date }, cancellationToken);
		public Task<ResultModelOfListOfQuestionnaireItemModel> User_GetQuestionnaireItemsAsync(bool? filter_onlyRequired = default, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfListOfQuestionnaireItemModel>(new { filter_onlyRequired }, cancellationToken);
		/// <summary>
		/// An empty payload list and a null payload both send no payload key. Two strings produce
		/// payload twice.
		/// </summary>
		public Task<ResultModelOfUserInfoResult> User_GetUserInfoAsync(System.Collections.Generic.IEnumerable<string> payload = null, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfUserInfoResult>(new { payload }, cancellationToken);
		public Task<ResultModelOfPagedViewModelOfAccountChangeViewModel> User_GetDetailedBalanceItemOperationsAsync(int currencyId, int? from = default, int? count = default, bool? orderByDateAscending = default, System.DateTimeOffset? filter_fromDate = default, System.DateTimeOffset? filter_toDate = default, System.Collections.Generic.IEnumerable<AccountChangeType> filter_changeTypes = null, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfPagedViewModelOfAccountChangeViewModel>(new { currencyId, from, count, orderByDateAscending, filter_fromDate, filter_toDate, filter_changeTypes }, cancellationToken);
		/// <summary>
		/// Although subscriptionExternalIds has no default, a null passed in is still dropped by
		/// Query like any other null value.
		/// </summary>
		public Task<ResultModelOfListOfSubscriptionViewModel> User_GetSubscriptionsAsync(System.Collections.Generic.IEnumerable<string> subscriptionExternalIds, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfListOfSubscriptionViewModel>(new { subscriptionExternalIds }, cancellationToken);
		/// <summary>
		/// The list itself is the body, so the request posts a JSON array of SubscriptionViewModel
		/// to "/v1.2/User/UpdateSubscriptions".
		/// </summary>
		public Task<ResultModel> User_UpdateSubscriptionsAsync(System.Collections.Generic.IEnumerable<SubscriptionViewModel> subscriptions, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModel>(null, subscriptions, cancellationToken);
		public Task<ResultModelOfPagedViewModelOfAccountChangeViewModel> User_GetActivationOperationsAsync(int currencyId, int? from = default, int? count = default, System.DateTimeOffset? fromDate = default, System.DateTimeOffset? toDate = default, bool? orderByDateAscending = default, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfPagedViewModelOfAccountChangeViewModel>(new { currencyId, from, count, fromDate, toDate, orderByDateAscending }, cancellationToken);
		public Task<ResultModelOfPagedViewModelOfAccountChangeViewModel> User_GetExpirationOperationsAsync(int currencyId, int? from = default, int? count = default, System.DateTimeOffset? fromDate = default, System.DateTimeOffset? toDate = default, bool? orderByDateAscending = default, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfPagedViewModelOfAccountChangeViewModel>(new { currencyId, from, count, fromDate, toDate, orderByDateAscending }, cancellationToken);
		public Task<ResultModelOfPersonAttributeValueHistoryModel> User_GetUserAttributeValuesHistoryAsync(string logicalName, System.DateTimeOffset? filter_createDateFrom = default, System.DateTimeOffset? filter_createDateTo = default, bool? filter_sortDescendingByCreateDateTime = default, int? filter_from = default, int? filter_count = default, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfPersonAttributeValueHistoryModel>(new { logicalName, filter_createDateFrom, filter_createDateTo, filter_sortDescendingByCreateDateTime, filter_from, filter_count }, cancellationToken);
		/// <summary>
		/// The answers list is posted as a JSON array. Any derived element types carry "$type"
		/// through the shared settings.
		/// </summary>
		public Task<ResultModelOfQuestionsErrorsModel> User_PostQuestionnaireAnswersAsync(System.Collections.Generic.IEnumerable<QuestionAnswerModel> updateAnswersModel, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfQuestionsErrorsModel>(null, updateAnswersModel, cancellationToken);
		public Task<ResultModel> User_PostAcceptTenderOfferAsync(System.Threading.CancellationToken cancellationToken = default) => Call<ResultModel>(null, cancellationToken);
		public Task<ResultModel> User_RejectSubscriptionsAsync(System.Threading.CancellationToken cancellationToken = default) => Call<ResultModel>(null, cancellationToken);
		public Task<ResultModel> User_ConfirmSubscriptionsAsync(System.Threading.CancellationToken cancellationToken = default) => Call<ResultModel>(null, cancellationToken);
		public Task<ResultModel> User_ConfirmDeregistrationAsync(ConfirmDeregistrationModel model, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModel>(null, model, cancellationToken);
		public Task<ResultModelOfSendDeregistrationConfirmCodeResultModel> User_SendDeregistrationConfirmCodeAsync(System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfSendDeregistrationConfirmCodeResultModel>(null, cancellationToken);
		/// <summary>
		/// tag is an int, so it is always present in the query, including when it is 0.
		/// </summary>
		public Task<ResultModel> User_DeleteAnswerAsync(int tag, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModel>(new { tag }, cancellationToken);
		/// <summary>
		/// The key keeps its underscore as model_attributesIds and repeats once per id.
		/// </summary>
		public Task<ResultModelOfListOfPersonalOfferAttributeValueModel> UserAttributes_GetPersonalOfferAttributesAsync(System.Collections.Generic.IEnumerable<int> model_attributesIds = null, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfListOfPersonalOfferAttributeValueModel>(new { model_attributesIds }, cancellationToken);
		public Task<ResultModelOfCommonAttributeJsonModel> UserAttributes_GetCommonAttributeValueAsync(string logicalName, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfCommonAttributeJsonModel>(new { logicalName }, cancellationToken);
		public Task<ResultModel> UserAttributes_SetPersonOfferValueAsync(string logicalName, CommonAttributeValueModel model, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModel>(new { logicalName }, model, cancellationToken);
		/// <summary>
		/// This response type is read as it stands. The ValidationError check in Send applies only
		/// if the deserialized value is a ResultModel.
		/// </summary>
		public Task<CommonAttributeJsonModel> UserAttributes_GetValueAsync(string logicalName, System.Threading.CancellationToken cancellationToken = default) => Call<CommonAttributeJsonModel>(new { logicalName }, cancellationToken);
		public Task<ResultModel> UserAttributes_SetValueAsync(string logicalName, JsonValueModel jsonValue, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModel>(new { logicalName }, jsonValue, cancellationToken);
		/// <summary>
		/// Both logicalName and xPath go to the query of a GET, so the xPath string is escaped by
		/// Uri.EscapeDataString.
		/// </summary>
		public Task<CommonAttributeJsonModel> UserAttributes_GetObjectsAsync(string logicalName, string xPath, System.Threading.CancellationToken cancellationToken = default) => Call<CommonAttributeJsonModel>(new { logicalName, xPath }, cancellationToken);
		public Task<ResultModel> UserAttributes_AddObjectAsync(string logicalName, JsonValueModel jsonValue, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModel>(new { logicalName }, jsonValue, cancellationToken);
		public Task<ResultModel> UserAttributes_UpdateObjectAsync(string logicalName, JsonValueModel jsonValue, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModel>(new { logicalName }, jsonValue, cancellationToken);
		/// <summary>
		/// Here the argument named xPath is a JsonValueModel and is sent as the POST body. Only
		/// logicalName reaches the query string.
		/// </summary>
		public Task<ResultModel> UserAttributes_DeleteObjectAsync(string logicalName, JsonValueModel xPath, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModel>(new { logicalName }, xPath, cancellationToken);
		/// <summary>
		/// The two non-nullable DateTimeOffset values can never be null, so fromDate and toDate
		/// always appear, while periodType is added by name only when set.
		/// </summary>
		public Task<ResultModelOfPagedViewModelOfFavoriteGoodsCommonViewModel> UserAttributes_GetPersonalOfferSetsAsync(System.DateTimeOffset fromDate, System.DateTimeOffset toDate, int? from = default, int? count = default, TimePeriodType? periodType = default, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfPagedViewModelOfFavoriteGoodsCommonViewModel>(new { fromDate, toDate, from, count, periodType }, cancellationToken);
		public Task<ResultModel> UserAttributes_SetPersonalOfferAttributeAsync(int attributeId, PersonalOfferAttributeValueModel model, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModel>(new { attributeId }, model, cancellationToken);
		public Task<ResultModelOfUserEmailInfo> UserEmail_GetEmailAsync(System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfUserEmailInfo>(null, cancellationToken);
		public Task<ResultModelOfConfirmCodeResultModel> UserEmail_PostEmailAsync(NewEmailInfo email, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfConfirmCodeResultModel>(null, email, cancellationToken);
		public Task<ResultModel> UserEmail_PostEmailConfirmCodeAsync(PostConfirmCodeModel confirmCode, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModel>(null, confirmCode, cancellationToken);
		public Task<ResultModel> UserEmail_PostEmailConfirmAsync(NewEmailConfirmModel model, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModel>(null, model, cancellationToken);
		public Task<ResultModel> UserEmail_ChangeEmailCancelAsync(System.Threading.CancellationToken cancellationToken = default) => Call<ResultModel>(null, cancellationToken);
		public Task<ResultModel> UserEmail_SendEmailConfirmCodeAsync(System.Threading.CancellationToken cancellationToken = default) => Call<ResultModel>(null, cancellationToken);
		public Task<ResultModelOfUserPhoneNumberInfo> UserPhone_GetPhoneAsync(System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfUserPhoneNumberInfo>(null, cancellationToken);
		public Task<ResultModelOfConfirmCodeResultModel> UserPhone_PostPhoneAsync(NewPhoneNumberInfo phone, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfConfirmCodeResultModel>(null, phone, cancellationToken);
		/// <summary>
		/// Posts the confirm-code model and reads the answer as ResultModelOfAuthResultModel.
		/// </summary>
		public Task<ResultModelOfAuthResultModel> UserPhone_PostPhoneConfirmCodeAsync(PostConfirmCodeModel confirmCode, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfAuthResultModel>(null, confirmCode, cancellationToken);
		public Task<ResultModel> UserPhone_ChangePhoneCancelAsync(System.Threading.CancellationToken cancellationToken = default) => Call<ResultModel>(null, cancellationToken);
		public Task<ResultModel> UserPhone_SendPhoneConfirmCodeAsync(System.Threading.CancellationToken cancellationToken = default) => Call<ResultModel>(null, cancellationToken);
		public Task<ResultModelOfListOfOAuthUserGroupMember> UserSocial_SocialGroupsAsync(System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfListOfOAuthUserGroupMember>(null, cancellationToken);
		/// <summary>
		/// provider is written by enum name and code always travels. The key redirect_uri keeps its
		/// underscore and is omitted when null.
		/// </summary>
		public Task<ResultModel> UserSocial_SetSocialAsync(OAuthProviderType provider, string code, string redirect_uri = null, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModel>(new { provider, code, redirect_uri }, cancellationToken);
		/// <summary>
		/// The route comes out as "UserSocial/LoginSocialV12". It is a bodiless POST whose query
		/// carries provider, code and, when set, redirect_uri.
		/// </summary>
		public Task<ResultModelOfAuthResultModel> UserSocial_LoginSocialV12Async(OAuthProviderType provider, string code, string redirect_uri = null, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfAuthResultModel>(new { provider, code, redirect_uri }, cancellationToken);
		public Task<ResultModel> UserSocial_RemoveSocialAsync(OAuthProviderType provider, System.Threading.CancellationToken cancellationToken = default) => Call<ResultModel>(new { provider }, cancellationToken);
		public Task<ResultModelOfListOfPersonStatusViewModel> UserStatus_GetStatusInfoAsync(System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfListOfPersonStatusViewModel>(null, cancellationToken);
		/// <summary>
		/// A plain GET to "/v1.2/Version/GetVersion" with no query or body.
		/// </summary>
		public Task<ResultModelOfVersionModel> Version_GetVersionAsync(System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfVersionModel>(null, cancellationToken);
		/// <summary>
		/// Like GetVersion, this is a GET, and its response is read as a list model.
		/// </summary>
		public Task<ResultModelOfListOfMobileVersionViewModel> Version_GetMobileVersionAsync(System.Threading.CancellationToken cancellationToken = default) => Call<ResultModelOfListOfMobileVersionViewModel>(null, cancellationToken);
	}
}
