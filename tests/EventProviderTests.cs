using System;
using System.Collections.Generic;
using Stubs;
using SUPPLATELib;
using Xunit;
using static Tests.Helpers;

namespace Tests
{
    /// <summary>The control's events through the provider, as the runtime hands them to a SupPlateClass's caller.</summary>
    public class EventProviderTests
    {
        [Fact]
        public void HandlersComeAndGoAndDisposeUnadvisesAll()
        {
            var control = new SupPlateControl();
            _DSupPlateEvents_Event events = SupPlateHost.Events(control);
            string picture = Picture("provider.png");
            var seen = new List<object>();
            _DSupPlateEvents_AfterRecogPlateEventEventHandler plates = count => seen.Add(count);
            _DSupPlateEvents_ImageSizeInfoEventHandler size = imageSize => seen.Add("size");
            _DSupPlateEvents_DetectInfoEventHandler detect = car => seen.Add(car);
            events.AfterRecogPlateEvent += plates;
            events.ImageSizeInfo += size;
            events.DetectInfo += detect;

            control.RecognisePicFile(picture);
            control.KinescopeDetectCar(Recording("1 1 40 AB1234 0"));
            // The size event comes before the plate count, and detection passes the recording line
            // through unchanged.
            Assert.Equal(new object[] { "size", 2, "1 1 40 AB1234 0" }, seen);

            seen.Clear();
            events.AfterRecogPlateEvent -= plates;
            // Removing a handler that is already gone must change nothing and must not throw.
            events.AfterRecogPlateEvent -= plates;
            control.RecognisePicFile(picture);
            Assert.Equal(new object[] { "size" }, seen);
            // One sink stays per event type that still has a handler: size and detect.
            Assert.Equal(2, control.Sinks.Count);

            events.ImageSizeInfo -= size;
            events.DetectInfo -= detect;
            // Removing the last handler of every event unadvises every sink.
            Assert.Empty(control.Sinks);
            events.AfterRecogPlateEvent += plates;
            events.ImageSizeInfo += size;
            seen.Clear();
            control.RecognisePicFile(picture);
            Assert.Equal(new object[] { "size", 2 }, seen);

            ((IDisposable)events).Dispose();
            // Dispose also unadvises the sinks that were advised again after the list emptied.
            Assert.Empty(control.Sinks);
        }
    }
}
