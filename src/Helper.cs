/*
 * Runs work on a thread-pool task while the caller waits, showing a loading window of type W only
 * if the work outlasts a delay in milliseconds; all three overloads share this path, falling back
 * to DefaultLoadingTemplate when no template is given.
 */
using System;
using System.Windows;
using System.Threading;
using System.Threading.Tasks;
using LorsaRa.Common;
using LorsaRa.UI.WPF;

namespace LorsaRa.Data.WPF
{
    public static class Helper
    {
        public static T DoAsync<T, W>(Func<object[], T> function, int delay = 0, string actionName = null, DataTemplate windowContentTemplate = null, params object[] state) where W : Window
        {
            // Thread-pool threads are background threads, so a call made from one runs the work
            // directly and never creates a window.
            if (Thread.CurrentThread.IsBackground)
                return function(state);

            var t = new Task<T>(() => function(state));
            t.Start(TaskScheduler.Default);
            // Wait(0) does not block, so this overload shows the window unless the task is already
            // done; a fault within the delay makes Wait throw an AggregateException.
            t.Wait(delay);
            if (t.IsCompleted)
                return t.Result;

            UI.WPF.Helper.ShowLoadingTaskWindow<W>(t, TypeHelper.IsNull(windowContentTemplate) ? DefaultLoadingTemplate : windowContentTemplate, actionName);
            var r = t.Result;
            t.Dispose();
            return r;
        }

        public static T DoAsync<T, W>(Func<T> function, int delay = 2000, string actionName = null, DataTemplate windowContentTemplate = null) where W : Window
        {
            if (Thread.CurrentThread.IsBackground)
                return function();

            var t = new Task<T>(function);
            t.Start(TaskScheduler.Default);
            // Example with the default 2000 ms: a 500 ms job returns here with no window, while a
            // 5 s job gets the loading window after about 2 s.
            t.Wait(delay);
            if (t.IsCompleted)
                return t.Result;

            UI.WPF.Helper.ShowLoadingTaskWindow<W>(t, TypeHelper.IsNull(windowContentTemplate) ? DefaultLoadingTemplate : windowContentTemplate, actionName);
            var r = t.Result;
            t.Dispose();
            return r;
        }

        public static void DoAsync<W>(Action action, int delay = 2000, string actionName = null, DataTemplate windowContentTemplate = null) where W : Window
        {
            if (Thread.CurrentThread.IsBackground)
            {
                action();
                return;
            }

            var t = new Task(action);
            t.Start(TaskScheduler.Default);
            t.Wait(delay);
            if (t.IsCompleted)
                return;

            UI.WPF.Helper.ShowLoadingTaskWindow<W>(t, TypeHelper.IsNull(windowContentTemplate) ? DefaultLoadingTemplate : windowContentTemplate, actionName);
            // Wait rethrows any failure of the work wrapped in an AggregateException.
            t.Wait();
            t.Dispose();
        }

        /// <summary>
        /// Looked up from application resources when the type initializes, so Application.Current
        /// must exist by then; FindResource throws when the key is absent.
        /// </summary>
        public static DataTemplate DefaultLoadingTemplate = Application.Current.FindResource(new ComponentResourceKey(typeof(Data.WPF.Helper), "DefaultLoadingTemplate")) as DataTemplate;
    }
}
