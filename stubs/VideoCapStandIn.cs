// Stand-in for the video capture ActiveX control: these machines have no COM and no capture
// device. It plays the control that VIDEOCAPLib's types call, with its state in fields.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;

namespace VIDEOCAPLib.Stubs {
    public class VideoCapStandIn : VideoCap, IConnectionPointContainer, IConnectionPoint {
        private readonly List<string> videoDevices;
        private readonly int audioPins;
        private readonly _DVideoCapEvents_EventProvider events;
        private readonly Dictionary<int, _DVideoCapEvents> sinks = new Dictionary<int, _DVideoCapEvents>();
        private readonly List<Bitmap> snapshots = new List<Bitmap>();
        private readonly Stopwatch clock = new Stopwatch();
        private int nextCookie, frames, dropped;
        private short device = -1;
        private bool running, paused, fullScreen, registered;
        private Bitmap lastFrame;

        public VideoCapStandIn(int audioPins, params string[] videoDevices) {
            this.audioPins = audioPins;
            this.videoDevices = videoDevices.ToList();
            events = new _DVideoCapEvents_EventProvider(this);
        }

        public Size Size { get; private set; }
        public int AdvisedSinks => sinks.Count;

        private void Fire(Action<_DVideoCapEvents> call) {
            foreach (var sink in sinks.Values.ToList()) {
                call(sink);
            }
        }

        private short Run(bool canStart) {
            running = canStart;
            paused = false;
            clock.Restart();
            return (short)(canStart ? 1 : 0);
        }

        // The device, and the user in front of the control.
        public void PlayFrame(short width, short height, int[] argb) {
            if (!running || paused) {
                return;
            }
            if (argb.Length == width * height) {
                frames++;
                lastFrame = new Bitmap(width, height, PixelFormat.Format32bppArgb);
                for (int i = 0; i < argb.Length; i++) {
                    lastFrame.SetPixel(i % width, i / width, Color.FromArgb(argb[i]));
                }
                Fire(sink => sink.SampleBuffer(width, height, clock.Elapsed.TotalSeconds, ref argb[0], argb.Length));
            } else {
                dropped++;
                Fire(sink => sink.CustomVideoFormatError());
            }
            Fire(sink => sink.Capturing(frames, dropped));
        }

        public void PlugInDevice(string name) {
            videoDevices.Add(name);
            if (registered) {
                Fire(sink => sink.DeviceChange());
            }
        }

        public void PlayClick() => Fire(sink => sink.Click());
        public void PlayDblClick() => Fire(sink => sink.DblClick());
        public void PlayMouseMove(short button, short shift, int x, int y) => Fire(sink => sink.MouseMove(button, shift, x, y));

        /// <summary>Presses and releases a key; returns the key the control keeps.</summary>
        public short PlayKey(short keyCode, short shift) {
            if (fullScreen) {
                Fire(sink => sink.FullScreenKeyDown(keyCode, shift));
                Fire(sink => sink.FullScreenKeyUp(keyCode, shift));
            } else {
                Fire(sink => sink.KeyDown(ref keyCode, shift));
                Fire(sink => sink.KeyUp(ref keyCode, shift));
            }
            return keyCode;
        }

        // _DVideoCap
        public short Start() => Run(device >= 0);
        public void Stop() => running = false;
        public void Pause() => paused = true;
        public void Resume() => paused = false;
        public short StartIPCamera(string strURL, string strUserID, string strPassword) => Run(Uri.TryCreate(strURL, UriKind.Absolute, out _));
        public void StopIPCamera() => running = false;
        public void RefreshVideoDevice(short iVideoDeviceIndex) => device = iVideoDeviceIndex < videoDevices.Count ? iVideoDeviceIndex : (short)-1;
        public bool RefreshAudioInputPin(short iAudioDeviceIndex) => iAudioDeviceIndex >= 0 && iAudioDeviceIndex < audioPins;
        public void RegisterMsg() => registered = true;
        public void UnRegisterMsg() => registered = false;
        public void ResizeControl(short iwidth, short iheight) => Size = new Size(iwidth, iheight);
        public void ShowFullScreen(bool bFullScreen) => fullScreen = bFullScreen;
        public bool ScanTVChannels() => running;
        public bool ShowVideoCapturePropertyPage(int hOwnerHandle) => running;
        public bool ShowVideoFormatPropertyPage(int hOwnerHandle) => running;
        public bool ShowAudioCapturePropertyPage(int hOwnerHandle) => running;
        public bool ShowCrossbarPropertyPage(int hOwnerHandle) => running;
        public void AboutBox() => Console.WriteLine("Stand-in for the video capture control: no COM, no device");

        public bool SnapShot(string strFileName) {
            lastFrame?.Save(strFileName, ImageFormat.Bmp);
            return lastFrame != null;
        }

        public bool SnapShotJPEG(string strFileName, short iJPEGQuality) {
            if (lastFrame == null) {
                return false;
            }
            var parameters = new EncoderParameters(1);
            parameters.Param[0] = new EncoderParameter(Encoder.Quality, (long)iJPEGQuality);
            lastFrame.Save(strFileName, ImageCodecInfo.GetImageEncoders().First(codec => codec.FormatID == ImageFormat.Jpeg.Guid), parameters);
            return true;
        }

        /// <summary>The handle is the snapshot's place in this control's list, from 1; 0 without a frame.</summary>
        public int SnapShot2HBITMAP() {
            if (lastFrame == null) {
                return 0;
            }
            snapshots.Add(new Bitmap(lastFrame));
            return snapshots.Count;
        }

        public stdole.StdPicture SnapShot2Picture() {
            int handle = SnapShot2HBITMAP();
            return handle == 0 ? null : new StandInPicture(handle, snapshots[handle - 1].Size);
        }

        public void ReleasePictureBox(stdole.StdPicture pic) {
            snapshots[pic.Handle - 1]?.Dispose();
            snapshots[pic.Handle - 1] = null;
        }

        // The runtime hands each add and remove to a provider over the control.
        public event _DVideoCapEvents_ClickEventHandler Click { add { events.Click += value; } remove { events.Click -= value; } }
        public event _DVideoCapEvents_MouseMoveEventHandler MouseMove { add { events.MouseMove += value; } remove { events.MouseMove -= value; } }
        public event _DVideoCapEvents_DblClickEventHandler DblClick { add { events.DblClick += value; } remove { events.DblClick -= value; } }
        public event _DVideoCapEvents_CapturingEventHandler Capturing { add { events.Capturing += value; } remove { events.Capturing -= value; } }
        public event _DVideoCapEvents_DeviceChangeEventHandler DeviceChange { add { events.DeviceChange += value; } remove { events.DeviceChange -= value; } }
        public event _DVideoCapEvents_SampleBufferEventHandler SampleBuffer { add { events.SampleBuffer += value; } remove { events.SampleBuffer -= value; } }
        public event _DVideoCapEvents_KeyDownEventHandler KeyDown { add { events.KeyDown += value; } remove { events.KeyDown -= value; } }
        public event _DVideoCapEvents_KeyUpEventHandler KeyUp { add { events.KeyUp += value; } remove { events.KeyUp -= value; } }
        public event _DVideoCapEvents_CustomVideoFormatErrorEventHandler CustomVideoFormatError { add { events.CustomVideoFormatError += value; } remove { events.CustomVideoFormatError -= value; } }
        public event _DVideoCapEvents_FullScreenKeyDownEventHandler FullScreenKeyDown { add { events.FullScreenKeyDown += value; } remove { events.FullScreenKeyDown -= value; } }
        public event _DVideoCapEvents_FullScreenKeyUpEventHandler FullScreenKeyUp { add { events.FullScreenKeyUp += value; } remove { events.FullScreenKeyUp -= value; } }

        // The control's one connection point, for _DVideoCapEvents.
        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP) => ppCP = riid == typeof(_DVideoCapEvents).GUID ? this : null;
        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) => throw new NotSupportedException();
        public void GetConnectionInterface(out Guid pIID) => pIID = typeof(_DVideoCapEvents).GUID;
        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) => ppCPC = this;
        public void EnumConnections(out IEnumConnections ppEnum) => throw new NotSupportedException();

        public void Advise(object pUnkSink, out int pdwCookie) {
            pdwCookie = ++nextCookie;
            // A sink without _DVideoCapEvents throws InvalidCastException in this cast, whereas
            // IConnectionPoint::Advise on a COM object returns CONNECT_E_CANNOTCONNECT.
            sinks.Add(pdwCookie, (_DVideoCapEvents)pUnkSink);
        }

        /// <summary>
        /// An unknown cookie is ignored here, while IConnectionPoint::Unadvise on a COM object
        /// fails with CONNECT_E_NOCONNECTION.
        /// </summary>
        public void Unadvise(int dwCookie) => sinks.Remove(dwCookie);
    }

    /// <summary>A picture of a snapshot: its handle names the snapshot, its size is in HIMETRIC.</summary>
    public class StandInPicture : stdole.StdPicture {
        public StandInPicture(int handle, Size pixels) {
            Handle = handle;
            Width = pixels.Width * 2540 / 96;
            Height = pixels.Height * 2540 / 96;
        }

        public int Handle { get; }
        public int hPal { get; set; }
        public short Type => 1; // PICTYPE_BITMAP
        public int Width { get; }
        public int Height { get; }
        /// <summary>
        /// Render always throws here, while a COM picture draws itself into the given device
        /// context.
        /// </summary>
        public void Render(int hdc, int x, int y, int cx, int cy, int xSrc, int ySrc, int cxSrc, int cySrc, IntPtr prcWBounds) => throw new NotSupportedException();
    }
}
