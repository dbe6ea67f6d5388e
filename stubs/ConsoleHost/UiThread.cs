// Part of the stand-in for the phone: the one UI thread. It runs posted work in order, is the
// SynchronizationContext there (so `await` comes back to it), and keeps the timers, whose clock
// moves only while the host waits (see Platform.Wait).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.ExceptionServices;
using System.Threading;

namespace ConsoleHost
{
    sealed class UiThread : SynchronizationContext
    {
        readonly object gate = new object();
        readonly Queue<Action> queue = new Queue<Action>();
        readonly List<HostTimer> timers = new List<HostTimer>();
        readonly Thread thread;
        bool busy;
        long done;

        // The timers' clock stands still at now, except while Wait lets time pass.
        TimeSpan now = TimeSpan.Zero;
        TimeSpan waitStart;
        TimeSpan waitEnd;
        Stopwatch waitWatch;

        public UiThread()
        {
            thread = new Thread(Loop) { IsBackground = true, Name = "UI" };
            thread.Start();
        }

        /// <summary>Raised on the UI thread each time the queue has been emptied.</summary>
        public event Action Idle;

        /// <summary>Receives each exception that posted work let escape.</summary>
        public Action<Exception> ErrorHandler { get; set; }

        public bool IsCurrent => Thread.CurrentThread == thread;

        public override void Post(SendOrPostCallback d, object state) => Post(() => d(state));

        public override void Send(SendOrPostCallback d, object state) => Invoke(() => d(state));

        public override SynchronizationContext CreateCopy() => this;

        public void Post(Action action)
        {
            lock (gate)
            {
                queue.Enqueue(action);
                Monitor.PulseAll(gate);
            }
        }

        /// <summary>Runs the action on the UI thread and waits for it; its exception is rethrown.</summary>
        public void Invoke(Action action)
        {
            if (IsCurrent)
            {
                action();
                return;
            }
            ExceptionDispatchInfo error = null;
            using (var finished = new ManualResetEventSlim())
            {
                Post(() =>
                {
                    try { action(); }
                    catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); }
                    finally { finished.Set(); }
                });
                finished.Wait();
            }
            error?.Throw();
        }

        /// <summary>
        /// Waits until the posted work is done, including work that it posted in turn, and then a
        /// little longer in case work still running elsewhere (Task.Run, I/O) posts its rest.
        /// Timers don't fire here.
        /// </summary>
        public void Drain()
        {
            if (IsCurrent)
            {
                while (RunOne()) { }
                return;
            }
            while (true)
            {
                long before = WaitIdle();
                long poolBefore = ThreadPool.CompletedWorkItemCount;
                Thread.Sleep(30);
                lock (gate)
                {
                    if (!busy && queue.Count == 0 && done == before
                        && ThreadPool.PendingWorkItemCount == 0 && ThreadPool.CompletedWorkItemCount == poolBefore)
                        return;
                }
            }
        }

        long WaitIdle()
        {
            if (IsCurrent)
            {
                while (RunOne()) { }
                return done;
            }
            lock (gate)
            {
                while (busy || queue.Count > 0)
                    Monitor.Wait(gate);
                return done;
            }
        }

        public HostTimer StartTimer(TimeSpan interval, Func<bool> callback)
        {
            lock (gate)
            {
                if (interval < TimeSpan.FromMilliseconds(1))
                    interval = TimeSpan.FromMilliseconds(1);
                var timer = new HostTimer(interval, callback, Clock() + interval);
                timers.Add(timer);
                return timer;
            }
        }

        public void StopTimers()
        {
            lock (gate)
                timers.Clear();
        }

        public void StopTimer(HostTimer timer)
        {
            lock (gate)
                timers.Remove(timer);
        }

        /// <summary>
        /// Lets the timers' clock run for the given time, in real time, firing each timer on the
        /// UI thread when it is due and letting the work each tick posts finish.
        /// </summary>
        public void Wait(TimeSpan duration)
        {
            var watch = Stopwatch.StartNew();
            lock (gate)
            {
                waitStart = now;
                waitEnd = now + duration;
                waitWatch = watch;
            }
            try
            {
                while (true)
                {
                    HostTimer next = null;
                    TimeSpan current;
                    lock (gate)
                    {
                        current = Clock();
                        foreach (var timer in timers)
                            if (timer.Due <= current && (next == null || timer.Due < next.Due))
                                next = timer;
                    }
                    if (next != null)
                    {
                        Invoke(() => Fire(next));
                        WaitIdle();
                        continue;
                    }
                    if (current >= waitEnd)
                        break;
                    if (IsCurrent)
                        while (RunOne()) { }
                    Thread.Sleep(TimeSpan.FromMilliseconds(Math.Min(10, (waitEnd - current).TotalMilliseconds)));
                }
            }
            finally
            {
                lock (gate)
                {
                    now = waitEnd;
                    waitWatch = null;
                }
            }
            Drain();
        }

        // The timers' clock: standing still, or running in real time during a Wait.
        TimeSpan Clock()
        {
            if (waitWatch == null)
                return now;
            var running = waitStart + waitWatch.Elapsed;
            return running < waitEnd ? running : waitEnd;
        }

        void Fire(HostTimer timer)
        {
            lock (gate)
            {
                if (!timers.Contains(timer))
                    return;
                timer.Due += timer.Interval;
            }
            bool again;
            try
            {
                again = timer.Callback();
            }
            catch (Exception e)
            {
                ErrorHandler?.Invoke(e);
                again = false;
            }
            if (!again)
                StopTimer(timer);
        }

        void Loop()
        {
            SetSynchronizationContext(this);
            while (true)
            {
                lock (gate)
                {
                    while (queue.Count == 0)
                        Monitor.Wait(gate);
                }
                while (RunOne()) { }
                try
                {
                    Idle?.Invoke();
                }
                catch (Exception e)
                {
                    ErrorHandler?.Invoke(e);
                }
                lock (gate)
                {
                    busy = queue.Count > 0;
                    Monitor.PulseAll(gate);
                }
            }
        }

        bool RunOne()
        {
            Action action;
            lock (gate)
            {
                if (queue.Count == 0)
                    return false;
                action = queue.Dequeue();
                busy = true;
            }
            try
            {
                action();
            }
            catch (Exception e)
            {
                ErrorHandler?.Invoke(e);
            }
            lock (gate)
                done++;
            return true;
        }
    }

    sealed class HostTimer
    {
        public HostTimer(TimeSpan interval, Func<bool> callback, TimeSpan due)
        {
            Interval = interval;
            Callback = callback;
            Due = due;
        }

        public TimeSpan Interval { get; }
        public Func<bool> Callback { get; }
        public TimeSpan Due { get; set; }
    }
}
