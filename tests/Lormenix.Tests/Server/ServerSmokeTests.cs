using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Caldavex.PublicApi.SDK;
using Xunit;

namespace Lormenix.Tests.BackEnd
{
	public class ServerSmokeTests
	{
		static string FreeUrl()
		{
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			var port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			return $"http://127.0.0.1:{port}";
		}

		[Fact]
		public async Task SeededUser_SignsIn_AndReadsBalances_WrongPasswordIsRefused()
		{
			var url = FreeUrl();
			using var server = StubServer.Server.Start(url);
			var client = new MobileClient(new ClientSettings(Guid.NewGuid(), PlatformType.Android)) { BaseUrl = url, AuthorizationServiceUrl = url };

			var denied = await Assert.ThrowsAsync<AuthentificationException>(() => client.Authorization("79990000001", "wrong"));
			await client.Authorization("79990000001", "Passw0rd1");
			var balances = await client.User_GetBalancesAsync();
			var detailed = await client.User_GetDetailedBalanceAsync();

			Assert.Equal(nameof(AuthenticationErrorCode.IncorrectLoginOrPassword), denied.ErrorCode);
			Assert.Single(balances.Data);
			Assert.Equal(1250, detailed.Data.Items[0].Amount);
		}
	}
}
