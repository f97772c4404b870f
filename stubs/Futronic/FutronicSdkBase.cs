// Stand-in for Futronic.SDKHelper.FutronicSdkBase (Futronic fingerprint scanner SDK), a device
// library no registry here serves. The scanner is a watched folder (see ScannerDevice.cs: the
// environment variable FENTARIA_SCANNER_DIR, default Path.Combine(Path.GetTempPath(),
// "fentaria-scanner")); a missing folder is a scanner that is not connected, and an image file
// dropped into it is a finger: OnPutOn, UpdateScreenImage(image), OnTakeOff, then the file is
// deleted. An operation runs on a worker thread; its callbacks are raised on the thread that started
// it, through the SynchronizationContext current at the start (Mono's Windows Forms cannot show
// dialogs from a worker thread), or on the worker when there is none. Dispose cancels the operation
// and no callback is raised after it.
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;

namespace Futronic.SDKHelper
{
    public abstract class FutronicSdkBase : IDisposable
    {
        public const int RETCODE_OK = 0;
        public const int RETCODE_INVALID_ARGUMENT = 1;
        public const int RETCODE_DEVICE_NOT_CONNECTED = 2;
        public const int RETCODE_CANCELED_BY_USER = 3;
        public const int RETCODE_SCANS_DO_NOT_MATCH = 4;
        public const int RETCODE_INTERNAL_ERROR = 5;

        private const int PollMilliseconds = 100;

        private SynchronizationContext _context;
        private volatile bool _cancelled;
        private int _running;

        protected FutronicSdkBase()
        {
            FFDControl = true;
            Version = VersionCompatible.ftr_version_compatible;
        }

        /// <summary>Fake finger detection (kept; the stand-in's images are never fake).</summary>
        public bool FakeDetection { get; set; }

        /// <summary>Fake finger detection event control (kept).</summary>
        public bool FFDControl { get; set; }

        /// <summary>False accept rate level (kept; the stand-in matches images exactly).</summary>
        public int FARN { get; set; }

        public VersionCompatible Version { get; set; }

        /// <summary>Raised when a finger is put on the scanner.</summary>
        public event OnPutOnHandler OnPutOn;

        /// <summary>Raised when the finger should be taken off (after its image is read).</summary>
        public event OnTakeOffHandler OnTakeOff;

        /// <summary>Raised with the image of each finger read.</summary>
        public event UpdateScreenImageHandler UpdateScreenImage;

        public static string SdkRetCode2Message(int nRetCode)
        {
            switch (nRetCode)
            {
                case RETCODE_OK: return "The operation completed successfully.";
                case RETCODE_INVALID_ARGUMENT: return "Invalid argument.";
                case RETCODE_DEVICE_NOT_CONNECTED: return "The fingerprint scanner is not connected.";
                case RETCODE_CANCELED_BY_USER: return "The operation was canceled.";
                case RETCODE_SCANS_DO_NOT_MATCH: return "The scans are not of the same finger.";
                case RETCODE_INTERNAL_ERROR: return "Internal error of the fingerprint scanner.";
                default: return "Unknown return code " + nRetCode + ".";
            }
        }

        public void Dispose()
        {
            _cancelled = true;
            ScannerDevice.Release(this);
        }

        /// <summary>Starts the work on a worker thread; when it ends (unless cancelled) the completion is
        /// raised with its return code on the starting thread.</summary>
        internal void Start(Func<int> work, Action<bool, int> completion)
        {
            if (_cancelled)
                throw new ObjectDisposedException(GetType().Name);
            if (Interlocked.Exchange(ref _running, 1) == 1)
                throw new InvalidOperationException("An operation is already running on this object.");

            _context = SynchronizationContext.Current;
            ScannerDevice.Claim(this);
            var worker = new Thread(() =>
            {
                int code;
                try
                {
                    code = work();
                }
                catch (Exception ex)
                {
                    Trace.TraceError("Futronic stand-in scanner: {0}", ex);
                    code = RETCODE_INTERNAL_ERROR;
                }
                finally
                {
                    ScannerDevice.Release(this);
                    Interlocked.Exchange(ref _running, 0);
                }
                if (code != RETCODE_CANCELED_BY_USER)
                    Raise(() => completion(code == RETCODE_OK, code));
            })
            {
                IsBackground = true,
                Name = "Futronic stand-in scanner"
            };
            worker.Start();
        }

        /// <summary>Waits on the worker thread for one finger and reports it (OnPutOn, UpdateScreenImage,
        /// OnTakeOff); returns RETCODE_OK with the scan, or the code that ended the wait.</summary>
        internal int Scan(out FingerScan scan)
        {
            scan = null;
            while (true)
            {
                if (_cancelled)
                    return RETCODE_CANCELED_BY_USER;
                string folder = ScannerDevice.Folder;
                if (!Directory.Exists(folder))
                    return RETCODE_DEVICE_NOT_CONNECTED;

                if (ScannerDevice.Owns(this))
                {
                    string file;
                    FingerScan taken = ScannerDevice.TryTake(folder, out file);
                    if (taken != null)
                    {
                        Bitmap image = taken.Image;
                        Raise(() => OnPutOn?.Invoke(new FTR_PROGRESS()));
                        Raise(() => UpdateScreenImage?.Invoke(image));
                        Raise(() => OnTakeOff?.Invoke(new FTR_PROGRESS()));
                        ScannerDevice.TryDelete(file);
                        scan = taken;
                        return RETCODE_OK;
                    }
                }
                Thread.Sleep(PollMilliseconds);
            }
        }

        /// <summary>Runs a callback on the starting thread (posted in order), unless the operation has
        /// been disposed by then.</summary>
        internal void Raise(Action callback)
        {
            Action guarded = () =>
            {
                if (!_cancelled)
                    callback();
            };
            SynchronizationContext context = _context;
            if (context == null)
            {
                guarded();
                return;
            }
            try
            {
                context.Post(state => guarded(), null);
            }
            catch (Exception ex) when (ex is InvalidOperationException || ex is ObjectDisposedException)
            {
                Trace.TraceWarning("Futronic stand-in scanner: the starting thread is gone: {0}", ex.Message);
            }
        }
    }
}
