namespace AxSUPPLATELib {
    
    
    /// <summary>
    /// With no class interface, COM reaches this object only through the _DSupPlateEvents sink it
    /// implements.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxSupPlateEventMulticaster : SUPPLATELib._DSupPlateEvents {
        
        private AxSupPlate parent;
        
        /// <summary>
        /// Every callback dereferences parent, so a null parent fails at the first event.
        /// </summary>
        public AxSupPlateEventMulticaster(AxSupPlate parent) {
            this.parent = parent;
        }
        
        /// <summary>
        /// Parent is passed as sender, so form handlers see the hosting wrapper, not this sink.
        /// </summary>
        public virtual void ImageSizeInfo(object imageSize) {
            _DSupPlateEvents_ImageSizeInfoEvent e = new _DSupPlateEvents_ImageSizeInfoEvent(imageSize);
            this.parent.RaiseOnImageSizeInfo(parent, e);
        }
        
        public virtual void DetectInfo(object detectInfo) {
            _DSupPlateEvents_DetectInfoEvent e = new _DSupPlateEvents_DetectInfoEvent(detectInfo);
            this.parent.RaiseOnDetectInfo(parent, e);
        }
        
        public virtual void AfterRecogPlateEvent(int nGetPlateCount) {
            _DSupPlateEvents_AfterRecogPlateEventEvent e = new _DSupPlateEvents_AfterRecogPlateEventEvent(nGetPlateCount);
            this.parent.RaiseOnAfterRecogPlateEvent(parent, e);
        }
    }
}
