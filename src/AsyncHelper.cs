using System;
using System.Threading.Tasks;

namespace Brimeto.Ssi.DriverCommon
{
    /// <summary>
    /// Runs a synchronous method as an IAsyncResult Begin/End pair.
    /// </summary>
    /// <remarks>
    /// Begin starts the method on another thread and returns at once. The returned IAsyncResult carries the
    /// state passed in as its AsyncState and is handed to the callback after the method has finished.
    /// End blocks until the method has finished, returns its result and rethrows its exception unchanged.
    /// </remarks>
    internal static class AsyncHelper
    {
        #region BeginMethod

        /// <summary>
        /// Starts a method without argument and result.
        /// </summary>
        /// <param name="method">The method to run.</param>
        /// <param name="callback">Function to call when the method has finished, or null.</param>
        /// <param name="state">User asynchronous state.</param>
        /// <returns>IAsyncResult</returns>
        public static IAsyncResult BeginMethod(Action method, AsyncCallback callback, object state)
        {
            // Wraps the action as a function that returns null, so one implementation serves both
            // shapes. The non-generic EndMethod can still cast the result, because Task<object> is
            // a Task.
            return BeginMethod<object>(() => { method(); return null; }, callback, state);
        }

        /// <summary>
        /// Starts a method without argument.
        /// </summary>
        /// <param name="method">The method to run.</param>
        /// <param name="callback">Function to call when the method has finished, or null.</param>
        /// <param name="state">User asynchronous state.</param>
        /// <returns>IAsyncResult</returns>
        public static IAsyncResult BeginMethod<TResult>(Func<TResult> method, AsyncCallback callback, object state)
        {
            // The state given to the completion source becomes Task.AsyncState, which is what the
            // returned IAsyncResult reports as AsyncState.
            var completion = new TaskCompletionSource<TResult>(state);

            // Queued to the thread pool, so Begin returns before the method runs.
            Task.Run(() =>
            {
                try
                {
                    // Any exception from the method is stored on the task instead of escaping on
                    // the pool thread. End rethrows it.
                    completion.SetResult(method());
                }
                catch (Exception e)
                {
                    completion.SetException(e);
                }

                // The callback runs only after the task has completed, so calling End inside the
                // callback does not block. An exception thrown by the callback does not reach End.
                if (callback != null)
                {
                    callback(completion.Task);
                }
            });

            // The task itself is the IAsyncResult. End casts it back, so it only accepts values
            // returned by BeginMethod.
            return completion.Task;
        }

        /// <summary>
        /// Starts a method with one argument and without result.
        /// </summary>
        /// <param name="method">The method to run.</param>
        /// <param name="argument">The argument of the method.</param>
        /// <param name="callback">Function to call when the method has finished, or null.</param>
        /// <param name="state">User asynchronous state.</param>
        /// <returns>IAsyncResult</returns>
        public static IAsyncResult BeginMethod<T>(Action<T> method, T argument, AsyncCallback callback, object state)
        {
            // The lambda returns nothing, so this resolves to the Action overload.
            return BeginMethod(() => method(argument), callback, state);
        }

        /// <summary>
        /// Starts a method with one argument.
        /// </summary>
        /// <param name="method">The method to run.</param>
        /// <param name="argument">The argument of the method.</param>
        /// <param name="callback">Function to call when the method has finished, or null.</param>
        /// <param name="state">User asynchronous state.</param>
        /// <returns>IAsyncResult</returns>
        public static IAsyncResult BeginMethod<T, TResult>(Func<T, TResult> method, T argument, AsyncCallback callback, object state)
        {
            // The explicit type argument selects the Func overload, so the result is kept.
            return BeginMethod<TResult>(() => method(argument), callback, state);
        }

        #endregion

        #region EndMethod

        /// <summary>
        /// Waits for a started method to finish.
        /// </summary>
        /// <param name="asyncResult">The IAsyncResult that BeginMethod returned.</param>
        public static void EndMethod(IAsyncResult asyncResult)
        {
            ((Task)asyncResult).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Waits for a started method to finish and returns its result.
        /// </summary>
        /// <param name="asyncResult">The IAsyncResult that BeginMethod returned.</param>
        /// <returns>The result of the method.</returns>
        public static TResult EndMethod<TResult>(IAsyncResult asyncResult)
        {
            // GetAwaiter().GetResult() rethrows the stored exception itself rather than wrapping
            // it in an AggregateException, as Result would.
            return ((Task<TResult>)asyncResult).GetAwaiter().GetResult();
        }

        #endregion
    }
}
