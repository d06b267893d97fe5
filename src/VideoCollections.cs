/*
 * Gives managed code the automation interfaces of the capture library's video compressor and of
 * its four collections: compressors, formats, inputs and WMV profiles. Each object has an
 * IDispatch interface whose members are called by DispId. Each also has an empty interface with
 * the same GUID, whose CoClass attribute names the class to create. In each collection a Find
 * method turns a name into a short index. The other members take that index back to read a name,
 * size or description, or to show a property page. The collections also hand out a DISPID_NEWENUM
 * enumerator, which is what lets foreach walk them.
 */
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace VIDEOCAPLib {
    /// <summary>
    /// This is the dispinterface of VideoCompressorClass. Its DispIds must match the class's.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("0D467C19-9657-45E0-B8D8-26F23BEBD051")]
    public interface IVideoCompressor {
        /// <summary>
        /// Calls go through IDispatch by this number, not by the name, so a rename is harmless but
        /// a changed number reaches a different member. InternalCall with MethodCodeType.Runtime
        /// means the runtime, not C#, supplies the body.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool ShowPropertyPage();
    }

    /// <summary>
    /// Sharing the GUID and naming VideoCompressorClass in CoClass lets C# write new
    /// VideoCompressor() to create that class; InteropContractTests checks the GUID, the CoClass
    /// and the inheritance for each such pair.
    /// </summary>
    [ComImport, Guid("0D467C19-9657-45E0-B8D8-26F23BEBD051"), CoClass(typeof(VideoCompressorClass))]
    public interface VideoCompressor : IVideoCompressor {
    }

    /// <summary>
    /// This is the dispinterface of VideoCompressorsClass. Its DispIds must match the class's.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("02AC7F04-55B9-4724-AA15-727F834EDDF9")]
    public interface IVideoCompressors : IEnumerable {
        /// <summary>
        /// The name goes in as a BSTR and a short index comes back; the three members below take
        /// that index, so Program looks H.264 up once and reuses it.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        short FindVideoCompressor([In, MarshalAs(UnmanagedType.BStr)] string strName);

        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string FindVideoCompressorName(short index);

        /// <summary>
        /// DispIds belong to each interface: ShowPropertyPage is 4 here and 2 on IVideoCompressor,
        /// and each must equal its own class's.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool ShowPropertyPage(short iIndex);

        [DispId(5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool HasPropertyPage(short iIndex);

        /// <summary>
        /// DISPID_NEWENUM, as on VideoCompressorsClass.GetEnumerator.
        /// </summary>
        [DispId(-4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
    }

    [ComImport, Guid("02AC7F04-55B9-4724-AA15-727F834EDDF9"), CoClass(typeof(VideoCompressorsClass))]
    public interface VideoCompressors : IVideoCompressors {
    }

    /// <summary>
    /// This is the dispinterface of VideoFormatsClass. Its DispIds must match the class's.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("A1C99ABF-117D-463B-AE1F-B0C265F6A730")]
    public interface IVideoFormats : IEnumerable {
        /// <summary>
        /// One lookup feeds name, width and height, as Program does for 1280x720.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        short FindVideoFormat([In, MarshalAs(UnmanagedType.BStr)] string strVideoFormat);

        /// <summary>
        /// Height is DispId 3 and Width 4, so the numbers follow neither the names nor
        /// width-then-height order; keep each number with its method when members move.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int FindVideoFormatHeight(short index);

        [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int FindVideoFormatWidth(short index);

        [DispId(5), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string FindVideoFormatName(short index);

        /// <summary>
        /// The custom marshaler turns the IEnumVARIANT that the COM object returns for
        /// DISPID_NEWENUM into a .NET IEnumerator. The new keyword hides IEnumerable.GetEnumerator,
        /// so this declaration, with its DispId and marshaler, is the one the interface carries.
        /// </summary>
        [DispId(-4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
    }

    [ComImport, Guid("A1C99ABF-117D-463B-AE1F-B0C265F6A730"), CoClass(typeof(VideoFormatsClass))]
    public interface VideoFormats : IVideoFormats {
    }

    /// <summary>
    /// This is the dispinterface of VideoInputsClass. Its DispIds must match the class's.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("30E7A3A4-8F43-4EA3-BF74-F42438A2D7D9")]
    public interface IVideoInputs : IEnumerable {
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        short FindVideoInput([In, MarshalAs(UnmanagedType.BStr)] string strVideoInput);

        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string FindVideoInputName(short index);

        /// <summary>
        /// The marshaler is found by the assembly-qualified name in MarshalType, so that
        /// CustomMarshalers assembly must load for enumeration to work.
        /// </summary>
        [DispId(-4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
    }

    [ComImport, Guid("30E7A3A4-8F43-4EA3-BF74-F42438A2D7D9"), CoClass(typeof(VideoInputsClass))]
    public interface VideoInputs : IVideoInputs {
    }

    /// <summary>
    /// This is the dispinterface of WMVProfilesClass. Its DispIds must match the class's.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("91131616-DEBE-448E-B9AF-B4C47CB2F3B2")]
    public interface IWMVProfiles : IEnumerable {
        /// <summary>
        /// FindWMVProfileName (DispId 4) and FindWMVProfileDesc (DispId 3) both take this index, so
        /// Program reads name and description from one lookup.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        short FindWMVProfile([In, MarshalAs(UnmanagedType.BStr)] string strProfile);

        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string FindWMVProfileDesc(short index);

        [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string FindWMVProfileName(short index);

        [DispId(-4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
    }

    [ComImport, Guid("91131616-DEBE-448E-B9AF-B4C47CB2F3B2"), CoClass(typeof(WMVProfilesClass))]
    public interface WMVProfiles : IWMVProfiles {
    }
}
