/*
 * Checks that handlers added to VideoCap events are carried by _DVideoCapEvents_EventProvider to
 * sinks that VideoCapStandIn fires, with their arguments and ref values intact. It also checks
 * that removing a handler or disposing a provider unadvises its sinks. xUnit makes a new class
 * instance per test, so each test has its own one-device control and an empty heard list.
 */
using System.Collections.Generic;
using VIDEOCAPLib;
using VIDEOCAPLib.Stubs;
using Xunit;

namespace VIDEOCAPLib.Tests {
    /// <summary>
    /// Handlers added to the control's events reach it through _DVideoCapEvents_EventProvider and
    /// its sink helpers, advised on the stand-in control's connection point.
    /// </summary>
    public class EventProviderTests {
        private readonly VideoCapStandIn control = new VideoCapStandIn(1, "Camera");
        private readonly List<string> heard = new List<string>();

        [Fact]
        public void EveryEventReachesItsHandlerWithItsArguments() {
            VideoCap cap = control;
            cap.Click += () => heard.Add("Click");
            cap.DblClick += () => heard.Add("DblClick");
            cap.MouseMove += (button, shift, x, y) => heard.Add($"MouseMove {button} {shift} {x} {y}");
            cap.Capturing += (frame, dropFrame) => heard.Add($"Capturing {frame} {dropFrame}");
            cap.DeviceChange += () => heard.Add("DeviceChange");
            cap.SampleBuffer += (short width, short height, double time, ref int buffer, int length) => heard.Add($"SampleBuffer {width} {height} {buffer} {length}");
            cap.KeyDown += (ref short keyCode, short shift) => heard.Add($"KeyDown {keyCode} {shift}");
            cap.KeyUp += (ref short keyCode, short shift) => heard.Add($"KeyUp {keyCode} {shift}");
            cap.CustomVideoFormatError += () => heard.Add("CustomVideoFormatError");
            cap.FullScreenKeyDown += (key, flags) => heard.Add($"FullScreenKeyDown {key} {flags}");
            cap.FullScreenKeyUp += (key, flags) => heard.Add($"FullScreenKeyUp {key} {flags}");

            control.PlayClick();
            control.PlayDblClick();
            control.PlayMouseMove(1, 2, 30, 40);
            // RegisterMsg must come first, or PlugInDevice adds Webcam without firing
            // DeviceChange.
            cap.RegisterMsg();
            control.PlugInDevice("Webcam");
            cap.RefreshVideoDevice(0);
            cap.Start();
            // Two values fill 1 by 2, so SampleBuffer gets 7 and length 2 and Capturing 1 0
            // follows. One value cannot fill 2 by 2, which gives CustomVideoFormatError and then
            // Capturing 1 1.
            control.PlayFrame(1, 2, new[] { 7, 8 });
            control.PlayFrame(2, 2, new[] { 7 });
            control.PlayKey(65, 1);
            cap.ShowFullScreen(true);
            control.PlayKey(27, 4);

            Assert.Equal(new[] {
                "Click", "DblClick", "MouseMove 1 2 30 40", "DeviceChange",
                "SampleBuffer 1 2 7 2", "Capturing 1 0", "CustomVideoFormatError", "Capturing 1 1",
                "KeyDown 65 1", "KeyUp 65 1", "FullScreenKeyDown 27 4", "FullScreenKeyUp 27 4",
            }, heard);
        }

        [Fact]
        public void AKeyCodeThatAHandlerWritesGoesBackToTheControl() {
            VideoCap cap = control;
            cap.KeyDown += (ref short keyCode, short shift) => keyCode = 0;
            // PlayKey passes keyCode by ref and returns it, so 0 comes back only if the handler's
            // write travels back through the provider to the control.
            Assert.Equal(0, control.PlayKey(65, 0));
        }

        [Fact]
        public void ARemovedHandlerIsUnadvisedWhileAnotherStaysAdvised() {
            VideoCap cap = control;
            _DVideoCapEvents_ClickEventHandler removed = () => heard.Add("removed");
            cap.Click += removed;
            cap.Click += () => heard.Add("kept");
            cap.Click -= removed;
            control.PlayClick();
            Assert.Equal(new[] { "kept" }, heard);
            // AdvisedSinks is the size of the control's sink table, so this checks the connection
            // point itself, not only which handlers ran.
            Assert.Equal(1, control.AdvisedSinks);
        }

        [Fact]
        public void DisposingTheProviderUnadvisesEverySink() {
            var provider = new _DVideoCapEvents_EventProvider(control);
            provider.Click += () => heard.Add("Click");
            provider.DblClick += () => heard.Add("DblClick");
            // The control's own provider has no handlers in this test, so a count of 0 afterwards
            // means Dispose removed every sink this provider advised.
            provider.Dispose();
            control.PlayClick();
            Assert.Empty(heard);
            Assert.Equal(0, control.AdvisedSinks);
        }
    }
}
