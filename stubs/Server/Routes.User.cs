// Stand-in for the app's back end (not available here): sign-in extras, registration, the user's profile, codes, notifications and support chat.
using System.Globalization;
using System.Text.RegularExpressions;
using Caldavex.PublicApi.SDK;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StubServer
{
	public static partial class Server
	{
		static void Map(string route, Func<Call, object> handler) => Routes[route] = handler;

		static void UserRoutes()
		{
			Map("TwoFactorAuthentication/ResendConfirmationCode", c => { c.State.ResendTwoFactorCode(c.Body<TwoFactorAuthenticationDataModel>().Value); return null; });
			Map("Social/Get", c => c.State.SocialProviders.Where(p => p.IsActive != false).Select(p => Social(c, p)).ToList());
			Map("Social/GetSocialClientsByProvider", c => Social(c, c.State.SocialProviders.FirstOrDefault(p => p.ProviderType == c.E<OAuthProviderType>("provider")) ?? throw ApiError.Fail("Unknown provider")));
			// The provider's code stands for the account id there (no provider is asked).
			Map("UserSocial/LoginSocialV12", c =>
			{
				var provider = c.E<OAuthProviderType>("provider");
				var user = c.State.Users.FirstOrDefault(u => u.State != PersonState.Deregistered && u.Social.Any(s => s.Provider == provider && s.UserId == c.Q("code")));
				if (user == null)
				{
					user = c.State.NewUser(null, Guid.NewGuid().ToString());
					user.Social.Add(new OAuthIdentifierInfo { Provider = provider, UserId = c.Q("code"), CreationDate = DateTimeOffset.Now });
				}
				return c.State.Issue(user);
			});
			Map("UserSocial/SetSocial", c =>
			{
				var user = c.User;
				var provider = c.E<OAuthProviderType>("provider");
				if (c.State.Users.Any(u => u != user && u.Social.Any(s => s.Provider == provider && s.UserId == c.Q("code"))))
					throw ApiError.Fail("This account is already linked to another user");
				user.Social.RemoveAll(s => s.Provider == provider);
				user.Social.Add(new OAuthIdentifierInfo { Provider = provider, UserId = c.Q("code"), CreationDate = DateTimeOffset.Now });
				return null;
			});
			Map("UserSocial/RemoveSocial", c => { c.User.Social.RemoveAll(s => s.Provider == c.E<OAuthProviderType>("provider")); return null; });

			Map("Registration/RegisterAnonymous", c =>
			{
				var model = c.Body<AnonymousRegistrationModel>();
				if (string.IsNullOrEmpty(model.Password))
					throw ApiError.Invalid("password", "A password is required");
				if (model.UserIdentifier != null && c.State.Users.Any(u => u.Uid == model.UserIdentifier))
					throw ApiError.Fail("This user already exists");
				var user = c.State.NewUser(null, model.Password, model.UserIdentifier);
				return new AnonymousRegistrationResult { UserIdentifier = user.Uid, AuthResult = c.State.Issue(user) };
			});
			Map("Registration/PostBeginRegistration", c =>
			{
				var model = c.Body<RegistrationModel>();
				if (string.IsNullOrEmpty(model.Login) || c.State.Find(model.Login) != null)
					throw ApiError.Fail("This login is already registered");
				c.State.CheckPassword(model.Password);
				var user = c.State.NewUser(model.Login, model.Password);
				user.PasswordSet = true;
				return new RegistrationResult { AuthResult = c.State.Issue(user) };
			});
			Map("Registration/PostTryFinishRegistration", c =>
			{
				var user = c.User;
				if (user.State == PersonState.Registered || c.State.Actions(user).Any(a => a.IsDone != true))
					return new FinishRegistrationResultModel { RegistrationCompleted = user.State == PersonState.Registered };
				user.State = PersonState.Registered;
				var auth = c.State.Issue(user);
				return new FinishRegistrationResultModel { RegistrationCompleted = true, Access_token = auth.Access_token, Refresh_token = auth.Refresh_token, Expires_in = auth.Expires_in, Token_type = auth.Token_type };
			});
			Map("User/GetRegistrationActions", c => new UserActionsResult { Actions = c.State.Actions(c.User) });

			Map("User/GetUserInfo", c => Info(c.State, c.User));
			Map("User/GetLogins", c => Logins(c.User));
			Map("User/GetAttributes", c => Attributes(c.State, c.User));
			Map("User/GetDetailedBalance", c => DetailedBalance(c.State, c.User, c.D("date")));
			// AccountBalanceModel declares no members in the SDK: its items are written as the detailed balance items.
			Map("User/GetBalances", c => new JArray(DetailedBalance(c.State, c.User, null).Items.Select(i => JObject.FromObject(i, JsonSerializer.Create(Json)))));
			Map("UserStatus/GetStatusInfo", c => c.State.Statuses.Select(s =>
			{
				var status = State.Clone(s);
				status.CurrentValue = c.User.StatusValue;
				status.CurrentStatus = status.Statuses?.Where(x => x.Threshold <= status.CurrentValue).OrderBy(x => x.Threshold).LastOrDefault();
				return status;
			}).ToList());
			Map("User/GetUserAttributeValuesHistory", c =>
			{
				var name = c.Q("logicalName");
				var from = c.D("filter_createDateFrom");
				var to = c.D("filter_createDateTo");
				var items = (c.User.AttributeHistory.GetValueOrDefault(name ?? "") ?? new List<AttributeValueHistoryItem>())
					.Where(i => (from == null || i.ChangeDateTime == null || i.ChangeDateTime >= from) && (to == null || i.CreateDateTime <= to))
					.OrderBy(i => i.CreateDateTime).ToList();
				if (c.B("filter_sortDescendingByCreateDateTime") == true)
					items.Reverse();
				return new PersonAttributeValueHistoryModel { AttributeLogicalName = name, AttributeType = UserAttributeType.Common, TotalCount = items.Count, HasOverflowCount = false, AttributeValueHistoryItems = Page(items, c.I("filter_from"), c.I("filter_count")) };
			});
			Map("User/GetReferrer", c => new ReferrerInfoViewModel { ReferrerLink = c.User.Referrer });
			// A referral code is the card number or the phone number of another registered member.
			Map("User/AddReferrerInfo", c =>
			{
				var user = c.User;
				var model = c.Body<ReferrerInfo>();
				if (user.Referrer != null)
					throw ApiError.Fail("A referrer is already set");
				if (string.IsNullOrEmpty(model.Code) || !c.State.Users.Any(u => u != user && u.State == PersonState.Registered && (u.Phone == model.Code || u.Cards.Any(k => k.Number == model.Code))))
					throw ApiError.Invalid("code", "Unknown referral code");
				user.Referrer = model.Code;
				return null;
			});
			Map("User/GetQuestionnaireItems", c => Questionnaire(c.State, c.User, c.B("filter_onlyRequired") == true));
			Map("User/PostQuestionnaireAnswers", c => PostAnswers(c.State, c.User, c.Body<List<QuestionAnswerModel>>()));
			Map("User/GetSubscriptions", c =>
			{
				var ids = c.Qs("subscriptionExternalIds");
				return c.User.Subscriptions.Where(s => ids.Length == 0 || ids.Contains(s.ExternalId)).ToList();
			});
			Map("User/UpdateSubscriptions", c =>
			{
				var user = c.User;
				foreach (var change in c.Body<List<SubscriptionViewModel>>())
				{
					var subscription = user.Subscriptions.FirstOrDefault(s => s.ExternalId == change.ExternalId) ?? throw ApiError.Fail($"Unknown subscription {change.ExternalId}");
					foreach (var (current, wanted) in Channels(subscription).Zip(Channels(change)))
						if (current != null && current.ReadOnly != true && wanted?.Selected != null)
							current.Selected = wanted.Selected;
				}
				return null;
			});
			Map("User/ConfirmSubscriptions", c => SelectAll(c.User, true));
			Map("User/RejectSubscriptions", c => SelectAll(c.User, false));
			Map("User/PostAcceptTenderOffer", c => { c.User.TenderOfferAccepted = true; return null; });
			Map("User/SendDeregistrationConfirmCode", c =>
			{
				var user = c.User;
				if (user.State != PersonState.Registered || user.Phone == null)
					throw ApiError.Fail("Only a registered member can leave the programme");
				user.Codes["deregistration"] = c.State.SendCode(user.Phone);
				return new SendDeregistrationConfirmCodeResultModel { ConfirmCodeLength = c.State.CodeLength };
			});
			Map("User/ConfirmDeregistration", c =>
			{
				var user = c.User;
				c.State.CheckCode(user, "deregistration", c.Body<ConfirmDeregistrationModel>().ConfirmCode);
				user.State = PersonState.Deregistered;
				c.State.Revoke(user);
				return null;
			});

			Map("UserEmail/GetEmail", c => EmailInfo(c.State, c.User));
			Map("UserEmail/PostEmail", c =>
			{
				var user = c.User;
				var email = c.Body<NewEmailInfo>().Email;
				if (email == null || !Regex.IsMatch(email, @"^[^@\s]+@[^@\s]+\.[^@\s]+$"))
					throw ApiError.Invalid("email", "The e-mail address is not valid");
				if (c.State.Users.Any(u => u != user && u.Email == email && u.State != PersonState.Deregistered))
					throw ApiError.Fail("This e-mail address is already in use");
				user.PendingEmail = email;
				EmailCode(c.State, user);
				return new ConfirmCodeResultModel { CodeLength = c.State.CodeLength };
			});
			Map("UserEmail/SendEmailConfirmCode", c => { EmailCode(c.State, Pending(c.User, c.User.PendingEmail)); return null; });
			Map("UserEmail/PostEmailConfirmCode", c =>
			{
				var user = Pending(c.User, c.User.PendingEmail);
				c.State.CheckCode(user, "email", c.Body<PostConfirmCodeModel>().ConfirmCode);
				(user.Email, user.PendingEmail) = (user.PendingEmail, null);
				return null;
			});
			Map("UserEmail/ChangeEmailCancel", c => { c.User.PendingEmail = null; c.User.Codes.Remove("email"); return null; });

			Map("UserPhone/GetPhone", c => new UserPhoneNumberInfo { CurrentPhoneNumber = c.User.Phone, NewPhoneNumber = c.User.PendingPhone == null ? null : new NewPhoneNumberInfo { PhoneNumber = c.User.PendingPhone }, ConfirmCodeLength = c.State.CodeLength });
			Map("UserPhone/PostPhone", c =>
			{
				var user = c.User;
				var phone = c.Body<NewPhoneNumberInfo>().PhoneNumber;
				c.State.CheckPhone(user, phone);
				user.PendingPhone = phone;
				user.Codes["phone"] = c.State.SendCode(phone);
				return new ConfirmCodeResultModel { CodeLength = c.State.CodeLength };
			});
			Map("UserPhone/SendPhoneConfirmCode", c => { var user = Pending(c.User, c.User.PendingPhone); user.Codes["phone"] = c.State.SendCode(user.PendingPhone); return null; });
			// A password sent with the code becomes the user's password (the code-as-password sign-up).
			Map("UserPhone/PostPhoneConfirmCode", c =>
			{
				var user = Pending(c.User, c.User.PendingPhone);
				var model = c.Body<PostConfirmCodeModel>();
				c.State.CheckCode(user, "phone", model.ConfirmCode);
				(user.Phone, user.PendingPhone) = (user.PendingPhone, null);
				if (!string.IsNullOrEmpty(model.Password))
					(user.Password, user.PasswordSet) = (model.Password, true);
				return c.State.Issue(user);
			});
			Map("UserPhone/ChangePhoneCancel", c => { c.User.PendingPhone = null; c.User.Codes.Remove("phone"); return null; });

			Map("PasswordRequirements/GetAllActiveRules", c => c.State.PasswordRules);
			Map("Password/Set", c =>
			{
				var user = c.User;
				var password = c.Body<SetPasswordModel>().Password;
				c.State.CheckPassword(password);
				(user.Password, user.PasswordSet) = (password, true);
				return c.State.Issue(user);
			});
			Map("Password/Change", c =>
			{
				var user = c.User;
				var model = c.Body<ChangePasswordModel>();
				if (model.OldPassword != user.Password)
					throw ApiError.Invalid("oldPassword", "The current password is incorrect");
				c.State.CheckPassword(model.NewPassword, "newPassword");
				user.Password = model.NewPassword;
				c.State.Revoke(user);
				return c.State.Issue(user);
			});
			Map("Password/ResetStart", c =>
			{
				var identity = c.Body<ResetPasswordStartModel>().NotifierIdentity;
				var user = c.State.Find(identity);
				if (user?.State != PersonState.Registered)
					throw ApiError.Fail("No member with this phone number or e-mail");
				var email = identity == user.Email;
				user.Codes["reset"] = c.State.SendCode(email ? user.Email : user.Phone, email);
				return new ConfirmCodeResultModel { CodeLength = c.State.CodeLength };
			});
			Map("Password/ResetConfirm", c =>
			{
				var model = c.Body<ResetPasswordConfirmModel>();
				var user = c.State.Find(model.NotifierIdentity) ?? throw ApiError.Fail("No member with this phone number or e-mail");
				c.State.CheckPassword(model.NewPassword, "newPassword");
				c.State.CheckCode(user, "reset", model.ConfirmCode);
				user.Password = model.NewPassword;
				c.State.Revoke(user);
				return c.State.Issue(user);
			});

			Map("Notification/GetCount", c => new NotificationsCountViewModel { UnReadCount = c.User.Notifications.Count(n => n.IsReaded != true) });
			Map("Notification/GetNotifications", c => Page(c.User.Notifications.OrderByDescending(n => n.CreationDate), c.I("from"), c.I("count")));
			Map("Notification/Read", c => { var n = Notification(c, "notificationId"); n.IsReaded = true; return n; });
			Map("Notification/Delete", c => { c.User.Notifications.Remove(Notification(c, "notificationId")); return null; });
			Map("PushNotification/Register", c =>
			{
				var user = c.User;
				var model = c.Body<NotificationRegisterModel>();
				user.PushTokens.RemoveAll(t => t.Token == model.Token);
				user.PushTokens.Add(model);
				return null;
			});
			Map("PushNotification/SetState", c =>
			{
				var state = c.Body<PushNotificationStateModel>().State;
				if (state is PushNotificationState.Read or PushNotificationState.Opened)
					Notification(c, "messageId").IsReaded = true;
				return null;
			});

			// Support chat: the contract models of Caldavex.Support.Contract.Models (in Caldavex.Core), "Data" list of OwnedSupportMessage.
			Map("Support/GetMessages", c =>
			{
				var from = c.D("filter_fromDate") ?? c.D("fromDate");
				var to = c.D("filter_toDate") ?? c.D("toDate");
				var text = c.Q("filter_containsText") ?? c.Q("containsText");
				return SupportAnswer(c.User.Support.Where(m =>
				{
					var message = (JObject)m["Message"];
					var time = message.Value<DateTimeOffset>("DateTime");
					return (from == null || time >= from) && (to == null || time <= to)
						&& (string.IsNullOrEmpty(text) || (message.Value<string>("Message") ?? message.Value<string>("FileName") ?? "").Contains(text, StringComparison.OrdinalIgnoreCase));
				}));
			});
			Map("Support/AddMessage", c =>
			{
				var user = c.User;
				var body = c.Json as JObject ?? throw ApiError.Invalid("body", "A message is required");
				var added = new List<JObject>();
				if (body["Attachments"] is JArray attachments && attachments.Count > 0)
				{
					var sizes = attachments.Select(item => Convert.FromBase64String(item.Value<string>("Content") ?? "").Length).ToList();
					if (sizes.Any(size => size > c.State.MaxAttachmentBytes))
						throw ApiError.Invalid("Attachments", $"A file may be at most {c.State.MaxAttachmentBytes} bytes");
					for (var i = 0; i < attachments.Count; i++)
						added.Add(SupportMessage(user, true, "SupportMessageAttachment", new JObject { ["FileName"] = attachments[i]["FileName"], ["FileLenght"] = sizes[i].ToString(CultureInfo.InvariantCulture) }));
				}
				else if (!string.IsNullOrWhiteSpace(body.Value<string>("Message")))
					added.Add(SupportMessage(user, true, "SupportMessageComment", new JObject { ["Message"] = body["Message"] }));
				else
					throw ApiError.Invalid("Message", "The message is empty");
				return SupportAnswer(added);
			});
		}

		// A message of the member's support chat, from the member or from the support desk.
		internal static JObject SupportMessage(User user, bool fromUser, string type, JObject fields)
		{
			fields.AddFirst(new JProperty("$type", $"Caldavex.Support.Contract.Models.{type}, Caldavex.Core"));
			fields["Id"] = Guid.NewGuid().ToString();
			fields["DateTime"] = DateTimeOffset.Now;
			fields["UserLogin"] = fromUser ? user.Phone ?? user.Login : "support";
			fields["Closed"] = false;
			var owned = new JObject { ["IsUserMessage"] = fromUser, ["Message"] = fields };
			user.Support.Add(owned);
			return owned;
		}

		// A provider with its relative addresses (this server's) made absolute.
		static OAuthSettingsViewModel Social(Call c, OAuthSettingsViewModel provider)
		{
			string Absolute(string uri) => uri?.StartsWith('/') == true ? c.BaseUrl + uri : uri;
			var copy = State.Clone(provider);
			(copy.SocialLoginUri, copy.SocialSetUri, copy.RedirectUri) = (Absolute(copy.SocialLoginUri), Absolute(copy.SocialSetUri), Absolute(copy.RedirectUri));
			if (copy.AuthorizeUri != null)
				copy.AuthorizeUri.Target = Absolute(copy.AuthorizeUri.Target);
			return copy;
		}

		static Raw SupportAnswer(IEnumerable<JObject> messages) => new Raw(new JObject { ["result"] = JObject.FromObject(Ok()), ["Data"] = new JArray(messages) });

		// The letter to the new address: its code and a link that confirms it as well (see /ConfirmEmail).
		static void EmailCode(State s, User u)
		{
			u.Codes["email"] = s.SendCode(u.PendingEmail, true);
			Console.WriteLine($"  link: /ConfirmEmail?email={Uri.EscapeDataString(u.PendingEmail)}&code={u.Codes["email"]}");
		}

		static User Pending(User user, string value) => value == null ? throw ApiError.Fail("No change is in progress") : user;

		static NotificationViewModel Notification(Call c, string name) =>
			c.User.Notifications.FirstOrDefault(n => n.Id == c.L(name)) ?? throw ApiError.Fail("Notification not found");

		static SubscriptionNotificationStateModel[] Channels(SubscriptionViewModel s) =>
			new[] { s.SmsNotification, s.EmailNotification, s.PushNotification, s.ViberNotification, s.SocialNetworksNotification, s.ChatBotNotification };

		static object SelectAll(User user, bool selected)
		{
			foreach (var channel in user.Subscriptions.SelectMany(Channels).Where(x => x != null && x.ReadOnly != true))
				channel.Selected = selected;
			return null;
		}

		static List<T> Page<T>(IEnumerable<T> items, int? from, int? count) => items.Skip(from ?? 0).Take(count ?? int.MaxValue).ToList();

		static UserInfoResult Info(State s, User u)
		{
			var main = u.Cards.FirstOrDefault(k => k.Block != true) ?? u.Cards.FirstOrDefault();
			var balance = u.Balances.FirstOrDefault();
			MoneyViewModel Money(double amount) => balance == null ? null : new MoneyViewModel { Amount = amount, CurrencyInfo = s.Currency(balance.CurrencyId) };
			return new UserInfoResult
			{
				Id = u.Id, PersonUid = u.Uid, FirstName = u.FirstName, LastName = u.LastName, PatronymicName = u.PatronymicName, BirthDay = u.BirthDay,
				State = u.State, PhoneNumber = u.Phone, Email = u.Email, EmailDetailedInfo = EmailInfo(s, u),
				CardShortInfo = main == null ? null : new CardShortInfo { Id = main.Id, Number = main.Number, IsBlocked = main.Block, Balance = balance?.Amount.ToString(CultureInfo.InvariantCulture) },
				BalanceShortInfo = balance == null ? null : new BalanceShortInfo
				{
					Balance = Money(balance.Amount), NotActivated = Money(balance.NotActivated),
					Accumulated = Money(u.Cards.Sum(k => k.Accumulated?.Amount ?? 0)), Paid = Money(u.Cards.Sum(k => k.Paid?.Amount ?? 0))
				},
				Cards = u.Cards.Select(k => new CardCompactInfoModel { Id = k.Id, Number = k.Number, BarCode = k.BarCode, Block = k.Block, State = CardState.Activated }).ToList(),
				Attributes = Attributes(s, u).ToDictionary(a => a.Info.LogicalName, a => a.Value)
			};
		}

		static UserEmailInfo EmailInfo(State s, User u) =>
			new UserEmailInfo { CurrentEmail = u.Email, NewEmail = u.PendingEmail == null ? null : new NewEmailInfo { Email = u.PendingEmail }, ConfirmCodeLength = s.CodeLength };

		static UserIdentifiersInfoResult Logins(User u)
		{
			var ids = new List<UserIdentifierInfo>();
			void Add(IdentifierType type, string value)
			{
				if (value != null)
					ids.Add(new UserIdentifierInfo { IdentifierType = type.ToString(), Value = value });
			}

			Add(IdentifierType.Phone, u.Phone);
			Add(IdentifierType.Email, u.Email);
			Add(IdentifierType.Anonymous, u.State == PersonState.Anonymous ? u.Login : null);
			u.Cards.ForEach(k => Add(IdentifierType.CardNumber, k.Number));
			return new UserIdentifiersInfoResult { Identifiers = ids, SocialIdentifiers = u.Social };
		}

		// Points expiring within a week by date, later ones summed by period (as negative amounts).
		static DetailedBalanceInfoViewModel DetailedBalance(State s, User u, DateTimeOffset? date)
		{
			var now = date ?? DateTimeOffset.Now;
			Period? Of(DateTimeOffset? when) => when < now.AddDays(7) ? null : when < now.AddMonths(1) ? Period.FromWeekToMonth : when < now.AddYears(1) ? Period.FromMonthToYear : Period.FromYear;
			return new DetailedBalanceInfoViewModel
			{
				Items = u.Balances.Select(b => new DetailedBalanceItemViewModel
				{
					Currency = s.Currency(b.CurrencyId), Amount = b.Amount, NotActivatedAmount = b.NotActivated,
					AccountIsBlocked = u.Cards.Count > 0 && u.Cards.All(k => k.Block == true),
					LifeTimesByTime = b.Expiring.Where(e => e.Date >= now && Of(e.Date) == null).OrderBy(e => e.Date).ToList(),
					LifeTimesByPeriod = b.Expiring.Where(e => e.Date >= now && Of(e.Date) != null).GroupBy(e => Of(e.Date))
						.Select(g => new DetailedBalanceLifeTimeByPeriodViewModel { Period = g.Key, ActivationAmount = 0, ExpirationAmount = -g.Sum(e => e.Amount ?? 0) }).OrderBy(p => p.Period).ToList()
				}).ToList()
			};
		}

		// Answered questions that carry a logical name, as attribute values of their type.
		static List<AttributePartnerValueModel> Attributes(State s, User u) => State.Questions(s.Questionnaire)
			.Where(q => q.Value<string>("logicalName") != null && u.Answers.ContainsKey(q.Value<int>("id")))
			.Select(q => new AttributePartnerValueModel
			{
				Info = new AttributePartnerInfoModel { AttributeId = q.Value<int>("id"), Name = q.Value<string>("name"), LogicalName = q.Value<string>("logicalName") },
				Value = AttributeValue(q, u.Answers[q.Value<int>("id")])
			}).ToList();

		static AttributeValueModel AttributeValue(JObject q, QuestionAnswerModel a) => Enum.Parse<QuestionModelType>(q.Value<string>("questionType")) switch
		{
			QuestionModelType.Boolean => new BoolValueModel { BoolValue = bool.Parse(a.Value) },
			QuestionModelType.Date => new DateValueModel { DateValue = DateTimeOffset.Parse(a.Value, CultureInfo.InvariantCulture) },
			QuestionModelType.Int or QuestionModelType.Double or QuestionModelType.Numeric => new DoubleValueModel { DoubleValue = double.Parse(a.Value, CultureInfo.InvariantCulture) },
			QuestionModelType.Select or QuestionModelType.Checkbox or QuestionModelType.Dictionary => new FixedAnswersModel
			{
				Answers = q["fixedAnswers"].Where(f => a.FixedAnswerIds.Contains(f.Value<int>("id"))).Select(f => f.Value<string>("name")).ToList()
			},
			_ => new StringValueModel { StringValue = a.Value }
		};

		// The questionnaire of the seed with the user's answers filled in.
		static JArray Questionnaire(State s, User u, bool onlyRequired)
		{
			var items = (JArray)s.Questionnaire.DeepClone();
			foreach (var q in State.Questions(items).ToList())
			{
				if (onlyRequired && q.Value<bool?>("isRequired") != true)
					q.Remove();
				else
				{
					var answer = u.Answers.GetValueOrDefault(q.Value<int>("id")) ?? new QuestionAnswerModel { QuestionId = q.Value<int>("id") };
					q["answer"] = JObject.FromObject(answer, JsonSerializer.Create(Json));
					foreach (var f in q["fixedAnswers"] ?? new JArray())
						f["isSelected"] = answer.FixedAnswerIds?.Contains(f.Value<int>("id")) == true;
				}
			}
			foreach (var group in items.Where(i => i["questions"] is JArray { Count: 0 }).ToList())
				group.Remove();
			return items;
		}

		// Answers are checked by question type; with any error nothing is saved and the errors come back by question id.
		static QuestionsErrorsModel PostAnswers(State s, User u, List<QuestionAnswerModel> answers)
		{
			var questions = State.Questions(s.Questionnaire).ToDictionary(q => q.Value<int>("id"));
			var errors = new List<QuestionErrorModel>();
			var accepted = new List<(int Id, QuestionAnswerModel Answer)>();
			foreach (var answer in answers)
			{
				string error;
				if (answer.QuestionId == null || !questions.TryGetValue(answer.QuestionId.Value, out var q))
					error = "Unknown question";
				else if (q.Value<bool?>("isReadOnly") == true)
					error = "This answer cannot be changed";
				else if (NoAnswer(q, answer))
					error = q.Value<bool?>("isRequired") == true ? "An answer is required" : null;
				else
					error = AnswerError(q, answer);
				if (error != null)
					errors.Add(new QuestionErrorModel { IdQuestion = answer.QuestionId?.ToString(), Errors = new List<string> { error } });
				else
					accepted.Add((answer.QuestionId.Value, answer));
			}

			if (errors.Count > 0)
				return new QuestionsErrorsModel { Errors = errors };
			foreach (var (id, answer) in accepted)
				if (NoAnswer(questions[id], answer))
					u.Answers.Remove(id);
				else
					u.Answers[id] = answer;
			// The person's own fields follow the answers of the same name.
			string Named(string name) => questions.Values.Where(q => q.Value<string>("logicalName") == name).Select(q => u.Answers.GetValueOrDefault(q.Value<int>("id"))?.Value).FirstOrDefault();
			(u.FirstName, u.LastName) = (Named("FirstName"), Named("LastName"));
			u.BirthDay = DateTimeOffset.TryParse(Named("BirthDay"), CultureInfo.InvariantCulture, DateTimeStyles.None, out var birthDay) ? birthDay : null;
			return new QuestionsErrorsModel { Errors = errors };
		}

		// A question with fixed answers is answered by their ids alone (the app sends "0" as the value of an unanswered one).
		static bool NoAnswer(JObject q, QuestionAnswerModel a) => !(a.FixedAnswerIds?.Count > 0) && (string.IsNullOrWhiteSpace(a.Value) || q["fixedAnswers"] != null);

		static string AnswerError(JObject q, QuestionAnswerModel a)
		{
			var invariant = CultureInfo.InvariantCulture;
			switch (Enum.Parse<QuestionModelType>(q.Value<string>("questionType")))
			{
				case QuestionModelType.Int:
					return int.TryParse(a.Value, NumberStyles.Integer, invariant, out _) ? null : "Enter a whole number";
				case QuestionModelType.Double:
				case QuestionModelType.Numeric:
					return double.TryParse(a.Value, NumberStyles.Float, invariant, out _) ? null : "Enter a number";
				case QuestionModelType.Boolean:
					return bool.TryParse(a.Value, out _) ? null : "Answer yes or no";
				case QuestionModelType.Date:
					return !DateTimeOffset.TryParse(a.Value, invariant, DateTimeStyles.None, out var date) ? "Enter a date"
						: date > DateTimeOffset.Now ? "The date cannot be in the future" : null;
				case QuestionModelType.Select:
				case QuestionModelType.Checkbox:
				case QuestionModelType.Dictionary:
					var ids = q["fixedAnswers"]?.Select(f => f.Value<int>("id")).ToList() ?? new List<int>();
					return a.FixedAnswerIds?.Count > 0 && a.FixedAnswerIds.All(ids.Contains) && (q.Value<bool?>("isMultiSelect") == true || a.FixedAnswerIds.Count == 1)
						? null : "Choose one of the answers";
				default:
					return null;
			}
		}
	}
}
