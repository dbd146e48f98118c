using System;
using System.Threading;

namespace Caldavex.Core.Services.Models
{
    // Per-call settings of an API method: the cancellation token and how failed results are treated. Short calls get a timeout; long-term calls keep the caller's token as it is.
    public class ApiMethodContext
    {
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(60);

        private ApiMethodContext(CancellationToken cancellationToken)
        {
            CancellationToken = cancellationToken;
        }

        public static Func<CancellationTokenSource> CancellationTokenSourceFunc { get; set; } = () => new CancellationTokenSource(Timeout);

        public static Func<CancellationToken> CancellationTokenFunc { get; set; } = () => CancellationTokenSourceFunc().Token;

        public static ApiMethodContext Default => new ApiMethodContext(CancellationTokenFunc());

        public CancellationToken CancellationToken { get; }

        // A result model with an error becomes an exception; when false the wrapper is returned.
        public bool ThrowResultModel { get; private set; } = true;

        // A fatal result is shown to the user at once and its exception is marked handled.
        public bool HandleFatalResult { get; private set; } = true;

        public static ApiMethodContext WithoutThrow() => new ApiMethodContext(CancellationTokenFunc()) { ThrowResultModel = false };

        public static ApiMethodContext WithCancellation(CancellationToken cancellationToken, bool longTerm = false)
        {
            if (longTerm || !cancellationToken.CanBeCanceled)
            {
                return new ApiMethodContext(longTerm ? cancellationToken : CancellationTokenFunc());
            }

            var source = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
            source.CancelAfter(Timeout);
            return new ApiMethodContext(source.Token);
        }

        public CancellationTokenRegistration? CancellationCallback(Action callback) =>
            CancellationToken.CanBeCanceled ? CancellationToken.Register(callback) : (CancellationTokenRegistration?)null;

        public static implicit operator ApiMethodContext(CancellationToken cancellationToken) => WithCancellation(cancellationToken);

        public static implicit operator CancellationToken(ApiMethodContext context) => context?.CancellationToken ?? CancellationToken.None;
    }
}
