using System;
using System.Runtime.InteropServices;

namespace VIDEOCAPLib {
    /// <summary>
    /// This is the sink that _DVideoCapEvents_EventProvider advises on the control's connection
    /// point for one handler. The control calls it by DispId, and each call goes on to the handler
    /// where the handler is of that event's delegate type. KeyCode and pBuffer go on by reference,
    /// so what the handler writes goes back to the control.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _DVideoCapEvents_SinkHelper : _DVideoCapEvents {
        internal readonly Delegate Handler;
        internal int Cookie;

        internal _DVideoCapEvents_SinkHelper(Delegate handler) {
            Handler = handler;
        }

        public void Click() {
            (Handler as _DVideoCapEvents_ClickEventHandler)?.Invoke();
        }

        public void MouseMove(short Button, short Shift, int x, int y) {
            (Handler as _DVideoCapEvents_MouseMoveEventHandler)?.Invoke(Button, Shift, x, y);
        }

        public void DblClick() {
            (Handler as _DVideoCapEvents_DblClickEventHandler)?.Invoke();
        }

        public void Capturing(int lFrame, int lDropFrame) {
            (Handler as _DVideoCapEvents_CapturingEventHandler)?.Invoke(lFrame, lDropFrame);
        }

        public void DeviceChange() {
            (Handler as _DVideoCapEvents_DeviceChangeEventHandler)?.Invoke();
        }

        public void SampleBuffer(short iwidth, short iheight, double iSampleTime, ref int pBuffer, int iBufferLen) {
            (Handler as _DVideoCapEvents_SampleBufferEventHandler)?.Invoke(iwidth, iheight, iSampleTime, ref pBuffer, iBufferLen);
        }

        public void KeyDown(ref short KeyCode, short Shift) {
            (Handler as _DVideoCapEvents_KeyDownEventHandler)?.Invoke(ref KeyCode, Shift);
        }

        public void KeyUp(ref short KeyCode, short Shift) {
            (Handler as _DVideoCapEvents_KeyUpEventHandler)?.Invoke(ref KeyCode, Shift);
        }

        public void CustomVideoFormatError() {
            (Handler as _DVideoCapEvents_CustomVideoFormatErrorEventHandler)?.Invoke();
        }

        public void FullScreenKeyDown(short iChar, short iFlags) {
            (Handler as _DVideoCapEvents_FullScreenKeyDownEventHandler)?.Invoke(iChar, iFlags);
        }

        public void FullScreenKeyUp(short iChar, short iFlags) {
            (Handler as _DVideoCapEvents_FullScreenKeyUpEventHandler)?.Invoke(iChar, iFlags);
        }
    }
}
