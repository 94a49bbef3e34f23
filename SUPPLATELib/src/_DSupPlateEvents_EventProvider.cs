/*
 * Wraps a COM connection point so .NET handlers can subscribe to three events: ImageSizeInfo,
 * DetectInfo and AfterRecogPlateEvent. Each add_ method looks up the connection point on first use
 * and registers a new sink helper with Advise. It stores the returned cookie and the handler in
 * that helper and keeps the helper in a shared list. Each remove_ method finds the first helper
 * holding an equal delegate and unadvises it by its cookie. When the last subscription goes, it
 * releases the connection point and clears the list, so a later add starts over.
 */
namespace SUPPLATELib {
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    
    
    /// <summary>
    /// This class implements a CLS compliant wrapper around the connection point for _DSupPlateEvents.
    /// </summary>
    internal sealed partial class _DSupPlateEvents_EventProvider : SUPPLATELib._DSupPlateEvents_Event, IDisposable {
        
        // Private IConnectionPointContainer member variable.
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        // Private ArrayList member to hold the event sinks.
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        // Private IConnectionPoint member variables for each event.
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        // This method initializes an internal array of event sink helpers.
        private void Init() {
            // The interface GUID selects which connection point the container returns;
            // FindConnectionPoint takes it by ref, so it is copied into a local first.
            System.Guid tmpEventGuid = typeof(_DSupPlateEvents).GUID;
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpEventGuid, out m_ConnectionPoint);
            // A new empty list is made on every Init, because a last removal sets the list to null
            // together with the connection point.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// This method adds a new event sink to the event sink collection.
        /// </summary>
        public void add_ImageSizeInfo(_DSupPlateEvents_ImageSizeInfoEventHandler handler) {
            // Locking the instance keeps the lazy setup, the Advise call and the list update
            // together, so two threads can't both run Init or interleave list changes.
            System.Threading.Monitor.Enter(this);
            try {
                // A null connection point means no handler has been added yet or the last one was
                // removed; both cases need Init before Advise.
                if (this.m_ConnectionPoint == null) {
                    this.Init();
                }
                _DSupPlateEvents_SinkHelper tmpSinkHelper = new _DSupPlateEvents_SinkHelper();
                int tmpCookie;
                // One sink helper is made per subscription, so adding the same handler twice gives
                // two helpers and two cookies. If Advise throws, the helper is never added to the
                // list.
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                // The cookie is the key Unadvise needs later, so it is kept with the helper for
                // removal.
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_ImageSizeInfoDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// This method removes an event sink from the event source.
        /// </summary>
        public void remove_ImageSizeInfo(_DSupPlateEvents_ImageSizeInfoEventHandler handler) {
            // Takes the same lock as the add methods, so removal never sees a half-registered
            // helper.
            System.Threading.Monitor.Enter(this);
            try {
                // A null list means nothing is subscribed, either never initialized or already
                // torn down; the call then does nothing.
                if (this.m_aEventSinkHelpers != null) {
                    // The count is taken before any removal; it is both the loop bound and the
                    // test for whether this is the last subscription.
                    int tmpEventSinkCount = m_aEventSinkHelpers.Count;
                    for (int tmpIndex = 0; tmpIndex < tmpEventSinkCount; tmpIndex++) {
                        _DSupPlateEvents_SinkHelper tmpSinkHelper = (_DSupPlateEvents_SinkHelper)this.m_aEventSinkHelpers[tmpIndex];
                        System.Delegate tmpCurrentDelegate = tmpSinkHelper.m_ImageSizeInfoDelegate;
                        // Delegate equality compares target and method, so a handler built again
                        // from the same method and object still matches. Helpers whose
                        // ImageSizeInfo slot is null belong to the other events and are skipped.
                        if (tmpCurrentDelegate != null && tmpCurrentDelegate.Equals(handler)) {
                            this.m_aEventSinkHelpers.RemoveAt(tmpIndex);
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Example: with two helpers the count is 2, so removing one keeps the
                            // connection point. A later removal sees a count of 1, releases it and
                            // nulls both fields, so the next add calls Init again.
                            if (tmpEventSinkCount <= 1) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            // Stops after the first match, so only one subscription is removed per
                            // call. Going on would index past the list, which just shrank while
                            // the loop bound did not.
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// This method adds a new event sink to the event sink collection.
        /// </summary>
        public void add_DetectInfo(_DSupPlateEvents_DetectInfoEventHandler handler) {
            // Same sequence as add_ImageSizeInfo, but the handler goes into the helper's
            // DetectInfo slot; helpers for all three events share one list and one connection
            // point.
            System.Threading.Monitor.Enter(this);
            try {
                if (this.m_ConnectionPoint == null) {
                    this.Init();
                }
                _DSupPlateEvents_SinkHelper tmpSinkHelper = new _DSupPlateEvents_SinkHelper();
                int tmpCookie;
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_DetectInfoDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// This method removes an event sink from the event source.
        /// </summary>
        public void remove_DetectInfo(_DSupPlateEvents_DetectInfoEventHandler handler) {
            // Matches on the DetectInfo slot. The last-subscription check counts helpers of all
            // three events, so the connection point stays open while any event still has a
            // handler.
            System.Threading.Monitor.Enter(this);
            try {
                if (this.m_aEventSinkHelpers != null) {
                    int tmpEventSinkCount = m_aEventSinkHelpers.Count;
                    for (int tmpIndex = 0; tmpIndex < tmpEventSinkCount; tmpIndex++) {
                        _DSupPlateEvents_SinkHelper tmpSinkHelper = (_DSupPlateEvents_SinkHelper)this.m_aEventSinkHelpers[tmpIndex];
                        System.Delegate tmpCurrentDelegate = tmpSinkHelper.m_DetectInfoDelegate;
                        if (tmpCurrentDelegate != null && tmpCurrentDelegate.Equals(handler)) {
                            this.m_aEventSinkHelpers.RemoveAt(tmpIndex);
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            if (tmpEventSinkCount <= 1) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// This method adds a new event sink to the event sink collection.
        /// </summary>
        public void add_AfterRecogPlateEvent(_DSupPlateEvents_AfterRecogPlateEventEventHandler handler) {
            // Same pattern for AfterRecogPlateEvent, storing the handler in its own slot of a new
            // helper.
            System.Threading.Monitor.Enter(this);
            try {
                if (this.m_ConnectionPoint == null) {
                    this.Init();
                }
                _DSupPlateEvents_SinkHelper tmpSinkHelper = new _DSupPlateEvents_SinkHelper();
                int tmpCookie;
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_AfterRecogPlateEventDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// This method removes an event sink from the event source.
        /// </summary>
        public void remove_AfterRecogPlateEvent(_DSupPlateEvents_AfterRecogPlateEventEventHandler handler) {
            // Same removal logic, keyed on the AfterRecogPlateEvent slot.
            System.Threading.Monitor.Enter(this);
            try {
                if (this.m_aEventSinkHelpers != null) {
                    int tmpEventSinkCount = m_aEventSinkHelpers.Count;
                    for (int tmpIndex = 0; tmpIndex < tmpEventSinkCount; tmpIndex++) {
                        _DSupPlateEvents_SinkHelper tmpSinkHelper = (_DSupPlateEvents_SinkHelper)this.m_aEventSinkHelpers[tmpIndex];
                        System.Delegate tmpCurrentDelegate = tmpSinkHelper.m_AfterRecogPlateEventDelegate;
                        if (tmpCurrentDelegate != null && tmpCurrentDelegate.Equals(handler)) {
                            this.m_aEventSinkHelpers.RemoveAt(tmpIndex);
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            if (tmpEventSinkCount <= 1) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// This method constructs an instance of the _DSupPlateEvents_EventProvider class.
        /// </summary>
        public _DSupPlateEvents_EventProvider(object connectionContainer) {
            // The cast throws InvalidCastException if the object is not a connection point
            // container. No connection point lookup happens here; it waits for the first add.
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)connectionContainer;
        }
        
        /// <summary>
        /// This method is the IDisposable interface implementation.
        /// <see cref="System.IDisposable"/>.
        /// </summary>
        public void Dispose() {
            // Runs Finalize directly and then tells the garbage collector not to call the
            // finalizer for this instance later.
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
}
