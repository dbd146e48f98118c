using System;
using System.Threading;
using System.Threading.Tasks;
using Caldavex.Core.Exceptions;
using Caldavex.Core.Services.Decorators;
using Caldavex.Core.Services.Filters;
using Caldavex.Core.Services.Models;
using Caldavex.PublicApi.SDK;
using Xunit;

namespace Lormenix.Tests.Core
{
    [Collection(CoreMvx.Name)]
    public class ServiceDecoratorTests
    {
        [Fact]
        public void ApiMethodContext_ConvertsToAndFromCancellationTokens()
        {
            using var source = new CancellationTokenSource();
            ApiMethodContext context = source.Token;
            CancellationToken none = (ApiMethodContext)null;

            source.Cancel();

            Assert.True(((CancellationToken)context).IsCancellationRequested);
            Assert.False(none.CanBeCanceled);
            Assert.Equal(source.Token, (CancellationToken)ApiMethodContext.WithCancellation(source.Token, longTerm: true));
            Assert.True(ApiMethodContext.Default.ThrowResultModel);
            Assert.False(ApiMethodContext.WithoutThrow().ThrowResultModel);
        }

        [Theory]
        [InlineData(ResultState.Fail, typeof(ApiBusinessResponseException), false)]
        [InlineData(ResultState.Error, typeof(ApiFatalResponseException), true)]
        public async Task FailedResult_ThrowsByItsState(ResultState state, Type exceptionType, bool handled)
        {
            CoreMvx.Reset();
            var decorator = Decorator();

            var exception = await Assert.ThrowsAsync(exceptionType, () => decorator.SendApiMethod(new ServiceContext(GetType()),
                () => Task.FromResult(Result(state, "Card is blocked")), ApiMethodContext.Default));
            var wrapper = await decorator.SendApiMethod(new ServiceContext(GetType()),
                () => Task.FromResult(Result(state, "Card is blocked")), ApiMethodContext.WithoutThrow());

            Assert.Equal("Card is blocked", exception.Message);
            Assert.Equal(handled, ((ApiBusinessResponseException)exception).Handled);
            Assert.True(wrapper.HasErrors);
            Assert.Equal("Card is blocked", wrapper.MessageError);
        }

        [Fact]
        public async Task FailingCall_IsRepeatedUpToMaxRetryCountThenRethrown()
        {
            CoreMvx.Reset();
            var calls = 0;

            await Assert.ThrowsAsync<TimeoutException>(() => Decorator().SendApiMethod(new ServiceContext(GetType()) { MaxRetryCount = 2 },
                () => { calls++; throw new TimeoutException(); }, ApiMethodContext.Default));

            Assert.Equal(3, calls);
        }

        [Fact]
        public async Task IncludedTwoFactorFilter_TurnsTheWrappedDemandIntoItsOwnError()
        {
            CoreMvx.Reset();
            var context = new ServiceContext(GetType()) { IncludeFilters = new[] { typeof(TwoFactorAuthenticationServiceFilter) } };

            var error = await Assert.ThrowsAsync<Authentification2FAException>(() => Decorator().SendApiMethod(context,
                () => Task.FromException<ResultModel>(new Exception("login", new Authentification2FAException("2fa-token"))), ApiMethodContext.Default));

            Assert.Equal("2fa-token", error.Token2FA);
        }

        private static ServiceDecorator Decorator()
        {
            var decorator = new ServiceDecorator();
            decorator.AddFilter(() => new ApiMethodServiceFilter());
            return decorator;
        }

        private static ResultModel Result(ResultState state, string message) => new ResultModel { Result = new Result { State = state, Message = message } };
    }
}
