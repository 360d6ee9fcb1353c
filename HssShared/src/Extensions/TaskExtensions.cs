using System;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;

namespace Hss.Shared.Extensions
{
    public static class TaskExtensions
    {
        /// <summary>
        /// Attaches a continuation that reads Exception, which marks a faulted task's error as
        /// observed so it isn't raised at finalization; the original task is returned.
        /// </summary>
        public static Task<T> SwallowException<T>(this Task<T> task)
        {
            task.ContinueWith(
                (antecedent) => antecedent.Exception,
                TaskContinuationOptions.NotOnRanToCompletion);
            
            return task;
        }

        public static Task SwallowException(this Task task)
        {
            task.ContinueWith(
                (antecedent) => antecedent.Exception,
                TaskContinuationOptions.NotOnRanToCompletion);
            
            return task;
        }

        public static Task<T> UnwrapSilently<T>(this Task<Task<T>> task)
        {
            // Flattens the nested task and then suppresses its unobserved exception.
            return task.Unwrap().SwallowException();
        }

        public static Task UnwrapSilently(this Task<Task> task)
        {
            return task.Unwrap().SwallowException();
        }

        public static Task Delay(TimeSpan timeSpan, CancellationToken token)
        {
            // task to be completed after the cancellation token has been cancelled,
            // or an integral timeout has elapsed
            var taskSource = new TaskCompletionSource<object>();

            // Try* is used because cancellation and the timer can race; whichever fires first
            // wins, and the other call is ignored.
            token.Register(() => taskSource.TrySetCanceled());

            // This is a System.Timers timer, set to fire once; it is stopped once the task
            // finishes in either way.
            var timer = new System.Timers.Timer(timeSpan.TotalMilliseconds);
            timer.AutoReset = false;

            timer.Elapsed += (sender, args) => taskSource.TrySetResult(null);
            taskSource.Task.ContinueWith(antecedent => timer.Stop());

            timer.Start();

            return taskSource.Task;
        }
    }
}
