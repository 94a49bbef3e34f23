/*
 * Hosts a registered ActiveX control in Windows Forms through AxHost and exposes its methods, one
 * property and three events to .NET code. When the base class creates the COM object,
 * AttachInterfaces casts it to SUPPLATELib._DSupPlate and stores it in ocx. CreateSink then
 * connects an event multicaster to the control's _DSupPlateEvents connection point, and DetachSink
 * disconnects it again. Every public method and the DisplayIndex accessors check ocx and throw
 * InvalidActiveXStateException while it is null; otherwise they pass their arguments on unchanged,
 * so calls only work after the control has been created. Subscriptions to the three events are
 * kept in delegate fields and fired through the internal Raise methods, each with its own argument
 * class and delegate type.
 */
namespace AxSUPPLATELib
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// The CLSID here is the same one passed to the base constructor. DefaultEvent must name an
    /// event declared below, here ImageSizeInfo, for the designer to pick it.
    /// </summary>
    [DesignTimeVisible(true), DefaultEvent("ImageSizeInfo"), AxHost.ClsidAttribute("{9bff5271-2917-463d-8c77-9fb6d2b597a3}")]
    public class AxSupPlate : AxHost
    {
        /// <summary>
        /// Sink object handed to the COM connection point; it is created in CreateSink with a
        /// reference back to this host.
        /// </summary>
        private AxSupPlateEventMulticaster eventMulticaster;
        /// <summary>
        /// Backing fields for the three events. Each is null until the first handler is added and
        /// becomes null again when the last one is removed, which is why the Raise methods test for
        /// null.
        /// </summary>
        private _DSupPlateEvents_AfterRecogPlateEventEventHandler AfterRecogPlateEventEvent;
        private _DSupPlateEvents_DetectInfoEventHandler DetectInfoEvent;
        private _DSupPlateEvents_ImageSizeInfoEventHandler ImageSizeInfoEvent;
        /// <summary>
        /// Connection to the control's event interface, which DetachSink disconnects through. It
        /// stays null if CreateSink failed.
        /// </summary>
        private ConnectionPointCookie cookie;
        /// <summary>
        /// Typed COM interface of the hosted control, set in AttachInterfaces. It is null before
        /// the control exists or if the cast failed, and every wrapper member checks it for that.
        /// </summary>
        private SUPPLATELib._DSupPlate ocx;

        /// <summary>
        /// AxHost uses this CLSID string to create the COM object. The About box delegate routes
        /// AxHost's own About box request to the AboutBox method below.
        /// </summary>
        public AxSupPlate() : base("9bff5271-2917-463d-8c77-9fb6d2b597a3")
        {
            this.SetAboutBoxDelegate(new AboutBoxDelegate(this.AboutBox));
        }

        /// <summary>
        /// Reached both directly and through the delegate registered in the constructor. Like the
        /// other wrappers, it reports MethodInvoke as the invoke kind when ocx is null.
        /// </summary>
        public virtual void AboutBox()
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("AboutBox", ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AboutBox();
        }

        /// <summary>
        /// This has the same pattern as every method below: guard on ocx, then pass the arguments
        /// to the COM method of the same name with no checks. Argument ranges and meanings are
        /// therefore whatever the control itself accepts.
        /// </summary>
        public virtual void AllowDetect(int lOrder, bool bDetect)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("AllowDetect", ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AllowDetect(lOrder, bDetect);
        }

        public virtual void AreaRecog(int nAreaIndex)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("AreaRecog", ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AreaRecog(nAreaIndex);
        }

        /// <summary>
        /// The four doubles go to the control in left, right, top, bottom order. This differs from
        /// the left, top, right, bottom order of System.Drawing rectangles, so keep it when
        /// calling.
        /// </summary>
        public virtual void AreaRecogInput(int nAreaIndex, double dAreaLeft, double dAreaRight, double dAreaTop, double dAreaBottom)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("AreaRecogInput", ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AreaRecogInput(nAreaIndex, dAreaLeft, dAreaRight, dAreaTop, dAreaBottom);
        }

        public virtual void AreaRecogStart()
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("AreaRecogStart", ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AreaRecogStart();
        }

        /// <summary>
        /// AxHost calls this once the ActiveX object exists. If GetOcx fails or the object does not
        /// implement _DSupPlate, the exception is discarded and ocx stays null. Later calls then
        /// throw InvalidActiveXStateException instead of anything failing here.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                this.ocx = (SUPPLATELib._DSupPlate)this.GetOcx();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// This reads ocx, so it relies on AttachInterfaces having set it first. If ocx is null or
        /// the connection point cannot be found, ConnectionPointCookie throws. The exception is
        /// discarded, cookie stays null, and the multicaster is not connected to the control.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                this.eventMulticaster = new AxSupPlateEventMulticaster(this);
                // The cookie registers the multicaster as the sink for the _DSupPlateEvents
                // interface. Keeping it in a field is what lets DetachSink undo that registration.
                this.cookie = new ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(SUPPLATELib._DSupPlateEvents));
            }
            catch (Exception)
            {
            }
        }

        public virtual void DlgSetAreaRecog()
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("DlgSetAreaRecog", ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.DlgSetAreaRecog();
        }

        public virtual void DlgSetVideoDetectMode()
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("DlgSetVideoDetectMode", ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.DlgSetVideoDetectMode();
        }

        /// <summary>
        /// Any exception from Disconnect is discarded, including the NullReferenceException when
        /// cookie was never set, so teardown carries on.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                this.cookie.Disconnect();
            }
            catch (Exception)
            {
            }
        }

        public virtual void FinishSetLightStat()
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("FinishSetLightStat", ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.FinishSetLightStat();
        }

        public virtual void GetPassedCarInfo(object passedCarInfo)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("GetPassedCarInfo", ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.GetPassedCarInfo(passedCarInfo);
        }

        public virtual int GetPlateColorNumber(int nPlateIndex)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("GetPlateColorNumber", ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetPlateColorNumber(nPlateIndex);
        }

        public virtual string GetPlateColorString(int nPlateIndex, int nLanguageType)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("GetPlateColorString", ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetPlateColorString(nPlateIndex, nLanguageType);
        }

        /// <summary>
        /// The four ref ints are passed by reference, so anything the control writes to them is
        /// seen in the caller's variables after the call. The int result comes straight from the
        /// control.
        /// </summary>
        public virtual int GetPlateRect(int nPlateIndex, ref int nPlateLeft, ref int nPlateRight, ref int nPlateTop, ref int nPlateBottom)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("GetPlateRect", ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetPlateRect(nPlateIndex, ref nPlateLeft, ref nPlateRight, ref nPlateTop, ref nPlateBottom);
        }

        public virtual string GetPlateNumber(int nPlateIndex)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("GetPlateNumber", ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetPlateNumber(nPlateIndex);
        }

        /// <summary>
        /// lpImgBuf is a ref int, so COM receives a reference to that one variable, and any value
        /// it writes back appears there.
        /// </summary>
        public virtual int GetRecogImgBuf(string strPicFile, ref int lpImgBuf)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("GetRecogImgBuf", ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetRecogImgBuf(strPicFile, ref lpImgBuf);
        }

        /// <summary>
        /// Width and height come back through the two ref parameters, as the bounds do in
        /// GetPlateRect.
        /// </summary>
        public virtual int GetRecogImgWH(string strPicFile, ref int nImageW, ref int nImageH)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("GetRecogImgWH", ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetRecogImgWH(strPicFile, ref nImageW, ref nImageH);
        }

        /// <summary>
        /// The requested image dimensions go in by value while lpPlateImageBuf is passed by
        /// reference, so the caller's variable sees whatever the control writes to it.
        /// </summary>
        public virtual int GetPlateImage(int nPlateIndex, ref int lpPlateImageBuf, int nPlateImgW, int nPlateImgH)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("GetPlateImage", ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetPlateImage(nPlateIndex, ref lpPlateImageBuf, nPlateImgW, nPlateImgH);
        }

        public virtual int GetFarImage(int nFarImgIndex, ref int lpFarImg)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("GetFarImage", ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetFarImage(nFarImgIndex, ref lpFarImg);
        }

        public virtual int GetNearImage(ref int lpNearImg)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("GetNearImage", ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetNearImage(ref lpNearImg);
        }

        public virtual int GetAreaRecogNum()
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("GetAreaRecogNum", ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetAreaRecogNum();
        }

        public virtual int GetDetectFlux(int lDirIndex, int lRoadIndex)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("GetDetectFlux", ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetDetectFlux(lDirIndex, lRoadIndex);
        }

        public virtual int GetDirNum()
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("GetDirNum", ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetDirNum();
        }

        public virtual int GetDirRoadNum(int lDirIndex)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("GetDirRoadNum", ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetDirRoadNum(lDirIndex);
        }

        public virtual string GetModulPath()
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("GetModulPath", ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetModulPath();
        }

        public virtual int GetPeccancyCount(int lDirIndex, int lRoadIndex)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("GetPeccancyCount", ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetPeccancyCount(lDirIndex, lRoadIndex);
        }

        public virtual float GetSpeed(int lDirIndex, int lRoadIndex)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("GetSpeed", ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetSpeed(lDirIndex, lRoadIndex);
        }

        /// <summary>
        /// The indexes go in by value and the two IDs by reference, so the caller's lDirID and
        /// lRoadID hold whatever the control writes.
        /// </summary>
        public virtual int GetDirRoadID(int nDirIndex, ref int lDirID, int nRoadIndex, ref int lRoadID)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("GetDirRoadID", ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetDirRoadID(nDirIndex, ref lDirID, nRoadIndex, ref lRoadID);
        }

        public virtual void KinescopeDetectCar(string strKinescope)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("KinescopeDetectCar", ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.KinescopeDetectCar(strKinescope);
        }

        /// <summary>
        /// The buffer is passed by reference like the other buffer parameters, while the width and
        /// height go by value. The int result is returned as the control gives it.
        /// </summary>
        public virtual int PutAreaRecogBuf(ref int lpImageBuf, int nImageW, int nImageH)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("PutAreaRecogBuf", ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.PutAreaRecogBuf(ref lpImageBuf, nImageW, nImageH);
        }

        public virtual int PutAreaRecogPic(string strPicFile)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("PutAreaRecogPic", ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.PutAreaRecogPic(strPicFile);
        }

        /// <summary>
        /// Same argument shape as PutAreaRecogBuf, but there is no return value, so any outcome is
        /// only visible through the control's events or later queries.
        /// </summary>
        public virtual void RecogniseBuf(ref int lpImageBuf, int nImgWidth, int nImgHeight)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("RecogniseBuf", ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.RecogniseBuf(ref lpImageBuf, nImgWidth, nImgHeight);
        }

        public virtual void RecogniseCamera()
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("RecogniseCamera", ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.RecogniseCamera();
        }

        public virtual void RecognisePicFile(string strPicFile)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("RecognisePicFile", ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.RecognisePicFile(strPicFile);
        }

        public virtual void RecogKinescope(string strKinescope)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("RecogKinescope", ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.RecogKinescope(strKinescope);
        }

        public virtual void RecogKinescopeRealTime(string strKinescope)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("RecogKinescopeRealTime", ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.RecogKinescopeRealTime(strKinescope);
        }

        public virtual void RegistSupPlate()
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("RegistSupPlate", ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.RegistSupPlate();
        }

        /// <summary>
        /// The file name and image sizes go by value and the buffer by reference. The int result is
        /// returned unchanged.
        /// </summary>
        public virtual int SaveImageFile(string strSavePicFile, ref int lpSaveImageBuf, int nSaveImgW, int nSaveImgH)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("SaveImageFile", ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SaveImageFile(strSavePicFile, ref lpSaveImageBuf, nSaveImgW, nSaveImgH);
        }

        public virtual void OnOcrDBManage()
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("OnOcrDBManage", ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.OnOcrDBManage();
        }

        public virtual void SendComOrder(int lOrder)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("SendComOrder", ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SendComOrder(lOrder);
        }

        public virtual void SetAreaRecogNum(int nAreaNum)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("SetAreaRecogNum", ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetAreaRecogNum(nAreaNum);
        }

        public virtual void SetCameraFilter()
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("SetCameraFilter", ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetCameraFilter();
        }

        public virtual void SetCameraPin()
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("SetCameraPin", ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetCameraPin();
        }

        public virtual void SetPlateMode(int nPlateMode)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("SetPlateMode", ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetPlateMode(nPlateMode);
        }

        public virtual void SetRecogParam()
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("SetRecogParam", ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetRecogParam();
        }

        public virtual void SetRecogSourceCompressble(int nCompress)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("SetRecogSourceCompressble", ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetRecogSourceCompressble(nCompress);
        }

        public virtual int GetRoadLightStat(int nDirIndex, int nRoadIndex)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("GetRoadLightStat", ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetRoadLightStat(nDirIndex, nRoadIndex);
        }

        /// <summary>
        /// bIsRedLight is an int, not a bool, so the caller's value reaches the control as is, with
        /// no conversion.
        /// </summary>
        public virtual void SetRoadLightStat(int nDirIndex, int nRoadIndex, int bIsRedLight)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("SetRoadLightStat", ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetRoadLightStat(nDirIndex, nRoadIndex, bIsRedLight);
        }

        /// <summary>
        /// Unlike the void setters nearby, this returns the control's int result unchanged.
        /// </summary>
        public virtual int SetKinescopeStat(int nOrder)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("SetKinescopeStat", ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetKinescopeStat(nOrder);
        }

        /// <summary>
        /// This also returns the control's int result, which the parameterless SetVideoDetectParam
        /// does not.
        /// </summary>
        public virtual int SetVideoDetectMode(int nDetectMode)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("SetVideoDetectMode", ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.SetVideoDetectMode(nDetectMode);
        }

        public virtual void SetVideoDetectParam()
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("SetVideoDetectParam", ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetVideoDetectParam();
        }

        public virtual void TesttHandleBreak(int lDirIndex, int lRoadIndex)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("TesttHandleBreak", ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.TesttHandleBreak(lDirIndex, lRoadIndex);
        }

        /// <summary>
        /// DispId(1) ties the property to dispatch ID 1 of the control. Hidden keeps the designer
        /// from writing it into generated code, where reading it would throw while ocx is null.
        /// </summary>
        [DispId(1), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int DisplayIndex
        {
            // The getter and setter report PropertyGet or PropertySet respectively in the
            // exception, so it shows which access failed.
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("DisplayIndex", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DisplayIndex;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("DisplayIndex", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DisplayIndex = value;
            }
        }

        /// <summary>
        /// The Synchronized add and remove lock on this instance, so concurrent subscribes cannot
        /// overwrite each other. Delegate.Combine with a null field simply yields the new handler.
        /// </summary>
        public event _DSupPlateEvents_AfterRecogPlateEventEventHandler AfterRecogPlateEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.AfterRecogPlateEventEvent = (_DSupPlateEvents_AfterRecogPlateEventEventHandler)Delegate.Combine(this.AfterRecogPlateEventEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // Delegate.Remove returns null when the last handler goes. Removing a handler that
                // was never added leaves the list as it was.
                this.AfterRecogPlateEventEvent = (_DSupPlateEvents_AfterRecogPlateEventEventHandler)Delegate.Remove(this.AfterRecogPlateEventEvent, value);
            }
        }

        /// <summary>
        /// Same locking and Combine/Remove scheme as AfterRecogPlateEvent, on its own backing
        /// field.
        /// </summary>
        public event _DSupPlateEvents_DetectInfoEventHandler DetectInfo
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.DetectInfoEvent = (_DSupPlateEvents_DetectInfoEventHandler)Delegate.Combine(this.DetectInfoEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.DetectInfoEvent = (_DSupPlateEvents_DetectInfoEventHandler)Delegate.Remove(this.DetectInfoEvent, value);
            }
        }

        /// <summary>
        /// Same scheme again; this is the event named by DefaultEvent on the class.
        /// </summary>
        public event _DSupPlateEvents_ImageSizeInfoEventHandler ImageSizeInfo
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.ImageSizeInfoEvent = (_DSupPlateEvents_ImageSizeInfoEventHandler)Delegate.Combine(this.ImageSizeInfoEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.ImageSizeInfoEvent = (_DSupPlateEvents_ImageSizeInfoEventHandler)Delegate.Remove(this.ImageSizeInfoEvent, value);
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly can raise the event. The sender and argument
        /// object are handed to every subscribed handler as received.
        /// </summary>
        internal void RaiseOnAfterRecogPlateEvent(object sender, _DSupPlateEvents_AfterRecogPlateEventEvent e)
        {
            // The delegate field is read once into a local, so an unsubscribe on another thread
            // cannot leave it null between the check and the call. The same applies below.
            _DSupPlateEvents_AfterRecogPlateEventEventHandler handler = this.AfterRecogPlateEventEvent;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Raises DetectInfo with the same single read of the backing field as above.
        /// </summary>
        internal void RaiseOnDetectInfo(object sender, _DSupPlateEvents_DetectInfoEvent e)
        {
            _DSupPlateEvents_DetectInfoEventHandler handler = this.DetectInfoEvent;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Raises ImageSizeInfo the same way; with no subscribers the call does nothing.
        /// </summary>
        internal void RaiseOnImageSizeInfo(object sender, _DSupPlateEvents_ImageSizeInfoEvent e)
        {
            _DSupPlateEvents_ImageSizeInfoEventHandler handler = this.ImageSizeInfoEvent;
            if (handler != null)
            {
                handler(sender, e);
            }
        }
    }

    /// <summary>
    /// Argument for AfterRecogPlateEvent. The public field holds the count given to the
    /// constructor, unchanged.
    /// </summary>
    public class _DSupPlateEvents_AfterRecogPlateEventEvent
    {
        public int nGetPlateCount;

        public _DSupPlateEvents_AfterRecogPlateEventEvent(int nGetPlateCount)
        {
            this.nGetPlateCount = nGetPlateCount;
        }
    }

    /// <summary>
    /// detectInfo is typed object, so handlers must cast it to whatever type the control supplies.
    /// </summary>
    public class _DSupPlateEvents_DetectInfoEvent
    {
        public object detectInfo;

        public _DSupPlateEvents_DetectInfoEvent(object detectInfo)
        {
            this.detectInfo = detectInfo;
        }
    }

    /// <summary>
    /// imageSize is also typed object and is stored exactly as passed; handlers cast it themselves.
    /// </summary>
    public class _DSupPlateEvents_ImageSizeInfoEvent
    {
        public object imageSize;

        public _DSupPlateEvents_ImageSizeInfoEvent(object imageSize)
        {
            this.imageSize = imageSize;
        }
    }

    /// <summary>
    /// The three delegate types follow the sender-plus-argument pattern, but they take these plain
    /// argument classes rather than EventArgs subclasses.
    /// </summary>
    public delegate void _DSupPlateEvents_AfterRecogPlateEventEventHandler(object sender, _DSupPlateEvents_AfterRecogPlateEventEvent e);

    public delegate void _DSupPlateEvents_DetectInfoEventHandler(object sender, _DSupPlateEvents_DetectInfoEvent e);

    public delegate void _DSupPlateEvents_ImageSizeInfoEventHandler(object sender, _DSupPlateEvents_ImageSizeInfoEvent e);
}
