// Stand-in for the app's back end (not available here): host, token endpoint, files and the /v1.2/{Area}/{Action} route table.
using Caldavex.PublicApi.SDK;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace StubServer
{
	public static partial class Server
	{
		// The SDK client's own settings: "$type" on derived models, names through its Binder.
		internal static readonly JsonSerializerSettings Json = new JsonSerializerSettings
		{
			TypeNameHandling = TypeNameHandling.Auto,
			SerializationBinder = (ISerializationBinder)Activator.CreateInstance(typeof(Client).Assembly.GetType("Caldavex.PublicApi.SDK.Binder"))
		};

		// "Area/Action" -> handler; the answer type comes from the SDK method Area_ActionAsync.
		static readonly Dictionary<string, Func<Call, object>> Routes = new Dictionary<string, Func<Call, object>>(StringComparer.OrdinalIgnoreCase);
		static readonly Dictionary<string, Type> Answers = typeof(Client).GetMethods()
			.Where(m => m.Name.Contains('_') && m.Name.EndsWith("Async") && m.ReturnType.IsGenericType)
			.GroupBy(m => m.Name[..^5].Replace('_', '/'), StringComparer.OrdinalIgnoreCase)
			.ToDictionary(g => g.Key, g => g.First().ReturnType.GetGenericArguments()[0], StringComparer.OrdinalIgnoreCase);

		static Server()
		{
			UserRoutes();
			CardRoutes();
			CatalogRoutes();
		}

		public static void Main(string[] args)
		{
			var app = Build(args);
			app.Start();
			Console.WriteLine($"Stand-in back end listening on {string.Join(", ", app.Urls)}");
			app.WaitForShutdown();
		}

		public static WebApplication Start(string url)
		{
			var app = Build(new[] { "--urls", url });
			app.Start();
			return app;
		}

		static WebApplication Build(string[] args)
		{
			// No watching of its settings files: many servers at once run out of the system's file watchers.
			var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args.Append("--hostBuilder:reloadConfigOnChange=false").ToArray(), ContentRootPath = AppContext.BaseDirectory });
			builder.Logging.SetMinimumLevel(LogLevel.Warning);
			if (string.IsNullOrEmpty(builder.Configuration["urls"]))
				builder.WebHost.UseUrls("http://127.0.0.1:5080");
			var state = State.Load(Path.Combine(AppContext.BaseDirectory, "seed.json"));
			builder.Services.AddSingleton(state);
			var app = builder.Build();

			app.MapPost("/Token", http => Token(http, state));
			app.MapMethods("/v1.2/{area}/{action}", new[] { "GET", "POST" }, (HttpContext http, string area, string action) => Dispatch(http, state, area + "/" + action));
			app.MapGet("/v1.2/User/Attributes/Common/Values/{logicalName}", (HttpContext http, string logicalName) =>
				Dispatch(http, state, "User/Attributes/Common/Values", call => call.User.AttributeValues.TryGetValue(logicalName, out var value) ? value : null));
			// Stand-in for a social provider's sign-in page: the phone's user is signed in there, so it sends their account id
			// of that provider back as the code at once (the same person each time).
			app.MapGet("/social/authorize", (string provider, string redirect_uri) => Results.Redirect(redirect_uri + (redirect_uri.Contains('?') ? "&" : "?") + "code=" + provider + "-1"));
			// Stand-in for the captcha service's page (no real challenge): its one link ends at recaptcha://token=<token>,
			// a token that a sign-in then takes once.
			app.MapGet("/v1.2/recaptcha/{**method}", () =>
			{
				var token = Guid.NewGuid().ToString("N");
				lock (state)
					state.Captchas.Add(token);
				return Results.Content($"<html><body><script>function execute() {{}}</script><a href=\"recaptcha://token={token}\">I am not a robot</a></body></html>", "text/html");
			});
			// The link of the e-mail-change letter (printed with its code): opening it confirms the new address as the code does.
			app.MapGet("/ConfirmEmail", (string email, string code) =>
			{
				lock (state)
				{
					var user = state.Users.FirstOrDefault(u => u.PendingEmail == email && u.Codes.GetValueOrDefault("email") == code);
					if (user == null)
						return Results.BadRequest("The link has expired");
					(user.Email, user.PendingEmail) = (email, null);
					user.Codes.Remove("email");
					return Results.Text("Your e-mail address is confirmed");
				}
			});
			// The support desk's side of the chat: its answer to a member.
			app.MapPost("/desk/support/{login}", async (HttpContext http, string login) =>
			{
				state.AnswerSupport(login, await new StreamReader(http.Request.Body).ReadToEndAsync());
				return Results.NoContent();
			});
			app.MapGet("/api/Files/{id}", (string id) =>
			{
				var file = Directory.EnumerateFiles(Path.Combine(AppContext.BaseDirectory, "Files"))
					.FirstOrDefault(f => string.Equals(Path.GetFileNameWithoutExtension(f), id, StringComparison.OrdinalIgnoreCase));
				return file == null ? Results.NotFound() : Results.File(file, Path.GetExtension(file).ToLowerInvariant() switch
				{
					".pdf" => "application/pdf",
					".png" => "image/png",
					".jpg" => "image/jpeg",
					".html" => "text/html",
					".txt" => "text/plain",
					_ => "application/octet-stream"
				});
			});
			return app;
		}

		static async Task Dispatch(HttpContext http, State state, string route, Func<Call, object> handler = null)
		{
			if (handler == null && !Routes.TryGetValue(route, out handler))
			{
				http.Response.StatusCode = 404;
				return;
			}

			var call = new Call(http, state, await new StreamReader(http.Request.Body).ReadToEndAsync());
			int status = 200;
			object answer;
			try
			{
				lock (state)
					answer = handler(call);
				if (answer is not Raw)
					answer = Wrap(Answers.GetValueOrDefault(route), answer);
			}
			catch (ApiError error)
			{
				status = error.Status;
				answer = error.Body;
			}

			await Write(http, status, answer is Raw raw ? raw.Token : answer);
		}

		// The SDK's ResultModelOfX with result.state Success and the handler's value as its data (raw JSON kept as it is).
		static object Wrap(Type type, object data)
		{
			if (data is JToken token || type == null || type == typeof(ResultModel))
				return new JObject { ["result"] = JObject.FromObject(Ok()), ["data"] = data == null ? null : data as JToken ?? JToken.FromObject(data, JsonSerializer.Create(Json)) };
			var model = (ResultModel)Activator.CreateInstance(type);
			model.Result = Ok();
			type.GetProperty("Data")?.SetValue(model, data);
			return model;
		}

		static Result Ok() => new Result { State = ResultState.Success };

		static Task Write(HttpContext http, int status, object body)
		{
			http.Response.StatusCode = status;
			if (body is string text)
				return http.Response.WriteAsync(text);
			http.Response.ContentType = "application/json";
			return http.Response.WriteAsync(JsonConvert.SerializeObject(body, Json));
		}

		// {AuthorizationServiceUrl}/Token: password (with the two-factor step) and refresh_token grants.
		static async Task Token(HttpContext http, State state)
		{
			var form = await http.Request.ReadFormAsync();
			int status = 200;
			object answer;
			lock (state)
			{
				try
				{
					answer = form["grant_type"] == "refresh_token"
						? state.Refresh(form["refresh_token"]) ?? throw new ApiError(400, new { error = "invalid_grant", error_description = "Unknown or expired refresh token" })
						: state.SignIn(form["username"], form["password"], http.Request.Headers["X-Caldavex-2FA"].FirstOrDefault(), http.Request.Headers["x-captcha-response"].FirstOrDefault(), http.Response.Headers);
				}
				catch (ApiError error)
				{
					status = error.Status;
					answer = error.Body;
				}
			}

			await Write(http, status, answer);
		}
	}

	// A handler's answer written as it is, not wrapped in a result model.
	sealed record Raw(JToken Token);

	sealed class ApiError : Exception
	{
		public ApiError(int status, object body) : base(body as string)
		{
			Status = status;
			Body = body;
		}

		public int Status { get; }
		public object Body { get; }

		public static ApiError Fail(string message) =>
			new ApiError(400, new ResultModel { Result = new Result { State = ResultState.Fail, Message = message } });

		public static ApiError Invalid(string field, params string[] messages) =>
			new ApiError(400, new ResultModel { Result = new Result { State = ResultState.ValidationError, Message = string.Join(" ", messages), ValidationErrors = new List<ValidationError> { new ValidationError { Field = field, ErrorMessages = messages.ToList() } } } });
	}

	sealed class Call
	{
		readonly HttpContext http;
		readonly string body;

		public Call(HttpContext http, State state, string body)
		{
			this.http = http;
			this.body = body;
			State = state;
		}

		public State State { get; }

		// The user of the bearer token; an unknown or expired one answers 401.
		public User User => OptionalUser ?? throw new ApiError(401, "Unknown or expired access token");

		public User OptionalUser => State.ByToken(http.Request.Headers.Authorization.FirstOrDefault()?.Split(' ').Last());

		public string Q(string name) => http.Request.Query[name].FirstOrDefault();
		public string[] Qs(string name) => http.Request.Query[name].ToArray();
		public int? I(string name) => int.TryParse(Q(name), out var value) ? value : null;
		public long L(string name) => long.TryParse(Q(name), out var value) ? value : throw ApiError.Invalid(name, $"{name} is required");
		public bool? B(string name) => bool.TryParse(Q(name), out var value) ? value : null;
		public DateTimeOffset? D(string name) => DateTimeOffset.TryParse(Q(name), System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.RoundtripKind, out var value) ? value : null;
		public T? E<T>(string name) where T : struct, Enum => Enum.TryParse<T>(Q(name), true, out var value) ? value : null;

		public T Body<T>() => JsonConvert.DeserializeObject<T>(body, Server.Json) ?? throw ApiError.Invalid("body", "The request body is missing");

		public JToken Json => string.IsNullOrWhiteSpace(body) ? throw ApiError.Invalid("body", "The request body is missing") : JToken.Parse(body);

		public string BaseUrl => $"{http.Request.Scheme}://{http.Request.Host}";
	}
}
