// Stand-in for Windows' ActiveX hosting, which Mono on Linux cannot do: AxHost there neither
// creates nor sites a control, and ConnectionPointCookie is not implemented. This does the host's
// part for a SupPlateControl: hands it to the wrapper and connects the event sinks.
namespace Stubs
{
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Windows.Forms;
    using AxSUPPLATELib;
    using SUPPLATELib;

    public static class SupPlateHost
    {
        /// <summary>
        /// What AxHost and ConnectionPointCookie do on Windows: the control becomes the wrapper's
        /// instance, the wrapper attaches its interfaces, and its event multicaster is advised.
        /// </summary>
        public static void Attach(AxSupPlate wrapper, SupPlateControl control)
        {
            typeof(AxHost).GetField("instance", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(wrapper, control);
            typeof(AxSupPlate).GetMethod("AttachInterfaces", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(wrapper, null);
            Guid events = typeof(_DSupPlateEvents).GUID;
            IConnectionPoint connectionPoint;
            ((IConnectionPointContainer)control).FindConnectionPoint(ref events, out connectionPoint);
            int cookie;
            connectionPoint.Advise(new AxSupPlateEventMulticaster(wrapper), out cookie);
        }

        /// <summary>
        /// What the runtime does for the events of a SupPlateClass: the provider that the event
        /// interface names, made with the control.
        /// </summary>
        public static _DSupPlateEvents_Event Events(SupPlateControl control)
        {
            var attribute = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(_DSupPlateEvents_Event), typeof(ComEventInterfaceAttribute));
            return (_DSupPlateEvents_Event)Activator.CreateInstance(attribute.EventProvider, control);
        }
    }
}
