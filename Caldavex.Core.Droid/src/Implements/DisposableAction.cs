/*
 * Wraps an action so that disposing the object runs it. With a null action Dispose does nothing,
 * and every Dispose call runs the action again.
 */
using System;

namespace Caldavex.Core.Droid.Implements
{
    internal class DisposableAction : IDisposable
    {
        private readonly Action _onDispose;

        public DisposableAction(Action onDispose = null)
        {
            _onDispose = onDispose;
        }
        public void Dispose()
        {
            _onDispose?.Invoke();
        }
    }
}
