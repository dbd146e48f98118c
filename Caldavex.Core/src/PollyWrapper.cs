using System;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

using Caldavex.Core.Exceptions;

using MvvmCross.Exceptions;

using Polly;
using Polly.Retry;

namespace Caldavex.Core
{
    /// <summary>
    /// Помощник для выполнения <c>Polly</c> кода.
    /// </summary>
    public static class PollyWrapper
    {
        /// <summary>
        /// This counts retries after the first attempt, so the default allows up to 4 calls in
        /// total.
        /// </summary>
        public const int RetryCount = 3;

        /// <summary>
        /// Выполнить с политикой повторения выполнения кода.
        /// </summary>
        /// <param name="fetchFunc">Код для выполнения.</param>
        /// <param name="cancellationToken">Токен для отмены.</param>
        /// <param name="retryCount">Количество повторений.</param>
        public static Task Execute(
            Func<CancellationToken, Task> fetchFunc,
            CancellationToken cancellationToken = default,
            int retryCount = RetryCount)
        {
            return ExecuteAsync(fetchFunc, retryCount, cancellationToken);
        }

        /// <summary>
        /// Выполнить с политикой повторения выполнения кода.
        /// </summary>
        /// <param name="fetchFunc">Код для выполнения.</param>
        /// <param name="cancellationToken">Токен для отмены.</param>
        /// <param name="retryCount">Количество повторений.</param>
        public static Task<TResult> Execute<TResult>(
            Func<CancellationToken, Task<TResult>> fetchFunc,
            CancellationToken cancellationToken = default,
            int retryCount = RetryCount)
        {
            return ExecuteAsync(fetchFunc, retryCount, cancellationToken);
        }

        /// <summary>
        /// Выполнить с политикой повторения выполнения кода.
        /// </summary>
        /// <param name="fetchFunc">Код для выполнения.</param>
        /// <param name="fetchResult">Код для выполнения.</param>
        /// <param name="cancellationToken">Токен для отмены.</param>
        /// <param name="retryCount">Количество повторений.</param>
        public static async Task<TResult> Execute<TSource, TResult>(
            Func<CancellationToken, Task<TSource>> fetchFunc,
            Func<TSource, TResult> fetchResult,
            CancellationToken cancellationToken = default,
            int retryCount = RetryCount)
        {
            // fetchResult runs once on the final value, outside the retry policy, so an exception
            // from it is neither retried nor mapped.
            TSource result = await ExecuteAsync(fetchFunc, retryCount, cancellationToken);

            return fetchResult.Invoke(result);
        }

        /// <summary>
        /// Выполнить с политикой повторения выполнения кода (<see cref="WebException"/>).
        /// </summary>
        /// <param name="fetchFunc">Код для выполнения.</param>
        /// <param name="failureResult">Вызывается в случае отмены выполнения кода.</param>
        /// <param name="cancellationToken">Токен для отмены.</param>
        /// <param name="retryCount">Количество повторений.</param>
        public static async Task<TResult> Execute<TResult>(
            Func<CancellationToken, Task<TResult>> fetchFunc,
            Func<Exception, TResult> failureResult,
            CancellationToken cancellationToken = default,
            int retryCount = RetryCount)
        {
            try
            {
                // Every exception, including mapped ones, becomes failureResult(ex). With a null
                // failureResult, default(TResult) is returned instead.
                return await ExecuteAsync(fetchFunc, retryCount, cancellationToken);
            }
            catch (Exception ex)
            {
                return failureResult == null ? default : failureResult.Invoke(ex);
            }
        }

        private static async Task ExecuteAsync(
            Func<CancellationToken, Task> fetchFunc,
            int retryCount,
            CancellationToken cancellationToken)
        {
            try
            {
                await CreatePollyBuilder(retryCount).ExecuteAsync(fetchFunc, cancellationToken);
            }
            catch (Exception ex) when (!(ex is OperationCanceledException && cancellationToken.IsCancellationRequested))
            {
                // An exception left after all retries, or one the policy does not handle, is
                // rethrown after mapping by GetNormalExeption. The caller's own cancellation passes
                // through unmapped.
                throw GetNormalExeption(ex);
            }
        }

        private static async Task<TSource> ExecuteAsync<TSource>(
            Func<CancellationToken, Task<TSource>> fetchFunc,
            int retryCount,
            CancellationToken cancellationToken)
        {
            try
            {
                return await CreatePollyBuilder(retryCount).ExecuteAsync(fetchFunc, cancellationToken);
            }
            catch (Exception ex) when (!(ex is OperationCanceledException && cancellationToken.IsCancellationRequested))
            {
                // The same mapping rule applies as in the non-generic overload.
                throw GetNormalExeption(ex);
            }
        }

        private static AsyncRetryPolicy CreatePollyBuilder(int retryCount)
        {
            // Cancellation exceptions thrown by fetchFunc are retried like network errors. The
            // delay before retry n is 2^n seconds: with 3 retries that is 2, 4 and 8 s, so up to
            // 14 s of waiting before the last attempt.
            return Policy
                .Handle<WebException>()
                .Or<MvxException>()
                .Or<HttpRequestException>()
                .Or<NetworkConnectionException>()
                .Or<OperationCanceledException>()
                .Or<TaskCanceledException>()
                .WaitAndRetryAsync(retryCount, retryAttempt => TimeSpan.FromSeconds(Math.Pow(2, retryAttempt)), HandleExceptionAsync);
        }

        private static async Task HandleExceptionAsync(
            Exception exception,
            TimeSpan timeSpan,
            Context context)
        {
        }

        /// <summary>
        /// A wrapped WebException that IsNoInternetException recognises becomes
        /// NoInternetConnectionException. Any HttpRequestException or cancellation other than the
        /// caller's does too. Everything else passes through unchanged.
        /// </summary>
        private static Exception GetNormalExeption(Exception exception)
        {
            if (exception.InnerException is WebException webException && NoInternetConnectionException.IsNoInternetException(webException))
                return new NoInternetConnectionException(webException);

            if (exception is HttpRequestException || exception is OperationCanceledException || exception is TaskCanceledException)
                return new NoInternetConnectionException(exception);

            return exception;
        }
    }
}
