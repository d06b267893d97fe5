using System.Runtime.InteropServices;

namespace VIDEOCAPLib {
    /// <summary>
    /// This is the control's coclass interface: `new VideoCap()` creates VideoCapClass. It shares
    /// the GUID of _DVideoCap and adds the managed events of _DVideoCapEvents_Event.
    /// </summary>
    [ComImport, Guid("43510FCA-3010-43D1-9952-B8B712B9869C"), CoClass(typeof(VideoCapClass))]
    public interface VideoCap : _DVideoCap, _DVideoCapEvents_Event {
    }

    /// <summary>
    /// These are the managed events for the methods of _DVideoCapEvents. Adding a handler goes
    /// through _DVideoCapEvents_EventProvider, which advises a sink on the control's connection
    /// point.
    /// </summary>
    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden), ComEventInterface(typeof(_DVideoCapEvents), typeof(_DVideoCapEvents_EventProvider))]
    public interface _DVideoCapEvents_Event {
        event _DVideoCapEvents_ClickEventHandler Click;
        event _DVideoCapEvents_MouseMoveEventHandler MouseMove;
        event _DVideoCapEvents_DblClickEventHandler DblClick;
        event _DVideoCapEvents_CapturingEventHandler Capturing;
        event _DVideoCapEvents_DeviceChangeEventHandler DeviceChange;
        event _DVideoCapEvents_SampleBufferEventHandler SampleBuffer;
        event _DVideoCapEvents_KeyDownEventHandler KeyDown;
        event _DVideoCapEvents_KeyUpEventHandler KeyUp;
        event _DVideoCapEvents_CustomVideoFormatErrorEventHandler CustomVideoFormatError;
        event _DVideoCapEvents_FullScreenKeyDownEventHandler FullScreenKeyDown;
        event _DVideoCapEvents_FullScreenKeyUpEventHandler FullScreenKeyUp;
    }
}
