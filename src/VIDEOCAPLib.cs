/*
 * Binds managed code to a COM video capture ActiveX control and its collection objects, so a .NET
 * program can create the control, drive it and receive its events. Creating VideoCapClass with new
 * instantiates the COM object registered under its Guid. Calls on the control then reach the COM
 * object through the IDispatch interface _DVideoCap, matched by DispId, and the runtime supplies
 * every member body, so no managed state lives in these types. Events flow the other way: the
 * control invokes _DVideoCapEvents methods by DispId, and the runtime hands them to delegates
 * subscribed on VideoCapClass. The compressor, format, input and WMV-profile classes offer
 * name-to-index and index-to-name lookups plus DISPID_NEWENUM enumeration, so foreach can walk
 * them.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VIDEOCAPLib {
    /// <summary>
    /// InterfaceIsIDispatch means every call is made through IDispatch::Invoke with the member's
    /// DispId, not through a vtable slot. Member order here therefore does not matter, but each
    /// DispId must match the one the control expects, or the wrong method runs or the call fails.
    /// FHidden keeps the interface out of object browsers.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable), Guid("43510FCA-3010-43D1-9952-B8B712B9869C")]
    public interface _DVideoCap {
        /// <summary>
        /// Every member carries the same MethodImpl flags: InternalCall with MethodCodeType.Runtime
        /// tells the runtime to supply the body through its COM interop layer, and PreserveSig
        /// keeps the declared signature. Start hands back the control's result as a 16-bit short.
        /// </summary>
        [DispId(66), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        short Start();

        [DispId(67), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Stop();

        [DispId(68), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool SnapShot([In, MarshalAs(UnmanagedType.BStr)] string strFileName);

        [DispId(69), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool ScanTVChannels();

        [DispId(70), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool SnapShotJPEG([In, MarshalAs(UnmanagedType.BStr)] string strFileName, [In] short iJPEGQuality);

        [DispId(71), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Pause();

        [DispId(72), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        stdole.StdPicture SnapShot2Picture();

        [DispId(73), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int SnapShot2HBITMAP();

        [DispId(74), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Resume();

        /// <summary>
        /// Width and height are shorts, so the largest size that can be requested is 32767 in
        /// either dimension.
        /// </summary>
        [DispId(75), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ResizeControl([In] short iwidth, [In] short iheight);

        [DispId(76), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool RefreshAudioInputPin([In] short iAudioDeviceIndex);

        /// <summary>
        /// RegisterMsg and UnRegisterMsg take no arguments and return nothing, so any outcome is
        /// visible only through the control's later behavior or events.
        /// </summary>
        [DispId(77), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void RegisterMsg();

        [DispId(78), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ShowFullScreen([In] bool bFullScreen);

        [DispId(79), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void StopIPCamera();

        [DispId(80), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void UnRegisterMsg();

        [DispId(81), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void RefreshVideoDevice([In] short iVideoDeviceIndex);

        /// <summary>
        /// Each of the four Show...PropertyPage members takes the owner window handle as a 32-bit
        /// int and reports its outcome as a bool.
        /// </summary>
        [DispId(82), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool ShowVideoCapturePropertyPage([In] int hOwnerHandle);

        [DispId(83), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool ShowVideoFormatPropertyPage([In] int hOwnerHandle);

        [DispId(84), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool ShowAudioCapturePropertyPage([In] int hOwnerHandle);

        [DispId(85), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool ShowCrossbarPropertyPage([In] int hOwnerHandle);

        /// <summary>
        /// The URL, user ID and password are each passed as a separate BSTR argument, and the
        /// result is a short, like Start's.
        /// </summary>
        [DispId(86), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        short StartIPCamera([In, MarshalAs(UnmanagedType.BStr)] string strURL, [In, MarshalAs(UnmanagedType.BStr)] string strUserID, [In, MarshalAs(UnmanagedType.BStr)] string strPassword);

        /// <summary>
        /// The parameter has the same stdole.StdPicture type that SnapShot2Picture returns.
        /// </summary>
        [DispId(87), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void ReleasePictureBox([In, MarshalAs(UnmanagedType.Interface)] stdole.StdPicture pic);

        /// <summary>
        /// -552 is the standard OLE DISPID_ABOUTBOX, the id that containers invoke to show a
        /// control's About box.
        /// </summary>
        [DispId(-552), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void AboutBox();
    }

    /// <summary>
    /// ComImport with a Guid makes new VideoCapClass() create the COM object through that CLSID.
    /// The type-library flags mark it creatable, licensed and an ActiveX control.
    /// ClassInterfaceType.None means no class interface is generated, so callers reach the object
    /// through the implemented interfaces. ComSourceInterfaces takes a null-separated list of event
    /// interface names ending in a double null; here it lists only _DVideoCapEvents.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("AA408ECC-E50B-401F-8036-021E81B9E5A1"), TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FLicensed | TypeLibTypeFlags.FControl), ComSourceInterfaces("VIDEOCAPLib._DVideoCapEvents\0\0")]
    public class VideoCapClass : _DVideoCap, VideoCap, _DVideoCapEvents_Event {
        /// <summary>
        /// Each method repeats the DispId of the matching _DVideoCap member, and the call is
        /// forwarded to the same COM object. If a DispId is changed in one place, it must be
        /// changed in the other.
        /// </summary>
        [DispId(66), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short Start();

        [DispId(67), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Stop();

        [DispId(68), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool SnapShot([In, MarshalAs(UnmanagedType.BStr)] string strFileName);

        [DispId(69), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool ScanTVChannels();

        [DispId(70), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool SnapShotJPEG([In, MarshalAs(UnmanagedType.BStr)] string strFileName, short iJPEGQuality);

        [DispId(71), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Pause();

        [DispId(72), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern stdole.StdPicture SnapShot2Picture();

        [DispId(73), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int SnapShot2HBITMAP();

        [DispId(74), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Resume();

        [DispId(75), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ResizeControl([In] short iwidth, [In] short iheight);

        [DispId(76), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool RefreshAudioInputPin([In] short iAudioDeviceIndex);

        [DispId(77), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RegisterMsg();

        [DispId(78), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ShowFullScreen([In] bool bFullScreen);

        [DispId(79), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void StopIPCamera();

        [DispId(80), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void UnRegisterMsg();

        [DispId(81), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RefreshVideoDevice(short iVideoDeviceIndex);

        [DispId(82), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool ShowVideoCapturePropertyPage([In] int hOwnerHandle);

        [DispId(83), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool ShowVideoFormatPropertyPage([In] int hOwnerHandle);

        [DispId(84), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool ShowAudioCapturePropertyPage([In] int hOwnerHandle);

        [DispId(85), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool ShowCrossbarPropertyPage([In] int hOwnerHandle);

        [DispId(86), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short StartIPCamera([In, MarshalAs(UnmanagedType.BStr)] string strURL, [In, MarshalAs(UnmanagedType.BStr)] string strUserID, [In, MarshalAs(UnmanagedType.BStr)] string strPassword);

        [DispId(87), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ReleasePictureBox([In, MarshalAs(UnmanagedType.Interface)] stdole.StdPicture pic);

        [DispId(-552), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AboutBox();

        /// <summary>
        /// The runtime routes these events through _DVideoCapEvents_EventProvider, named by the
        /// ComEventInterface attribute of _DVideoCapEvents_Event.
        /// </summary>
        public virtual extern event _DVideoCapEvents_ClickEventHandler Click;
        /// <summary>
        /// The arguments each handler receives correspond to the _DVideoCapEvents method of the
        /// same name. MouseMove, for example, carries Button, Shift and the pixel x and y.
        /// </summary>
        public virtual extern event _DVideoCapEvents_MouseMoveEventHandler MouseMove;
        public virtual extern event _DVideoCapEvents_DblClickEventHandler DblClick;
        /// <summary>
        /// Capturing is raised when the control invokes DispId 1 and delivers lFrame and lDropFrame
        /// as ints.
        /// </summary>
        public virtual extern event _DVideoCapEvents_CapturingEventHandler Capturing;
        public virtual extern event _DVideoCapEvents_DeviceChangeEventHandler DeviceChange;
        /// <summary>
        /// SampleBuffer comes from DispId 3, whose source method passes width, height, sample time,
        /// a by-reference buffer argument and a buffer length.
        /// </summary>
        public virtual extern event _DVideoCapEvents_SampleBufferEventHandler SampleBuffer;
        public virtual extern event _DVideoCapEvents_KeyDownEventHandler KeyDown;
        public virtual extern event _DVideoCapEvents_KeyUpEventHandler KeyUp;
        /// <summary>
        /// CustomVideoFormatError comes from DispId 4 and carries no arguments.
        /// </summary>
        public virtual extern event _DVideoCapEvents_CustomVideoFormatErrorEventHandler CustomVideoFormatError;
        public virtual extern event _DVideoCapEvents_FullScreenKeyDownEventHandler FullScreenKeyDown;
        public virtual extern event _DVideoCapEvents_FullScreenKeyUpEventHandler FullScreenKeyUp;
    }

    /// <summary>
    /// ComVisible(false) keeps these delegate types out of anything exported to COM; they exist
    /// only for managed subscribers. Their parameter lists must stay identical to the corresponding
    /// _DVideoCapEvents methods, because the control's arguments are bound to them in order.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DVideoCapEvents_CapturingEventHandler(int lFrame, int lDropFrame);
    /// <summary>
    /// Click, CustomVideoFormatError, DblClick and DeviceChange all take no parameters, matching
    /// their parameterless source methods.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DVideoCapEvents_ClickEventHandler();
    [ComVisible(false)]
    public delegate void _DVideoCapEvents_CustomVideoFormatErrorEventHandler();
    [ComVisible(false)]
    public delegate void _DVideoCapEvents_DblClickEventHandler();
    [ComVisible(false)]
    public delegate void _DVideoCapEvents_DeviceChangeEventHandler();

    /// <summary>
    /// This is the source interface that the control calls into. An incoming Invoke is matched by
    /// DispId, so the DispIds, not the method names, decide which event fires. FDispatchable marks
    /// it as IDispatch-based.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("B8444C01-539F-4776-B092-F593B7AE8CC2")]
    public interface _DVideoCapEvents {
        /// <summary>
        /// -600 is the standard OLE DISPID_CLICK. -601, -602, -604 and -606 below are the stock
        /// DblClick, KeyDown, KeyUp and MouseMove ids.
        /// </summary>
        [DispId(-600), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Click();

        /// <summary>
        /// The stdole.OLE_XPOS_PIXELS and OLE_YPOS_PIXELS aliases mark x and y as pixel
        /// coordinates, while Button and Shift arrive as shorts.
        /// </summary>
        [DispId(-606), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void MouseMove([In] short Button, [In] short Shift, [ComAliasName("stdole.OLE_XPOS_PIXELS"), In] int x, [ComAliasName("stdole.OLE_YPOS_PIXELS"), In] int y);

        [DispId(-601), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void DblClick();

        /// <summary>
        /// DispIds 1 to 6 are the control's own events, separate from the negative stock-event ids.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void Capturing([In] int lFrame, [In] int lDropFrame);

        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void DeviceChange();

        /// <summary>
        /// Width and height are shorts and the sample time is a double. pBuffer is passed by
        /// reference as a single int, with iBufferLen sent alongside it as a separate int.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void SampleBuffer([In] short iwidth, [In] short iheight, [In] double iSampleTime, ref int pBuffer, [In] int iBufferLen);

        /// <summary>
        /// Because KeyCode is passed by reference, a value the handler assigns is passed back to
        /// the control when the event returns. The same applies to KeyUp.
        /// </summary>
        [DispId(-602), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void KeyDown(ref short KeyCode, [In] short Shift);

        [DispId(-604), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void KeyUp(ref short KeyCode, [In] short Shift);

        [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void CustomVideoFormatError();

        /// <summary>
        /// iChar and iFlags are passed by value here, so unlike KeyDown, the handler cannot send a
        /// changed key back.
        /// </summary>
        [DispId(5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void FullScreenKeyDown([In] short iChar, [In] short iFlags);

        [DispId(6), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void FullScreenKeyUp([In] short iChar, [In] short iFlags);
    }

    /// <summary>
    /// FCanCreate lets new VideoCompressorClass() create the COM object from this CLSID. Its only
    /// member opens a property page without needing an index.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("2D4001B8-FF82-40BC-9D44-6FE62719D870")]
    public class VideoCompressorClass : IVideoCompressor, VideoCompressor {
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool ShowPropertyPage();
    }

    /// <summary>
    /// The collection is enumerable because IEnumerable maps to the DispId -4 member below. Lookups
    /// translate between a name and a short position.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("36EFD2AC-43C5-497A-959D-24E1C1B42D10")]
    public class VideoCompressorsClass : IVideoCompressors, VideoCompressors, IEnumerable {
        /// <summary>
        /// The name goes in as a BSTR and the result is a short. The value returned when no
        /// compressor matches is decided by the control.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short FindVideoCompressor([In, MarshalAs(UnmanagedType.BStr)] string strName);

        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string FindVideoCompressorName(short index);

        /// <summary>
        /// ShowPropertyPage and HasPropertyPage take the same kind of short index as
        /// FindVideoCompressorName. This lets a caller check HasPropertyPage for a position before
        /// asking for its page.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool ShowPropertyPage(short iIndex);

        [DispId(5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool HasPropertyPage(short iIndex);

        /// <summary>
        /// DispId -4 is DISPID_NEWENUM. The custom marshaler turns the control's IEnumVARIANT into
        /// a managed IEnumerator, which lets foreach walk the collection. FRestricted hides the member
        /// from scripting clients. The marshaler assembly reference must stay resolvable on the
        /// target framework.
        /// </summary>
        [DispId(-4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
    }

    /// <summary>
    /// The format list follows the compressor collection's pattern of name lookup, per-index
    /// queries and enumeration.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("D1BF552D-235F-487D-B886-BEA11B61149B")]
    public class VideoFormatsClass : IVideoFormats, VideoFormats, IEnumerable {
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short FindVideoFormat([In, MarshalAs(UnmanagedType.BStr)] string strVideoFormat);

        /// <summary>
        /// Height and width come back as ints for a given short index, so the two calls must be
        /// made with the same index to describe one format.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int FindVideoFormatHeight(short index);

        [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int FindVideoFormatWidth(short index);

        [DispId(5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string FindVideoFormatName(short index);

        /// <summary>
        /// Enumeration uses the same IEnumVARIANT bridge as the compressor collection. The
        /// IEnumerator is non-generic, so each item arrives as object and a foreach variable of
        /// another type causes a cast per item.
        /// </summary>
        [DispId(-4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
    }

    /// <summary>
    /// The input collection has a name-to-index lookup, an index-to-name lookup and enumeration; it
    /// has no property-page members.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None), Guid("A70FCE9D-3CAF-4BB1-81D1-122378FB2BAC")]
    public class VideoInputsClass : IVideoInputs, VideoInputs, IEnumerable {
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short FindVideoInput([In, MarshalAs(UnmanagedType.BStr)] string strVideoInput);

        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string FindVideoInputName(short index);

        [DispId(-4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
    }

    /// <summary>
    /// Like the other collections, this one is created from its CLSID with new and walked with
    /// foreach.
    /// </summary>
    [ComImport, Guid("C074F5D8-D530-45CF-A1DE-B492D499967C"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class WMVProfilesClass : IWMVProfiles, WMVProfiles, IEnumerable {
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern short FindWMVProfile([In, MarshalAs(UnmanagedType.BStr)] string strProfile);

        /// <summary>
        /// FindWMVProfileDesc and FindWMVProfileName take the same short index, so they give two
        /// strings describing one profile position.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string FindWMVProfileDesc(short index);

        [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string FindWMVProfileName(short index);

        [DispId(-4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
    }
}
