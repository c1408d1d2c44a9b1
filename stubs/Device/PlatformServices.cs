// Stand-in for the phone's platform (what a Xamarin.Forms Android or iOS project provides): the
// platform services, the main thread, a ticker for animations, the system resources, alerts and
// the toast. Alerts and toasts are printed instead of drawn.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using GaltaRel.Class.System;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace GaltaRel.Device
{
    /// <summary>
    /// The UI thread: work runs at once, one piece at a time, and the async void handlers that it
    /// starts are counted until they end, so a caller can wait for the screen to settle.
    /// </summary>
    public class MainThread : SynchronizationContext
    {
        private static readonly MainThread Instance = new MainThread();
        private static readonly object Gate = new object();
        private static int pending;

        public static bool Busy => Volatile.Read(ref pending) > 0;

        public static void Run(Action action)
        {
            lock (Gate)
            {
                SynchronizationContext outer = Current;
                SetSynchronizationContext(Instance);
                try
                {
                    action();
                }
                finally
                {
                    SetSynchronizationContext(outer);
                }
            }
        }

        public override void Post(SendOrPostCallback d, object state) => Run(() => d(state));

        public override void Send(SendOrPostCallback d, object state) => Run(() => d(state));

        public override void OperationStarted() => Interlocked.Increment(ref pending);

        public override void OperationCompleted() => Interlocked.Decrement(ref pending);
    }

    public class PlatformServices : IPlatformServices
    {
        public bool IsInvokeRequired => false;

        public string RuntimePlatform => Xamarin.Forms.Device.Android;

        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public void BeginInvokeOnMainThread(Action action) => MainThread.Run(action);

        public Ticker CreateTicker() => new TimerTicker();

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetHash(string input) => GetMD5Hash(input);

        public string GetMD5Hash(string input)
        {
            using (MD5 md5 = MD5.Create())
            {
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(input)).Select(b => b.ToString("x2")));
            }
        }

        public Color GetNamedColor(string name) => Color.Default;

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Micro: return 10;
                case NamedSize.Small: return 12;
                case NamedSize.Medium: return 16;
                case NamedSize.Large: return 20;
                default: return 14;
            }
        }

        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(new Size(0, 0));

        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => new HttpClient().GetStreamAsync(uri);

        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException("The phone stand-in has no isolated storage.");

        public void OpenUriAction(Uri uri) => Console.WriteLine("Open: " + uri);

        public void QuitApplication()
        {
        }

        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer timer = null;
            timer = new Timer(_ => MainThread.Run(() =>
            {
                if (!callback())
                {
                    timer.Dispose();
                }
            }), null, interval, interval);
        }
    }

    /// <summary>
    /// Drives Xamarin.Forms animations about sixty times a second.
    /// </summary>
    public class TimerTicker : Ticker
    {
        private Timer timer;

        protected override void EnableTimer() => timer = new Timer(_ => MainThread.Run(() => SendSignals()), null, 16, 16);

        protected override void DisableTimer()
        {
            timer?.Dispose();
            timer = null;
        }
    }

    public class SystemResources : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }

    /// <summary>
    /// The phone's short pop-up message, printed; each message is kept for a reader.
    /// </summary>
    public class PrintToast : Toast
    {
        public static readonly List<string> Shown = new List<string>();

        public void Show(string message)
        {
            Shown.Add(message);
            Console.WriteLine("Toast: " + message);
        }
    }
}
