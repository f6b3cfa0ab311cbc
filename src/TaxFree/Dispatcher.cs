using System.Threading;

namespace System.Windows.Threading
{
    /// <summary>
    /// Stands in for the two members of WPF's dispatcher that GlobalBlueForm uses, on the WinForms
    /// UI thread: Mono's WindowsBase leaves the dispatcher unimplemented (BeginInvoke throws
    /// NotImplementedException and Invoke(Action) is absent).
    /// </summary>
    public sealed class Dispatcher
    {
        public static Dispatcher CurrentDispatcher { get; } = new Dispatcher();

        /// <summary>Runs method after the current event returns, on the thread that queued it.</summary>
        public void BeginInvoke(Delegate method)
        {
            (SynchronizationContext.Current ?? new SynchronizationContext()).Post(_ => method.DynamicInvoke(), null);
        }

        public void Invoke(Action action)
        {
            action();
        }
    }
}
