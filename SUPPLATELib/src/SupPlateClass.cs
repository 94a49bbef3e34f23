/*
 * Declares the managed side of a COM control class so .NET code can create it and call into it.
 * Every member is extern with a runtime-implemented body, so each call is forwarded to the native
 * object, which does all the work. Each member carries the dispatch id the control publishes for
 * it. The three events are raised by the native control through the _DSupPlateEvents source
 * interface named in the attributes and are subscribed through _DSupPlateEvents_Event. Image data
 * crosses as a ref int that points at the caller's buffer, and strings cross as BSTR.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;


namespace SUPPLATELib
{
    /// <summary>
    /// ComImport with this Guid makes new SupPlateClass() create the registered COM class that has
    /// that CLSID. FControl marks it as a control. The ComSourceInterfaces string is a
    /// null-separated list of source interface names, ended by a double null.
    /// </summary>
    [ComImport]
    [Guid("9BFF5271-2917-463D-8C77-9FB6D2B597A3")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("SUPPLATELib._DSupPlateEvents\0\0")]
    public class SupPlateClass : _DSupPlate, SupPlate, _DSupPlateEvents_Event
    {
        /// <summary>
        /// Both accessors forward to the native control, so no value is stored in managed code.
        /// </summary>
        [DispId(1)]
        public virtual extern int DisplayIndex
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }
        /// <summary>
        /// The add and remove accessors of these events are runtime-implemented as well, and they
        /// go through the _DSupPlateEvents_Event interface the class implements. The
        /// _DSupPlateEvents_SinkHelper type implements the matching source interface and forwards
        /// each call to a delegate.
        /// </summary>
        public virtual extern event _DSupPlateEvents_ImageSizeInfoEventHandler ImageSizeInfo;
        public virtual extern event _DSupPlateEvents_DetectInfoEventHandler DetectInfo;
        public virtual extern event _DSupPlateEvents_AfterRecogPlateEventEventHandler AfterRecogPlateEvent;
        /// <summary>
        /// PreserveSig keeps the declared signature as the native call's own, so a failure HRESULT
        /// is not turned into a managed exception. Every method in this class carries it, so
        /// callers must check return values themselves where there are any.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig]
        public virtual extern void SetVideoDetectParam();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(3)]
        [PreserveSig]
        public virtual extern void SendComOrder([In] int lOrder);
        /// <summary>
        /// bDetect is a managed bool, which under default COM marshaling crosses as a VARIANT_BOOL
        /// (true as -1, false as 0). This differs from the int flag taken by SetRoadLightStat.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig]
        public virtual extern void AllowDetect([In] int lOrder, [In] bool bDetect);
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(5)]
        public virtual extern int GetDirNum();
        /// <summary>
        /// Takes one direction index. The per-road methods below take a direction index first and a
        /// road index second, so keep that argument order when calling them.
        /// </summary>
        [PreserveSig]
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetDirRoadNum([In] int lDirIndex);
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(7)]
        public virtual extern void TesttHandleBreak([In] int lDirIndex, [In] int lRoadIndex);
        [DispId(8)]
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetDetectFlux([In] int lDirIndex, [In] int lRoadIndex);
        [PreserveSig]
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetPeccancyCount([In] int lDirIndex, [In] int lRoadIndex);
        /// <summary>
        /// Unlike the other per-road getters, this one returns a float, so storing it in an int
        /// needs an explicit cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(10)]
        [PreserveSig]
        public virtual extern float GetSpeed([In] int lDirIndex, [In] int lRoadIndex);
        /// <summary>
        /// lpImageBuf is passed by reference, so the native side receives the address of the int
        /// the caller supplies. To hand over an image, pass the first element of an int array, for
        /// example ref buf[0], so that the address of the array's data is what arrives, along with
        /// the width and height.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig]
        [DispId(11)]

        public virtual extern void RecogniseBuf([In] ref int lpImageBuf, [In] int nImgWidth, [In] int nImgHeight);
        /// <summary>
        /// The path crosses as a BSTR that the marshaler allocates for the call and frees
        /// afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(12)]
        [PreserveSig]
        public virtual extern void RecognisePicFile([In, MarshalAs(UnmanagedType.BStr)] string strPicFile);
        
        [DispId(13)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig]
        public virtual extern void SetPlateMode([In] int nPlateMode);
        /// <summary>
        /// Takes a file name together with a buffer passed the same way as in RecogniseBuf, plus
        /// that buffer's width and height. The int result comes straight from the native method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(14)]
        [PreserveSig]
        public virtual extern int SaveImageFile([In, MarshalAs(UnmanagedType.BStr)] string strSavePicFile, [In] ref int lpSaveImageBuf, [In] int nSaveImgW, [In] int nSaveImgH);
        
        /// <summary>
        /// nPlateIndex chooses which plate of the latest recognition to copy into the caller's
        /// buffer. The buffer size is set by nPlateImgW and nPlateImgH.
        /// </summary>
        [DispId(15)]
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetPlateImage([In] int nPlateIndex, [In] ref int lpPlateImageBuf, [In] int nPlateImgW, [In] int nPlateImgH);
        /// <summary>
        /// Both size arguments are passed by reference, so the native method gets the addresses of
        /// the caller's two ints. Callers must therefore pass variables, not literal values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig]
        [DispId(16)]
        public virtual extern int GetRecogImgWH([In, MarshalAs(UnmanagedType.BStr)] string strPicFile, [In] ref int nImageW, [In] ref int nImageH);
        [DispId(17)]
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetRecogImgBuf([In, MarshalAs(UnmanagedType.BStr)] string strPicFile, [In] ref int lpImgBuf);
        
        /// <summary>
        /// The marshaler converts the returned BSTR into a managed string and frees the native
        /// copy.
        /// </summary>
        [DispId(18)]
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetPlateNumber([In] int nPlateIndex);
        [PreserveSig]
        [DispId(19)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]

        public virtual extern int GetPlateColorNumber([In] int nPlateIndex);
        /// <summary>
        /// Takes the plate index plus nLanguageType, and returns a BSTR that is converted in the
        /// same way as the result of GetPlateNumber.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [PreserveSig]
        [DispId(20)]
        public virtual extern string GetPlateColorString([In] int nPlateIndex, [In] int nLanguageType);
        /// <summary>
        /// The four ref coordinates come in the order left, right, top, bottom, not the left, top,
        /// right, bottom order of a Win32 RECT. Because all four are int, passing them in the wrong
        /// order still compiles and silently swaps the bounds.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig]
        [DispId(21)]
        
        public virtual extern int GetPlateRect([In] int nPlateIndex, [In] ref int nPlateLeft, [In] ref int nPlateRight, [In] ref int nPlateTop, [In] ref int nPlateBottom);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig]
        [DispId(22)]
        public virtual extern int GetNearImage([In] ref int lpNearImg);
        /// <summary>
        /// GetFarImage takes an index before its buffer, while GetNearImage takes only the buffer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig]
        [DispId(23)]
        public virtual extern int GetFarImage([In] int nFarImgIndex, [In] ref int lpFarImg);
        [DispId(24)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig]
        public virtual extern void DlgSetVideoDetectMode();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig]
        [DispId(25)]
        public virtual extern void RecogKinescope([In, MarshalAs(UnmanagedType.BStr)] string strKinescope);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig]
        [DispId(26)]
        public virtual extern int SetKinescopeStat([In] int nOrder);
        [DispId(27)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig]
        public virtual extern void OnOcrDBManage();
        /// <summary>
        /// PassedCarInfo is marshaled as a raw IUnknown pointer, so the object passed must be one
        /// the runtime can expose to COM.
        /// </summary>
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(28)]

        public virtual extern void GetPassedCarInfo([In, MarshalAs(UnmanagedType.IUnknown)] object PassedCarInfo);
        [PreserveSig]
        [DispId(29)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetRecogParam();
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(30)]
        
        public virtual extern void RegistSupPlate();
        [PreserveSig]
        [DispId(31)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int SetVideoDetectMode([In] int nDetectMode);
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(32)]
        public virtual extern string GetModulPath();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig]
        [DispId(33)]
        public virtual extern void RecogniseCamera();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig]
        [DispId(34)]
        public virtual extern void SetCameraPin();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig]
        [DispId(35)]
        public virtual extern void SetCameraFilter();
        [PreserveSig]
        [DispId(36)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void FinishSetLightStat();
        [PreserveSig]
        [DispId(37)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetRoadLightStat([In] int nDirIndex, [In] int nRoadIndex);
       
        /// <summary>
        /// bIsRedLight is an int, not a bool, so it crosses as a 4-byte integer, and the native
        /// side sees whatever number is passed, such as 0 or 1.
        /// </summary>
        [DispId(38)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [PreserveSig]
        public virtual extern void SetRoadLightStat([In] int nDirIndex, [In] int nRoadIndex, [In] int bIsRedLight);
        
        /// <summary>
        /// Indexes and outputs are interleaved: direction index, direction id by reference, road
        /// index, then road id by reference. Swapping positions still compiles because every
        /// parameter is an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(39)]
        [PreserveSig]
        public virtual extern int GetDirRoadID([In] int nDirIndex, [In] ref int lDirID, [In] int nRoadIndex, [In] ref int lRoadID);
        [PreserveSig]
        [DispId(40)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RecogKinescopeRealTime([In, MarshalAs(UnmanagedType.BStr)] string strKinescope);

        [DispId(41)]
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void KinescopeDetectCar([In, MarshalAs(UnmanagedType.BStr)] string strKinescope);
        
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(42)]
        public virtual extern void SetRecogSourceCompressble([In] int nCompress);
        
        [DispId(43)]
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetAreaRecogNum();
        [PreserveSig]
        [DispId(44)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetAreaRecogNum([In] int nAreaNum);
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(45)]
        public virtual extern void AreaRecog([In] int nAreaIndex);
        
        /// <summary>
        /// The four doubles follow the order left, right, top, bottom, the same order as
        /// GetPlateRect, and are sent together with nAreaIndex.
        /// </summary>
        [PreserveSig]
        [DispId(46)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AreaRecogInput([In] int nAreaIndex, [In] double dAreaLeft, [In] double dAreaRight, [In] double dAreaTop, [In] double dAreaBottom);
        [PreserveSig]
        [DispId(47)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int PutAreaRecogPic([In, MarshalAs(UnmanagedType.BStr)] string strPicFile);
        /// <summary>
        /// The buffer is passed the same way as in RecogniseBuf.
        /// </summary>
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(48)]
        public virtual extern int PutAreaRecogBuf([In] ref int lpImageBuf, [In] int nImageW, [In] int nImageH);
        [DispId(49)]
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AreaRecogStart();
        [PreserveSig]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(50)]
        public virtual extern void DlgSetAreaRecog();
        /// <summary>
        /// Dispatch id -552 is the standard DISPID_ABOUTBOX that ActiveX controls use for their
        /// About box entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(-552)]
        [PreserveSig]
        public virtual extern void AboutBox();
    }
}
