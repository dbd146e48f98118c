// Stand-in for the app's back end (not available here): the in-memory store loaded from seed.json, and its rules.
using System.Text.RegularExpressions;
using Caldavex.PublicApi.SDK;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StubServer
{
	public sealed class State
	{
		public int TokenLifetimeSeconds = 3600, CodeLength = 4, TwoFactorCodeLength = 6, MaxCards = 3, MaxVirtualCards = 1, QrLifetimeSeconds = 60, CaptchaAfterFailures = 2;
		public int MaxAttachmentBytes = 5 * 1024 * 1024;
		public string VirtualCardPrefix = "7770";
		public List<CurrencyInfoModel> Currencies = new();
		public List<BrandModel> Brands = new();
		public List<MerchantInfoModel> Merchants = new();
		public List<OfferEntry> Offers = new();
		public List<PhoneSettingsViewModel> PhoneSettings = new();
		public List<PasswordRequirementViewModel> PasswordRules = new();
		public JArray Questionnaire = new();
		public List<OAuthSettingsViewModel> SocialProviders = new();
		public List<MobileVersionViewModel> MobileVersions = new();
		public List<PersonStatusViewModel> Statuses = new();
		public List<SubscriptionViewModel> Subscriptions = new();
		public List<PoolCard> CardPool = new();
		public List<User> Users = new();

		// Codes sent, by phone number or e-mail (the last one each), as an SMS gateway would hold them.
		public readonly Dictionary<string, string> Sent = new();
		readonly Dictionary<string, (User User, DateTime Expires)> access = new();
		readonly Dictionary<string, User> refresh = new();
		readonly Dictionary<string, (User User, string Code)> twoFactor = new();
		// Wrong passwords in a row by login, and the tokens of solved captchas not used yet.
		readonly Dictionary<string, int> failures = new();
		public readonly HashSet<string> Captchas = new();
		int nextId = 1000;

		public static State Load(string path)
		{
			var state = JsonConvert.DeserializeObject<State>(File.ReadAllText(path), Server.Json);
			foreach (var user in state.Users)
			{
				user.Id = state.NextId();
				user.Subscriptions ??= Clone(state.Subscriptions);
				user.Cards.ForEach(card => (card.Id, card.CardOwnerInfo) = (card.Id ?? state.NextId(), card.CardOwnerInfo ?? Server.Owner(user)));
				user.Notifications.ForEach(n => n.Id ??= state.NextId());
			}
			return state;
		}

		public int NextId() => ++nextId;

		// The support desk answers a member's chat.
		public void AnswerSupport(string login, string text)
		{
			lock (this)
				Server.SupportMessage(Find(login) ?? throw new ArgumentException("No member " + login), false, "SupportMessageComment", new JObject { ["Message"] = text });
		}

		public static T Clone<T>(T value) => JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(value, Server.Json), Server.Json);

		public User Find(string login) => string.IsNullOrEmpty(login) ? null :
			Users.FirstOrDefault(u => u.State != PersonState.Deregistered && (u.Login == login || u.Phone == login || u.Email == login));

		public User NewUser(string login, string password, Guid? uid = null)
		{
			var user = new User { Id = NextId(), Uid = uid ?? Guid.NewGuid(), Login = login, Password = password, Subscriptions = Clone(Subscriptions) };
			user.Balances.AddRange(Currencies.Take(1).Select(c => new Balance { CurrencyId = c.Id ?? 0 }));
			user.Login ??= user.Uid.ToString();
			Users.Add(user);
			return user;
		}

		// Password grant: a user with two-factor on gets a challenge token in X-Caldavex-2FA and a code;
		// the retry sends "<token>:<code>" in the same header. After CaptchaAfterFailures wrong passwords in a
		// row a login needs a solved captcha (X-Captcha asks for it; its token, used once, comes in x-captcha-response).
		public AuthResultModel SignIn(string login, string password, string secondFactor, string captcha, IHeaderDictionary headers)
		{
			var user = Find(login);
			if (failures.GetValueOrDefault(login ?? "") >= CaptchaAfterFailures && !Captchas.Remove(captcha ?? ""))
			{
				headers["X-Captcha"] = "recaptcha";
				throw new ApiError(400, new { error = "CaptchaResponseRequired", error_description = "Confirm that you are not a robot" });
			}
			if (user == null || user.Password != password)
			{
				failures[login ?? ""] = failures.GetValueOrDefault(login ?? "") + 1;
				throw new ApiError(400, new { error = nameof(AuthenticationErrorCode.IncorrectLoginOrPassword), error_description = "Incorrect login or password" });
			}
			failures.Remove(login);
			if (!user.TwoFactor)
				return Issue(user);

			if (string.IsNullOrEmpty(secondFactor))
			{
				var token = Guid.NewGuid().ToString("N");
				twoFactor[token] = (user, SendCode(user.Phone, length: TwoFactorCodeLength));
				headers["X-Caldavex-2FA"] = token;
				throw new ApiError(400, new { error = "TwoFactorAuthenticationRequired", error_description = "Enter the code sent to your phone" });
			}

			var parts = secondFactor.Split(':');
			if (parts.Length != 2 || !twoFactor.TryGetValue(parts[0], out var pending) || pending.User != user || pending.Code != parts[1])
				throw new ApiError(400, new { error = nameof(AuthenticationErrorCode.Error), error_description = "Incorrect confirmation code" });
			twoFactor.Remove(parts[0]);
			return Issue(user);
		}

		public void ResendTwoFactorCode(string token)
		{
			if (token == null || !twoFactor.TryGetValue(token, out var pending))
				throw ApiError.Fail("The sign-in attempt has expired, sign in again");
			twoFactor[token] = (pending.User, SendCode(pending.User.Phone, length: TwoFactorCodeLength));
		}

		public AuthResultModel Issue(User user)
		{
			var result = new AuthResultModel { Access_token = Guid.NewGuid().ToString("N"), Refresh_token = Guid.NewGuid().ToString("N"), Expires_in = TokenLifetimeSeconds, Token_type = "Bearer" };
			access[result.Access_token] = (user, DateTime.UtcNow.AddSeconds(TokenLifetimeSeconds));
			refresh[result.Refresh_token] = user;
			return result;
		}

		public AuthResultModel Refresh(string token)
		{
			if (token == null || !refresh.Remove(token, out var user) || user.State == PersonState.Deregistered)
				return null;
			return Issue(user);
		}

		public User ByToken(string token) =>
			token != null && access.TryGetValue(token, out var entry) && entry.Expires > DateTime.UtcNow && entry.User.State != PersonState.Deregistered ? entry.User : null;

		public void Revoke(User user)
		{
			foreach (var key in access.Where(x => x.Value.User == user).Select(x => x.Key).ToList())
				access.Remove(key);
			foreach (var key in refresh.Where(x => x.Value == user).Select(x => x.Key).ToList())
				refresh.Remove(key);
		}

		public string SendCode(string to, bool email = false, int length = 0)
		{
			length = length > 0 ? length : CodeLength;
			var code = Random.Shared.Next((int)Math.Pow(10, length)).ToString("D" + length);
			Sent[to ?? ""] = code;
			if (email)
				Console.WriteLine($"E-mail to {to}: code {code}");
			else
				Console.WriteLine($"SMS to {to}: code {code}");
			return code;
		}

		// A code of the given purpose sent earlier to the user; it is used up once it matches.
		public void CheckCode(User user, string purpose, string code)
		{
			if (!user.Codes.TryGetValue(purpose, out var sent) || sent != code)
				throw ApiError.Invalid("confirmCode", "Incorrect confirmation code");
			user.Codes.Remove(purpose);
		}

		public void CheckPassword(string password, string field = "password")
		{
			var failed = PasswordRules.Where(r => !Regex.IsMatch(password ?? "", r.Expression)).Select(r => r.Description).ToArray();
			if (failed.Length > 0)
				throw ApiError.Invalid(field, failed);
		}

		public void CheckPhone(User user, string phone)
		{
			if (phone == null || !PhoneSettings.Any(s => Regex.IsMatch(phone, s.Regexp)))
				throw ApiError.Invalid("phoneNumber", "The phone number is not valid");
			if (Users.Any(u => u != user && u.Phone == phone && u.State != PersonState.Deregistered))
				throw ApiError.Fail("This phone number is already registered");
		}

		public CurrencyInfoModel Currency(int id) => Currencies.FirstOrDefault(c => c.Id == id);

		public static IEnumerable<JObject> Questions(JContainer items) => items.DescendantsAndSelf().OfType<JObject>().Where(o => o.ContainsKey("questionType"));

		public bool QuestionnaireDone(User user) =>
			Questions(Questionnaire).All(q => q.Value<bool?>("isRequired") != true || user.Answers.ContainsKey(q.Value<int>("id")));

		// Registration steps of the user, each done or not by the user's state.
		public List<UserActionModel> Actions(User user)
		{
			UserActionModel Step(UserActionType type, bool done) => new UserActionModel { UserActionType = type, IsDone = done, ActionState = ActionState.Active };
			return new List<UserActionModel>
			{
				Step(UserActionType.ActionConfirmPhone, user.Phone != null),
				Step(UserActionType.ActionCreatePassword, user.PasswordSet),
				Step(UserActionType.CheckQuestionnaire, QuestionnaireDone(user)),
				// A registered member may be without a card: My card attaches or issues one.
				Step(UserActionType.ActionAssignCard, user.Cards.Count > 0 || user.State == PersonState.Registered),
				new UserActionModel { UserActionType = UserActionType.Subscriptions, IsDone = true, ActionState = user.Subscriptions.Any(s => s.PushNotification?.Selected == true) ? ActionState.Active : ActionState.DeclineSubscription }
			};
		}

		public List<OfferEntry> VisibleOffers(User user) =>
			Offers.Where(o => o.Users == null ? !(o.Offer is PersonalOfferModel) || user?.State == PersonState.Registered : user != null && o.Users.Contains(user.Login)).ToList();

		public OfferEntry Offer(User user, int? id) => VisibleOffers(user).FirstOrDefault(o => o.Offer.Id == id) ?? throw ApiError.Fail("Offer not found");

		public List<MerchantInfoModel> MerchantsOf(OfferModel offer) =>
			Merchants.Where(m => m.BrandId != null && (offer.BrandId == m.BrandId || offer.BrandIds?.Contains(m.BrandId.Value) == true)).ToList();
	}

	public sealed class User
	{
		public int Id;
		public Guid Uid;
		public string Login, Password, Phone, Email, FirstName, LastName, PatronymicName, Referrer;
		public DateTimeOffset? BirthDay;
		public PersonState State = PersonState.Anonymous;
		public bool PasswordSet, TwoFactor, TenderOfferAccepted;
		public double StatusValue;
		public List<CardInfo> Cards = new();
		public List<Balance> Balances = new();
		public Dictionary<int, QuestionAnswerModel> Answers = new();
		public List<HistoryItemModel> History = new();
		public List<NotificationViewModel> Notifications = new();
		public List<SubscriptionViewModel> Subscriptions;
		public Dictionary<string, JToken> AttributeValues = new();
		public Dictionary<string, List<AttributeValueHistoryItem>> AttributeHistory = new();
		public Dictionary<int, List<int>> PersonalGoods = new();
		public List<OAuthIdentifierInfo> Social = new();
		public List<JObject> Support = new();
		public List<NotificationRegisterModel> PushTokens = new();
		public GeoCoordinateModel Location;
		public string PendingPhone, PendingEmail;
		public PoolCard PendingCard;
		public Dictionary<string, string> Codes = new();
	}

	public sealed class Balance
	{
		public int CurrencyId;
		public double Amount, NotActivated;
		public List<DetailedBalanceLifeTimeByTimeViewModel> Expiring = new();
	}

	public sealed class PoolCard
	{
		public string Number, Password;
	}

	// An offer with its detail items (goods of a personal offer) and, when set, the logins it is meant for.
	public sealed class OfferEntry
	{
		public OfferModel Offer;
		public List<DetailItem> Details = new();
		public List<string> Users;
	}
}
