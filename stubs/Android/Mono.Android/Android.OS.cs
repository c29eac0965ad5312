// Stand-in for Mono.Android's Android.OS namespace: Bundle (a real key/value store), Build (the
// phone's identity), the main Looper (the one UI thread's message queue, pumped by the host: see
// Android.Host.Phone), Handler, PowerManager and the binder types the app names.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace Android.OS
{
    public sealed class Bundle : Java.Lang.Object
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public Bundle() { }

        public Bundle(int capacity) { }

        public Bundle(Bundle b)
        {
            if (b != null)
                PutAll(b);
        }

        public bool IsEmpty => values.Count == 0;

        public void PutAll(Bundle bundle)
        {
            foreach (var pair in bundle.values)
                values[pair.Key] = pair.Value;
        }

        private T Get<T>(string key, T defaultValue) => values.TryGetValue(key, out object v) && v is T t ? t : defaultValue;

        public void PutString(string key, string value) => values[key] = value;
        public string GetString(string key) => Get<string>(key, null);
        public void PutInt(string key, int value) => values[key] = value;
        public int GetInt(string key, int defaultValue) => Get(key, defaultValue);
        public void PutBoolean(string key, bool value) => values[key] = value;
        public bool GetBoolean(string key) => Get(key, false);
        public bool GetBoolean(string key, bool defaultValue) => Get(key, defaultValue);
        public void PutByteArray(string key, byte[] value) => values[key] = value;
        public byte[] GetByteArray(string key) => Get<byte[]>(key, null);

        /// <summary>Stand-in only: any value by key (what an Intent's typed PutExtra overloads store).</summary>
        internal void PutValue(string key, object value) => values[key] = value;

        internal object GetValue(string key) => values.TryGetValue(key, out object v) ? v : null;

        public override string ToString() => "Bundle[" + string.Join(", ", values.Keys) + "]";
    }

    public enum BuildVersionCodes
    {
        JellyBeanMr1 = 17,
        Kitkat = 19,
        Lollipop = 21,
        M = 23,
        N = 24,
        O = 26,
        P = 28,
        Q = 29,
        R = 30,
        S = 31,
        Tiramisu = 33,
    }

    /// <summary>The stand-in phone's identity: an Android 13 handset.</summary>
    public class Build : Java.Lang.Object
    {
        public static string Device => "standin";
        public static string Display => "TQ3A.230901.001";
        public static string Hardware => "standin";
        public static string Manufacturer => "Android";
        public static string Model => "Stand-in Phone";
        public static string Product => "standin";

        public class VERSION : Java.Lang.Object
        {
            public static BuildVersionCodes SdkInt => BuildVersionCodes.Tiramisu;
            public static string Release => "13";
            public static string Codename => "REL";
        }
    }

    public static class SystemClock
    {
        private static readonly Stopwatch clock = Stopwatch.StartNew();

        public static long UptimeMillis() => clock.ElapsedMilliseconds;
    }

    /// <summary>
    /// A thread's message loop. The stand-in has one: the main (UI) looper, whose thread is the one
    /// that starts the phone and pumps it (Android.Host.Phone.Pump); work posted to it from any
    /// thread runs there, in order, when due.
    /// </summary>
    public sealed class Looper : Java.Lang.Object
    {
        private readonly List<(long due, Action action, object token)> queue = new List<(long, Action, object)>();

        private Looper() { }

        public static Looper MainLooper { get; } = new Looper();

        public static Looper MyLooper() => MainLooper.IsCurrentThread ? MainLooper : null;

        public Thread Thread { get; internal set; }

        public bool IsCurrentThread => Thread == Thread.CurrentThread;

        /// <summary>Queues work to run on the looper's thread after <paramref name="delayMillis"/> (after all work due sooner or at once).</summary>
        internal void Post(Action action, long delayMillis, object token)
        {
            lock (queue)
            {
                long due = SystemClock.UptimeMillis() + Math.Max(0, delayMillis);
                int index = queue.FindIndex(e => e.due > due);
                queue.Insert(index < 0 ? queue.Count : index, (due, action, token));
                Monitor.PulseAll(queue);
            }
        }

        /// <summary>Takes the next message that is due, or null when none is.</summary>
        internal Action TakeDue()
        {
            lock (queue)
            {
                if (queue.Count == 0 || queue[0].due > SystemClock.UptimeMillis())
                    return null;
                Action action = queue[0].action;
                queue.RemoveAt(0);
                return action;
            }
        }

        /// <summary>Waits until a message is due (or one is posted) or <paramref name="millis"/> pass.</summary>
        internal void WaitForWork(long millis)
        {
            lock (queue)
            {
                long wait = queue.Count > 0 ? Math.Min(millis, queue[0].due - SystemClock.UptimeMillis()) : millis;
                if (wait > 0)
                    Monitor.Wait(queue, TimeSpan.FromMilliseconds(wait));
            }
        }
    }

    public class Handler : Java.Lang.Object
    {
        private readonly Looper looper;

        public Handler() : this(Looper.MainLooper) { }

        public Handler(Looper looper) => this.looper = looper ?? throw new ArgumentNullException(nameof(looper));

        public bool PostDelayed(Action action, long delayMillis)
        {
            looper.Post(action, delayMillis, this);
            return true;
        }
    }

    public interface IBinder : Android.Runtime.IJavaObject
    {
    }

    public class Binder : Java.Lang.Object, IBinder
    {
    }

    [Flags]
    public enum WakeLockFlags
    {
        Partial = 1,
        ScreenDim = 6,
        ScreenBright = 10,
        Full = 26,
        AcquireCausesWakeup = 268435456,
        OnAfterRelease = 536870912,
    }

    /// <summary>The stand-in phone never sleeps; wake locks only count their holders.</summary>
    public sealed class PowerManager : Java.Lang.Object
    {
        internal PowerManager() { }

        public bool IsInteractive => true;

        public WakeLock NewWakeLock(WakeLockFlags levelAndFlags, string tag) => new WakeLock();

        public sealed class WakeLock : Java.Lang.Object
        {
            private int count;

            internal WakeLock() { }

            public bool IsHeld => count > 0;

            /// <summary>Held until released or for <paramref name="timeout"/> ms, whichever comes first.</summary>
            public void Acquire(long timeout)
            {
                count++;
                timer = new System.Threading.Timer(_ => Release(), null, timeout, System.Threading.Timeout.Infinite);
            }

            private System.Threading.Timer timer;

            public void Release() => count = Math.Max(0, count - 1);
        }
    }
}
