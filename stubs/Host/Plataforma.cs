// Stand-in for the tablet that hosts the app (a platform, not rebuilt): the services
// Xamarin.Forms asks the platform for, and the main thread, a loop that runs what is posted to it.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Host
{
    /// <summary>The main thread: work posted from any thread runs here, one item at a time.</summary>
    public sealed class LacoPrincipal : SynchronizationContext
    {
        readonly BlockingCollection<(SendOrPostCallback, object)> fila = new BlockingCollection<(SendOrPostCallback, object)>();
        readonly int thread = Environment.CurrentManagedThreadId;

        public bool NaThreadPrincipal => Environment.CurrentManagedThreadId == thread;

        public override void Post(SendOrPostCallback d, object state) => fila.Add((d, state));

        public override void Send(SendOrPostCallback d, object state)
        {
            if (NaThreadPrincipal)
                d(state);
            else
                using (var feito = new ManualResetEventSlim())
                {
                    Post(_ => { d(state); feito.Set(); }, null);
                    feito.Wait();
                }
        }

        /// <summary>Runs posted work until none has come for <paramref name="quieto"/>.</summary>
        public void Processar(TimeSpan quieto)
        {
            // Posted work runs only while this loop drains, unlike a device's main thread, which
            // runs it all the time; a timer tick or an await continuation waits for the next call.
            while (fila.TryTake(out var item, quieto))
                item.Item1(item.Item2);
        }
    }

    /// <summary>What Xamarin.Forms asks the platform for; nothing is drawn.</summary>
    public sealed class Plataforma : IPlatformServices
    {
        public Plataforma(LacoPrincipal laco)
        {
            Laco = laco;
        }

        public LacoPrincipal Laco { get; }

        /// <summary>Sets up Xamarin.Forms on this thread, which becomes the main thread.</summary>
        public static Plataforma Iniciar()
        {
            var laco = new LacoPrincipal();
            SynchronizationContext.SetSynchronizationContext(laco);
            var plataforma = new Plataforma(laco);
            Device.PlatformServices = plataforma;
            Device.Info = new InformacaoDoDispositivo();
            DependencyService.Register<ISystemResourcesProvider, RecursosDoSistema>();
            return plataforma;
        }

        public bool IsInvokeRequired => !Laco.NaThreadPrincipal;

        public string RuntimePlatform => "Host";

        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public void BeginInvokeOnMainThread(Action action) => Laco.Post(_ => action(), null);

        /// <summary>
        /// This ticker's timer is never started, so Xamarin.Forms animations never advance here,
        /// unlike on a device.
        /// </summary>
        public Ticker CreateTicker() => new TickerParado();

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetHash(string input) => GetMD5Hash(input);

        public string GetMD5Hash(string input)
        {
            using (var md5 = MD5.Create())
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(input))).Replace("-", "");
        }

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) =>
            size == NamedSize.Micro ? 10 : size == NamedSize.Small ? 12 : size == NamedSize.Large ? 22 : 16;

        public Color GetNamedColor(string name) => Color.Default;

        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) =>
            throw new NotSupportedException("Sem rede no host.");

        public IIsolatedStorageFile GetUserStoreForApplication() =>
            throw new NotSupportedException("Sem armazenamento no host.");

        /// <summary>
        /// Does nothing, where a device hands the URI to another app to open.
        /// </summary>
        public void OpenUriAction(Uri uri)
        {
        }

        /// <summary>Timers post their ticks to the main thread.</summary>
        public void StartTimer(TimeSpan interval, Func<bool> callback)
        {
            Timer timer = null;
            timer = new Timer(_ => Laco.Post(__ =>
            {
                if (!callback())
                    timer.Dispose();
            }, null), null, interval, interval);
        }

        public void QuitApplication()
        {
        }

        /// <summary>
        /// Every view measures 100 by 40 here, whatever its content and constraints, where a device
        /// measures the native control.
        /// </summary>
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) =>
            new SizeRequest(new Size(100, 40));

        sealed class TickerParado : Ticker
        {
            protected override void EnableTimer()
            {
            }

            protected override void DisableTimer()
            {
            }
        }

        sealed class InformacaoDoDispositivo : DeviceInfo
        {
            public override Size PixelScreenSize => new Size(1280, 800);

            public override Size ScaledScreenSize => PixelScreenSize;

            public override double ScalingFactor => 1;
        }

        sealed class RecursosDoSistema : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        }
    }
}
