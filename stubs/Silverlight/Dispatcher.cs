// Stand-in for Silverlight's one UI thread: a queue of work, installed as the thread's SynchronizationContext.
using System.Collections.Generic;
using System.Threading;

namespace System.Windows.Threading
{
    public sealed class Dispatcher
    {
        private readonly Queue<Action> _queue = new Queue<Action>();
        private Thread _thread;
        private int _outstanding;

        public static Dispatcher Current { get; private set; }

        /// <summary>Makes the calling thread the UI thread.</summary>
        public static Dispatcher Install()
        {
            var dispatcher = new Dispatcher { _thread = Thread.CurrentThread };
            Current = dispatcher;
            SynchronizationContext.SetSynchronizationContext(new DispatcherSynchronizationContext(dispatcher));
            return dispatcher;
        }

        public bool CheckAccess() => Thread.CurrentThread == _thread;

        public void BeginInvoke(Action action)
        {
            lock (_queue)
            {
                _queue.Enqueue(action);
                Monitor.PulseAll(_queue);
            }
        }

        /// <summary>Runs the action as the UI thread runs an event handler: an exception goes to Application.UnhandledException.</summary>
        public void Invoke(Action action)
        {
            // Silverlight's Dispatcher offers only BeginInvoke; this Invoke runs the action at
            // once on whatever thread calls it, without CheckAccess, and rethrows to the caller
            // any exception the application does not mark handled.
            try
            {
                action();
            }
            catch (Exception ex) when (Application.Current != null && Application.Current.OnUnhandledException(ex))
            {
            }
        }

        /// <summary>Runs queued work until nothing is queued and no asynchronous operation is outstanding.</summary>
        public void RunUntilIdle(int timeoutSeconds = 60)
        {
            DateTime deadline = DateTime.UtcNow.AddSeconds(timeoutSeconds);
            while (true)
            {
                Action next;
                lock (_queue)
                {
                    while (_queue.Count == 0)
                    {
                        if (_outstanding == 0) return;
                        TimeSpan left = deadline - DateTime.UtcNow;
                        if (left <= TimeSpan.Zero || !Monitor.Wait(_queue, left))
                            throw new TimeoutException(_outstanding + " asynchronous operation(s) did not complete");
                    }
                    next = _queue.Dequeue();
                }
                Invoke(next);
            }
        }

        internal void ChangeOutstanding(int delta)
        {
            lock (_queue)
            {
                _outstanding += delta;
                Monitor.PulseAll(_queue);
            }
        }
    }

    public class DispatcherSynchronizationContext : SynchronizationContext
    {
        private readonly Dispatcher _dispatcher;

        public DispatcherSynchronizationContext(Dispatcher dispatcher) { _dispatcher = dispatcher; }

        public override void Post(SendOrPostCallback d, object state) => _dispatcher.BeginInvoke(() => d(state));

        public override void Send(SendOrPostCallback d, object state)
        {
            if (_dispatcher.CheckAccess()) { d(state); return; }
            using (var done = new ManualResetEventSlim())
            {
                _dispatcher.BeginInvoke(() => { try { d(state); } finally { done.Set(); } });
                done.Wait();
            }
        }

        public override void OperationStarted() => _dispatcher.ChangeOutstanding(1);
        public override void OperationCompleted() => _dispatcher.ChangeOutstanding(-1);
        public override SynchronizationContext CreateCopy() => this;
    }
}
