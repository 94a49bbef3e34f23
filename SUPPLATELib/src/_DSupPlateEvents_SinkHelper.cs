/*
 * Receives calls on the _DSupPlateEvents source interface and forwards each one to the delegate
 * stored for that event. Events that have no delegate are ignored.
 */
using System.Runtime.InteropServices;


namespace SUPPLATELib
{
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class _DSupPlateEvents_SinkHelper : _DSupPlateEvents
    {
        /// <summary>
        /// One public delegate field per event. When a combined delegate is stored here, every
        /// subscriber in it runs.
        /// </summary>
        public _DSupPlateEvents_ImageSizeInfoEventHandler m_ImageSizeInfoDelegate;

        public _DSupPlateEvents_DetectInfoEventHandler m_DetectInfoDelegate;

        public _DSupPlateEvents_AfterRecogPlateEventEventHandler m_AfterRecogPlateEventDelegate;

        /// <summary>
        /// Set to zero in the constructor, and nothing in this class reads or changes it
        /// afterwards.
        /// </summary>
        public int m_dwCookie;

        public void ImageSizeInfo(object imageSize)
        {
            // The null check lets the control fire an event that has no subscriber without causing
            // a NullReferenceException.
            if (m_ImageSizeInfoDelegate != null)
            { this.m_ImageSizeInfoDelegate(imageSize); }
        }
        public void DetectInfo(object detectInfo)
        {
            if (m_DetectInfoDelegate != null)
            { this.m_DetectInfoDelegate(detectInfo); }
        }
        public void AfterRecogPlateEvent(int nGetPlateCount)
        {
            if (m_AfterRecogPlateEventDelegate != null)
            { this.m_AfterRecogPlateEventDelegate(nGetPlateCount); }
        }
        internal _DSupPlateEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            m_ImageSizeInfoDelegate = null;
            m_DetectInfoDelegate = null;
            m_AfterRecogPlateEventDelegate = null;
        }
    }
}
