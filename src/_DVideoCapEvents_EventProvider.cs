using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace VIDEOCAPLib {
    /// <summary>
    /// This is what the runtime calls when a program adds or removes a handler of
    /// _DVideoCapEvents_Event on the control. It is made over the control, an
    /// IConnectionPointContainer. Each handler added is advised on the control's connection point
    /// for _DVideoCapEvents in a sink helper of its own, and removing it unadvises that sink.
    /// </summary>
    [ComVisible(false)]
    public sealed class _DVideoCapEvents_EventProvider : _DVideoCapEvents_Event, IDisposable {
        private readonly IConnectionPointContainer container;
        private readonly List<_DVideoCapEvents_SinkHelper> sinks = new List<_DVideoCapEvents_SinkHelper>();
        private IConnectionPoint point;

        public _DVideoCapEvents_EventProvider(object pointContainer) {
            container = (IConnectionPointContainer)pointContainer;
        }

        private void Advise(Delegate handler) {
            if (point == null) {
                Guid iid = typeof(_DVideoCapEvents).GUID;
                container.FindConnectionPoint(ref iid, out point);
            }
            var sink = new _DVideoCapEvents_SinkHelper(handler);
            point.Advise(sink, out sink.Cookie);
            sinks.Add(sink);
        }

        private void Unadvise(Delegate handler) {
            int index = sinks.FindIndex(sink => Equals(sink.Handler, handler));
            if (index < 0) {
                return;
            }
            point.Unadvise(sinks[index].Cookie);
            sinks.RemoveAt(index);
            if (sinks.Count == 0) {
                ReleasePoint();
            }
        }

        /// <summary>
        /// The connection point is let go once no sink is left. Only a COM object has a reference
        /// count to release.
        /// </summary>
        private void ReleasePoint() {
            if (point != null && Marshal.IsComObject(point)) {
                Marshal.ReleaseComObject(point);
            }
            point = null;
        }

        public void Dispose() {
            foreach (var sink in sinks) {
                point.Unadvise(sink.Cookie);
            }
            sinks.Clear();
            ReleasePoint();
        }

        public event _DVideoCapEvents_ClickEventHandler Click {
            add { Advise(value); }
            remove { Unadvise(value); }
        }

        public event _DVideoCapEvents_MouseMoveEventHandler MouseMove {
            add { Advise(value); }
            remove { Unadvise(value); }
        }

        public event _DVideoCapEvents_DblClickEventHandler DblClick {
            add { Advise(value); }
            remove { Unadvise(value); }
        }

        public event _DVideoCapEvents_CapturingEventHandler Capturing {
            add { Advise(value); }
            remove { Unadvise(value); }
        }

        public event _DVideoCapEvents_DeviceChangeEventHandler DeviceChange {
            add { Advise(value); }
            remove { Unadvise(value); }
        }

        public event _DVideoCapEvents_SampleBufferEventHandler SampleBuffer {
            add { Advise(value); }
            remove { Unadvise(value); }
        }

        public event _DVideoCapEvents_KeyDownEventHandler KeyDown {
            add { Advise(value); }
            remove { Unadvise(value); }
        }

        public event _DVideoCapEvents_KeyUpEventHandler KeyUp {
            add { Advise(value); }
            remove { Unadvise(value); }
        }

        public event _DVideoCapEvents_CustomVideoFormatErrorEventHandler CustomVideoFormatError {
            add { Advise(value); }
            remove { Unadvise(value); }
        }

        public event _DVideoCapEvents_FullScreenKeyDownEventHandler FullScreenKeyDown {
            add { Advise(value); }
            remove { Unadvise(value); }
        }

        public event _DVideoCapEvents_FullScreenKeyUpEventHandler FullScreenKeyUp {
            add { Advise(value); }
            remove { Unadvise(value); }
        }
    }
}
