/*
 * Declares a managed view of a COM plate-recognition control and its event source, so managed code
 * can call the control and receive its callbacks. Calls go through IDispatch, which finds each
 * member by its DispId rather than by vtable slot, so the numbers must match the control's type
 * library; the names and order of the members do not. The coclass interface joins the method
 * interface with the managed event interface. The event interface routes handler subscriptions to
 * the source interface, and the control's calls on that interface are delivered to the delegates
 * declared at the end.
 */
namespace SUPPLATELib {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Method interface of the control. ComImport and the GUID bind it to the existing COM
    /// interface, and InterfaceIsIDispatch sends every call through IDispatch by DispId. FHidden
    /// keeps it out of type-library browsers, and FDispatchable marks it as IDispatch-based.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.GuidAttribute("4CAC05DD-6E8F-485F-87EF-228EF8278612")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface _DSupPlate {
        
        /// <summary>
        /// The getter and setter share DispId 1 and are sent as the property-get and property-put
        /// requests of that one dispatch member.
        /// </summary>
        [DispId(1)]
        int DisplayIndex { get; set; }
        /// <summary>
        /// PreserveSig keeps each declared return type as the call's result rather than rewriting
        /// the signature around an HRESULT. InternalCall marks the body as supplied by the runtime,
        /// so no member here has a managed implementation.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        void SetVideoDetectParam();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        void SendComOrder(int lOrder);
        /// <summary>
        /// The bool travels through the dispatch call as a COM boolean. SetRoadLightStat, by
        /// contrast, takes its flag as a plain int.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(4)]
        void AllowDetect(int lOrder, bool bDetect);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(5)]
        int GetDirNum();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(6)]
        int GetDirRoadNum(int lDirIndex);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(7)]
        void TesttHandleBreak(int lDirIndex, int lRoadIndex);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(8)]
        int GetDetectFlux(int lDirIndex, int lRoadIndex);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(9)]
        int GetPeccancyCount(int lDirIndex, int lRoadIndex);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(10)]
        float GetSpeed(int lDirIndex, int lRoadIndex);
        /// <summary>
        /// A ref int passes a single int by reference, not an array, so any value the control
        /// stores there is visible to the caller after the call. Width and height go as separate
        /// values.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(11)]
        void RecogniseBuf(ref int lpImageBuf, int nImgWidth, int nImgHeight);
        /// <summary>
        /// The path marshals as a BSTR, a length-prefixed COM string built for the call from the
        /// managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(12)]
        void RecognisePicFile([MarshalAs(UnmanagedType.BStr)] string strPicFile);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(13)]
        void SetPlateMode(int nPlateMode);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(14)]
        int SaveImageFile([MarshalAs(UnmanagedType.BStr)] string strSavePicFile, ref int lpSaveImageBuf, int nSaveImgW, int nSaveImgH);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(15)]
        int GetPlateImage(int nPlateIndex, ref int lpPlateImageBuf, int nPlateImgW, int nPlateImgH);
        /// <summary>
        /// Width and height come back through the two ref arguments, in addition to the int result.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(16)]
        int GetRecogImgWH([MarshalAs(UnmanagedType.BStr)] string strPicFile, ref int nImageW, ref int nImageH);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(17)]
        int GetRecogImgBuf([MarshalAs(UnmanagedType.BStr)] string strPicFile, ref int lpImgBuf);
        /// <summary>
        /// The marshaler converts the BSTR that the control returns into a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(18)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetPlateNumber(int nPlateIndex);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(19)]
        int GetPlateColorNumber(int nPlateIndex);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(20)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetPlateColorString(int nPlateIndex, int nLanguageType);
        /// <summary>
        /// The four edges come back through ref arguments in left, right, top, bottom order. This
        /// differs from the common left, top, right, bottom layout, so callers must pass their
        /// variables in exactly this order.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(21)]
        int GetPlateRect(int nPlateIndex, ref int nPlateLeft, ref int nPlateRight, ref int nPlateTop, ref int nPlateBottom);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(22)]
        int GetNearImage(ref int lpNearImg);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(23)]
        int GetFarImage(int nFarImgIndex, ref int lpFarImg);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(24)]
        void DlgSetVideoDetectMode();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(25)]
        void RecogKinescope([MarshalAs(UnmanagedType.BStr)] string strKinescope);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(26)]
        int SetKinescopeStat(int nOrder);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(27)]
        void OnOcrDBManage();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(28)]
        void GetPassedCarInfo([MarshalAs(UnmanagedType.IUnknown)] object PassedCarInfo);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(29)]
        void SetRecogParam();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(30)]
        void RegistSupPlate();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(31)]
        int SetVideoDetectMode(int nDetectMode);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(32)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetModulPath();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(33)]
        void RecogniseCamera();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(34)]
        void SetCameraPin();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(35)]
        void SetCameraFilter();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(36)]
        void FinishSetLightStat();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(37)]
        int GetRoadLightStat(int nDirIndex, int nRoadIndex);
        /// <summary>
        /// The flag is an int, not a bool, so whatever number the caller passes reaches the control
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(38)]
        void SetRoadLightStat(int nDirIndex, int nRoadIndex, int bIsRedLight);
        /// <summary>
        /// The two IDs come back through lDirID and lRoadID. These ref arguments alternate with the
        /// indexes that select them, so the argument order must be kept.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(39)]
        int GetDirRoadID(int nDirIndex, ref int lDirID, int nRoadIndex, ref int lRoadID);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(40)]
        void RecogKinescopeRealTime([MarshalAs(UnmanagedType.BStr)] string strKinescope);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(41)]
        void KinescopeDetectCar([MarshalAs(UnmanagedType.BStr)] string strKinescope);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(42)]
        void SetRecogSourceCompressble(int nCompress);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(43)]
        int GetAreaRecogNum();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(44)]
        void SetAreaRecogNum(int nAreaNum);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(45)]
        void AreaRecog(int nAreaIndex);
        /// <summary>
        /// The area edges are doubles in left, right, top, bottom order, the same order
        /// GetPlateRect uses for plate edges.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(46)]
        void AreaRecogInput(int nAreaIndex, double dAreaLeft, double dAreaRight, double dAreaTop, double dAreaBottom);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(47)]
        int PutAreaRecogPic([MarshalAs(UnmanagedType.BStr)] string strPicFile);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(48)]
        int PutAreaRecogBuf(ref int lpImageBuf, int nImageW, int nImageH);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(49)]
        void AreaRecogStart();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(50)]
        void DlgSetAreaRecog();
        /// <summary>
        /// -552 is the standard dispatch ID reserved for an ActiveX control's About box, which lets
        /// hosts find this member by that number.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-552)]
        void AboutBox();
    }
    
    /// <summary>
    /// Coclass interface. It carries the same GUID as _DSupPlate, so casts and QueryInterface
    /// resolve to the dispatch interface. CoClassAttribute lets C# code write new SupPlate(), which
    /// creates the class it names. Inheriting the event interface gives one reference both the
    /// methods and the events.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("4CAC05DD-6E8F-485F-87EF-228EF8278612")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(SupPlateClass))]
    public interface SupPlate : _DSupPlate, _DSupPlateEvents_Event {
    }
    
    /// <summary>
    /// Managed event view of the source interface. ComEventInterfaceAttribute names the source
    /// interface and the provider type that the runtime uses to add and remove handlers. ComVisible
    /// false keeps this interface out of COM.
    /// </summary>
    [System.Runtime.InteropServices.ComEventInterfaceAttribute(typeof(_DSupPlateEvents), typeof(_DSupPlateEvents_EventProvider))]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public interface _DSupPlateEvents_Event {
        /// <summary>
        /// Each event pairs by name with a member of _DSupPlateEvents, and its delegate has the
        /// same parameter list.
        /// </summary>
        event _DSupPlateEvents_ImageSizeInfoEventHandler ImageSizeInfo;
        event _DSupPlateEvents_DetectInfoEventHandler DetectInfo;
        event _DSupPlateEvents_AfterRecogPlateEventEventHandler AfterRecogPlateEvent;
    }
    
    /// <summary>
    /// Source interface that the control calls on its subscribers. Its GUID differs from the method
    /// interface's, and subscriptions connect to this interface, not to _DSupPlate.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.GuidAttribute("4AE163D0-B66E-45B9-A44A-6A8C634A66C2")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface _DSupPlateEvents {
        
        /// <summary>
        /// Image-size and detection data arrive as IUnknown pointers, so handlers receive them as
        /// plain object wrappers and must cast them to a known interface before reading anything.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1)]
        void ImageSizeInfo([MarshalAs(UnmanagedType.IUnknown)] object ImageSize);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        void DetectInfo([MarshalAs(UnmanagedType.IUnknown)] object DetectInfo);
        /// <summary>
        /// Only an int travels with this callback; no plate data is passed in it.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        void AfterRecogPlateEvent(int nGetPlateCount);
    }

    /// <summary>
    /// Each delegate is hidden from COM and used only by managed subscribers. Its parameters,
    /// including the IUnknown marshaling, must stay identical to the matching source-interface
    /// member.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DSupPlateEvents_AfterRecogPlateEventEventHandler(int nGetPlateCount);

    /// <summary>
    /// Same IUnknown marshaling as the DetectInfo member of _DSupPlateEvents, so the handler gets
    /// the same untyped object the control sent.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DSupPlateEvents_DetectInfoEventHandler([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object DetectInfo);

    /// <summary>
    /// Matches ImageSizeInfo on the source interface; changing its parameter type would break the
    /// pairing with that member.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _DSupPlateEvents_ImageSizeInfoEventHandler([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object ImageSize);
}
