// Stand-in for the phone's UI thread: one main loop that runs posted work in order, with a
// SynchronizationContext so that awaits started on it come back to it.
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Stubs
{
    public class MainLoop : SynchronizationContext
    {
        private readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        private readonly Thread thread;
        private readonly Action<Exception> crashed;
        private volatile bool running;
        private readonly int busyWorkersAtStart = BusyWorkers();
        private long lastDone = DateTime.UtcNow.Ticks;

        public MainLoop(Action<Exception> crashed)
        {
            this.crashed = crashed;
            thread = new Thread(Run) { IsBackground = true, Name = "main" };
            thread.Start();
        }

        public bool IsMainThread => Thread.CurrentThread == thread;

        public void Post(Action action) => queue.Add(action);

        public override void Post(SendOrPostCallback callback, object state) => Post(() => callback(state));

        public override SynchronizationContext CreateCopy() => this;

        /// <summary>
        /// Returns once the loop, and the thread pool that work started on it runs on (running or
        /// still queued), have had nothing to do for the quiet time.
        /// </summary>
        public void Settle(int quietMilliseconds = 400)
        {
            while (running || queue.Count > 0 || DateTime.UtcNow.Ticks - Interlocked.Read(ref lastDone) < quietMilliseconds * TimeSpan.TicksPerMillisecond)
            {
                if (BusyWorkers() > busyWorkersAtStart || ThreadPool.PendingWorkItemCount > 0)
                    Interlocked.Exchange(ref lastDone, DateTime.UtcNow.Ticks);
                Thread.Sleep(20);
            }
        }

        private static int BusyWorkers()
        {
            ThreadPool.GetMaxThreads(out var max, out _);
            ThreadPool.GetAvailableThreads(out var available, out _);
            return max - available;
        }

        private void Run()
        {
            SetSynchronizationContext(this);
            foreach (var action in queue.GetConsumingEnumerable())
            {
                running = true;
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    crashed(e);
                }
                Interlocked.Exchange(ref lastDone, DateTime.UtcNow.Ticks);
                running = false;
            }
        }
    }
}
