namespace SUPPLATELib {
    
    
    /// <summary>
    /// The other part of the provider: C# lets the add_ and remove_ methods implement the
    /// interface's events only through these explicit events, and it rejects a call to
    /// Object.Finalize, so the Finalize that Dispose calls is declared here.
    /// </summary>
    internal sealed partial class _DSupPlateEvents_EventProvider {
        
        event _DSupPlateEvents_ImageSizeInfoEventHandler _DSupPlateEvents_Event.ImageSizeInfo {
            add { this.add_ImageSizeInfo(value); }
            remove { this.remove_ImageSizeInfo(value); }
        }
        
        event _DSupPlateEvents_DetectInfoEventHandler _DSupPlateEvents_Event.DetectInfo {
            add { this.add_DetectInfo(value); }
            remove { this.remove_DetectInfo(value); }
        }
        
        event _DSupPlateEvents_AfterRecogPlateEventEventHandler _DSupPlateEvents_Event.AfterRecogPlateEvent {
            add { this.add_AfterRecogPlateEvent(value); }
            remove { this.remove_AfterRecogPlateEvent(value); }
        }
        
        /// <summary>
        /// Unadvises every sink still held and releases the connection point, under the same lock
        /// as add and remove.
        /// </summary>
#pragma warning disable CS0465 // the teardown that Dispose calls by this name, not a destructor
        public void Finalize() {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint != null)) {
                    foreach (_DSupPlateEvents_SinkHelper tmpSinkHelper in this.m_aEventSinkHelpers) {
                        this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                    }
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
#pragma warning restore CS0465
    }
}
