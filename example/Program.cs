// Drives every job of VIDEOCAPLib against the stand-in control in stubs/: usage VideoCapExample OUTDIR
using System;
using System.IO;
using VIDEOCAPLib;
using VIDEOCAPLib.Stubs;

namespace VideoCapExample {
    /// <summary>
    /// Runs a fixed script through the control and collection interfaces of VIDEOCAPLib, using
    /// VideoCapStandIn and the collection classes, and prints each result and each event to the
    /// console. A console handler is added to every event first. Events fired by the control's Play
    /// methods and by PlugInDevice therefore print between the results. The control keeps
    /// registration, the selected device, running and paused flags, its last frame and a snapshot
    /// list, so the order of calls decides every printed value.
    /// </summary>
    public static class Program {
        public static void Main(string[] args) {
            // A missing argument throws IndexOutOfRangeException, and the directory must already
            // exist for the two snapshot saves.
            string outDir = args[0];
            var control = new VideoCapStandIn(2, "USB Camera", "Capture Card");
            VideoCap cap = control;
            cap.Click += () => Console.WriteLine("event Click");
            cap.DblClick += () => Console.WriteLine("event DblClick");
            cap.MouseMove += (button, shift, x, y) => Console.WriteLine($"event MouseMove button {button} shift {shift} at {x},{y}");
            cap.Capturing += (frame, dropFrame) => Console.WriteLine($"event Capturing frames {frame} dropped {dropFrame}");
            cap.DeviceChange += () => Console.WriteLine("event DeviceChange");
            cap.SampleBuffer += (short width, short height, double time, ref int buffer, int length) =>
                Console.WriteLine($"event SampleBuffer {width}x{height} first pixel {buffer:X8} length {length}");
            cap.KeyDown += (ref short keyCode, short shift) => Console.WriteLine($"event KeyDown {keyCode} shift {shift}");
            cap.KeyUp += (ref short keyCode, short shift) => Console.WriteLine($"event KeyUp {keyCode} shift {shift}");
            cap.CustomVideoFormatError += () => Console.WriteLine("event CustomVideoFormatError");
            cap.FullScreenKeyDown += (key, flags) => Console.WriteLine($"event FullScreenKeyDown {key} flags {flags}");
            cap.FullScreenKeyUp += (key, flags) => Console.WriteLine($"event FullScreenKeyUp {key} flags {flags}");

            // DeviceChange fires only while registered, so PlugInDevice prints it once; the device
            // list becomes USB Camera, Capture Card, Webcam.
            cap.RegisterMsg();
            control.PlugInDevice("Webcam");
            cap.UnRegisterMsg();
            // Index 0 is within the three devices, so Start returns 1; an index past the list
            // selects no device and Start would return 0.
            cap.RefreshVideoDevice(0);
            Console.WriteLine($"RefreshAudioInputPin(1): {cap.RefreshAudioInputPin(1)}");
            Console.WriteLine($"Start: {cap.Start()}");
            // Four values fill the 2 by 2 frame, so it is kept: SampleBuffer shows FFFF0000 and
            // length 4, then Capturing 1 0. The next single value does not fit, so it fires
            // CustomVideoFormatError and Capturing 1 1, and the kept frame stays as it was.
            control.PlayFrame(2, 2, new[] { unchecked((int)0xFFFF0000), unchecked((int)0xFF00FF00), unchecked((int)0xFF0000FF), -1 });
            control.PlayFrame(2, 2, new[] { 0 });
            Console.WriteLine($"SnapShot: {cap.SnapShot(Path.Combine(outDir, "snapshot.bmp"))}");
            Console.WriteLine($"SnapShotJPEG: {cap.SnapShotJPEG(Path.Combine(outDir, "snapshot.jpg"), 90)}");
            // Each picture copies the last frame into the snapshot list and uses its place,
            // counted from 1, as its handle: 1 here. The 2 pixels give 2*2540/96 = 52 HIMETRIC
            // each way.
            stdole.StdPicture picture = cap.SnapShot2Picture();
            Console.WriteLine($"SnapShot2Picture: handle {picture.Handle}, {picture.Width}x{picture.Height} HIMETRIC");
            cap.ReleasePictureBox(picture);
            // The released slot stays in the list as null, so this copy gets handle 2.
            Console.WriteLine($"SnapShot2HBITMAP: {cap.SnapShot2HBITMAP()}");
            Console.WriteLine($"ScanTVChannels: {cap.ScanTVChannels()}");
            cap.ResizeControl(320, 240);
            Console.WriteLine($"ResizeControl: {control.Size}");
            control.PlayClick();
            control.PlayDblClick();
            control.PlayMouseMove(1, 0, 10, 20);
            Console.WriteLine($"key kept: {control.PlayKey(65, 0)}");
            cap.ShowFullScreen(true);
            control.PlayKey(27, 0);
            cap.ShowFullScreen(false);
            // Any absolute URI starts the control, and the user and password go unused; the next
            // StartIPCamera's string is not one, so that call returns 0.
            Console.WriteLine($"StartIPCamera: {cap.StartIPCamera("http://camera.invalid/video", "user", "secret")}");
            cap.StopIPCamera();
            Console.WriteLine($"StartIPCamera(not a URL): {cap.StartIPCamera("camera", "user", "secret")}");
            cap.RefreshVideoDevice(1);
            Console.WriteLine($"Start: {cap.Start()}");
            Console.WriteLine($"ShowVideoCapturePropertyPage: {cap.ShowVideoCapturePropertyPage(0)}");
            Console.WriteLine($"ShowVideoFormatPropertyPage: {cap.ShowVideoFormatPropertyPage(0)}");
            Console.WriteLine($"ShowAudioCapturePropertyPage: {cap.ShowAudioCapturePropertyPage(0)}");
            Console.WriteLine($"ShowCrossbarPropertyPage: {cap.ShowCrossbarPropertyPage(0)}");
            cap.AboutBox();
            // A frame sent while paused is neither shown nor counted, so only the one after Resume
            // prints: 1 by 1, 00000000, then Capturing 2 1.
            cap.Pause();
            control.PlayFrame(1, 1, new[] { 0 });
            cap.Resume();
            control.PlayFrame(1, 1, new[] { 0 });
            cap.Stop();
            Console.WriteLine($"ScanTVChannels after Stop: {cap.ScanTVChannels()}");

            VideoCompressor compressor = new VideoCompressorStandIn(true);
            Console.WriteLine($"VideoCompressor.ShowPropertyPage: {compressor.ShowPropertyPage()}");
            VideoCompressors compressors = new VideoCompressorsStandIn(new[] { "MJPEG", "H.264" }, "H.264");
            short h264 = compressors.FindVideoCompressor("H.264");
            Console.WriteLine($"VideoCompressors: H.264 at {h264}, name {compressors.FindVideoCompressorName(h264)}, "
                + $"property page {compressors.HasPropertyPage(h264)}, shown {compressors.ShowPropertyPage(h264)}, VP9 at {compressors.FindVideoCompressor("VP9")}");
            VideoFormats formats = new VideoFormatsStandIn("640x480", "1280x720");
            short hd = formats.FindVideoFormat("1280x720");
            Console.WriteLine($"VideoFormats: {formats.FindVideoFormatName(hd)} at {hd} is {formats.FindVideoFormatWidth(hd)} by {formats.FindVideoFormatHeight(hd)}");
            VideoInputs inputs = new VideoInputsStandIn("Composite", "S-Video");
            Console.WriteLine($"VideoInputs: S-Video at {inputs.FindVideoInput("S-Video")}, index 0 is {inputs.FindVideoInputName(0)}");
            WMVProfiles profiles = new WMVProfilesStandIn(new[] { "Broadband", "Dial-up" }, new[] { "Video for broadband", "Video for dial-up" });
            short broadband = profiles.FindWMVProfile("Broadband");
            Console.WriteLine($"WMVProfiles: {profiles.FindWMVProfileName(broadband)} at {broadband}: {profiles.FindWMVProfileDesc(broadband)}");
            // Cast<string> throws if a collection yields anything but strings.
            foreach (System.Collections.IEnumerable list in new System.Collections.IEnumerable[] { compressors, formats, inputs, profiles }) {
                Console.WriteLine("foreach: " + string.Join(", ", System.Linq.Enumerable.Cast<string>(list)));
            }
        }
    }
}
