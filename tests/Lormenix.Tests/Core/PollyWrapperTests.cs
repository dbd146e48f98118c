using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Caldavex.Core;
using Caldavex.Core.Exceptions;
using Xunit;

namespace Lormenix.Tests.Core
{
    [Collection(CoreMvx.Name)]
    public class PollyWrapperTests
    {
        [Fact]
        public async Task TheCallersCancel_StaysACancel_WhileALostConnectionIsNoInternet()
        {
            CoreMvx.Reset();
            using var cancel = new CancellationTokenSource();
            await Assert.ThrowsAnyAsync<OperationCanceledException>(() => PollyWrapper.Execute(ct =>
            {
                cancel.Cancel();
                ct.ThrowIfCancellationRequested();
                return Task.FromResult(1);
            }, cancel.Token));

            await Assert.ThrowsAsync<NoInternetConnectionException>(() =>
                PollyWrapper.Execute<int>(ct => throw new HttpRequestException("refused"), CancellationToken.None, 0));
        }
    }
}
