/*
 * Adds a blocking form of IScheduler.Schedule, in which the caller waits on an event until the
 * scheduled action has finished, whether it returned or threw.
 */
#pragma warning disable 1591

#region Using Directives

using System;
using System.Reactive.Concurrency;
using System.Threading;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.inPhoto.Core.Concurrency
{
    public static class SchedulerExtensions
    {
        /// <summary>Runs the action on the scheduler and returns when it has run.</summary>
        public static void ScheduleAndWait(this IScheduler scheduler, Action action)
        {
            using (var done = new ManualResetEventSlim())
            {
                scheduler.Schedule(() =>
                {
                    try
                    {
                        action();
                    }
                    finally
                    {
                        // Set in finally so that a throwing action still wakes the waiting caller
                        // instead of leaving it blocked.
                        done.Set();
                    }
                });
                // On an immediate scheduler the action has already run inside Schedule and the
                // event is set, so this returns at once.
                done.Wait();
            }
        }
    }
}
