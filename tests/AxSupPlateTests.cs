using System.Collections.Generic;
using System.Windows.Forms;
using AxSUPPLATELib;
using Xunit;

namespace Tests
{
    public class AxSupPlateTests
    {
        [Fact]
        public void MembersWithoutAControlThrowNamingTheMemberAndItsKind()
        {
            // This wrapper is never attached to a control, so every call, property read and
            // property write must throw instead of going on.
            var ax = new AxSupPlate();
            var invoke = Assert.Throws<AxHost.InvalidActiveXStateException>(() => ax.RecognisePicFile("car.png"));
            var get = Assert.Throws<AxHost.InvalidActiveXStateException>(() => ax.DisplayIndex);
            var set = Assert.Throws<AxHost.InvalidActiveXStateException>(() => ax.DisplayIndex = 2);
            // The exception text is the member kind and name joined by a colon, so a failure shows
            // which call hit the missing control.
            Assert.Equal("Invoke:RecognisePicFile", invoke.ToString());
            Assert.Equal("PropertyGet:DisplayIndex", get.ToString());
            Assert.Equal("PropertySet:DisplayIndex", set.ToString());
        }

        [Fact]
        public void ControlEventsReachSubscribersUntilRemoved()
        {
            var ax = new AxSupPlate();
            // The multicaster forwards control events to the wrapper's subscribers, with the
            // wrapper as sender.
            var sink = new AxSupPlateEventMulticaster(ax);
            var seen = new List<object>();
            _DSupPlateEvents_AfterRecogPlateEventEventHandler plates = (s, e) => { Assert.Same(ax, s); seen.Add(e.nGetPlateCount); };
            ax.AfterRecogPlateEvent += plates;
            ax.DetectInfo += (s, e) => { Assert.Same(ax, s); seen.Add(e.detectInfo); };
            ax.ImageSizeInfo += (s, e) => { Assert.Same(ax, s); seen.Add(e.imageSize); };

            sink.AfterRecogPlateEvent(3);
            sink.DetectInfo("car");
            sink.ImageSizeInfo("640x480");
            // After removal the count of 5 must not arrive, so seen keeps only the three earlier
            // values.
            ax.AfterRecogPlateEvent -= plates;
            sink.AfterRecogPlateEvent(5);

            Assert.Equal(new object[] { 3, "car", "640x480" }, seen);
        }
    }
}
