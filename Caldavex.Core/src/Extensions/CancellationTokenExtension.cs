/*
 * Blocks for up to timeout and returns true if the token is cancelled within it, or false on
 * timeout.
 */
using System;
using System.Threading;

namespace Caldavex.Core.Extensions
{
    internal static class CancellationTokenExtension
    {
        public static bool WaitCancellationRequested(this CancellationToken token, TimeSpan timeout) => token.WaitHandle.WaitOne(timeout);
    }
}
