/*
 * Runs an action repeatedly on a long-running task until the token is cancelled. Before each run
 * it waits for an interval that may depend on the run number.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

using Caldavex.Core.Extensions;

namespace Caldavex.Core.Extensions
{
    public static class Repeat
    {
        /// <summary>
        /// Equivalent of:
        /// 
        /// while(true)
        /// {
        ///     Thread.Sleep(pullInterval(repeatCount));
        ///     action();
        /// }
        ///
        ///  Note that there is no `request before` first iteration, but such logic idea.
        /// </summary>
        public static Task Interval(Func<int, TimeSpan> pullInterval, Action action, CancellationToken token)
        {
            // The captured counter is passed to pullInterval as 1 for the first wait, 2 for the
            // second, and so on: n => TimeSpan.FromSeconds(n) waits 1s, then 2s.
            var repeatCount = 0;
            return Task.Factory.StartNew(() =>
                {
                    while (true)
                    {
                        // The wait returns true as soon as cancellation is requested, ending the
                        // loop without another run; an exception from the action ends the task as
                        // faulted.
                        if (token.WaitCancellationRequested(pullInterval(++repeatCount)))
                            break;
                        
                        action();
                    }
                }, 
                token, 
                TaskCreationOptions.LongRunning, 
                TaskScheduler.Default);
        }

        /// <summary>
        /// Same with void action. but action is task
        /// </summary>
        public static Task Interval(Func<int, TimeSpan> pullInterval, Func<Task> taskAction, CancellationToken token)
        {
            var repeatCount = 0;
            // The delegate is async, so StartNew returns a Task of Task; Unwrap makes the returned
            // task complete only when the loop itself ends.
            return Task.Factory.StartNew(async () =>
                {
                    while (true)
                    {
                        if (token.WaitCancellationRequested(pullInterval(++repeatCount)))
                            break;
                        
                        await taskAction();
                    }
                }, 
                token, 
                TaskCreationOptions.LongRunning, 
                TaskScheduler.Default).Unwrap();
        }
    }
}
