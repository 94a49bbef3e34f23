/*
 * Receives the three COM plate events through _DSupPlateEvents and forwards each to the owning
 * AxSupPlate, wrapping its argument in an event object and passing the control itself as sender.
 */
namespace AxSUPPLATELib {
    
    
    /// <summary>
    /// With no class interface generated, COM sees only the implemented _DSupPlateEvents interface.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxSupPlateEventMulticaster : SUPPLATELib._DSupPlateEvents {
        
        private AxSupPlate parent;
        
        /// <summary>
        /// Parent is not checked here, so a null parent throws when the first event arrives.
        /// </summary>
        public AxSupPlateEventMulticaster(AxSupPlate parent) {
            this.parent = parent;
        }
        
        public virtual void ImageSizeInfo(object imageSize) {
            this.parent.RaiseOnImageSizeInfo(this.parent, new _DSupPlateEvents_ImageSizeInfoEvent(imageSize));
        }
        
        public virtual void DetectInfo(object detectInfo) {
            this.parent.RaiseOnDetectInfo(this.parent, new _DSupPlateEvents_DetectInfoEvent(detectInfo));
        }
        
        public virtual void AfterRecogPlateEvent(int nGetPlateCount) {
            this.parent.RaiseOnAfterRecogPlateEvent(this.parent, new _DSupPlateEvents_AfterRecogPlateEventEvent(nGetPlateCount));
        }
    }
}
