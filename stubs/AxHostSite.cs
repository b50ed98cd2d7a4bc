// Stand-in for the part of AxHost that Mono lacks. On Windows, AxHost creates the control from its
// CLSID, hands it to AttachInterfaces through GetOcx(), and CreateSink's ConnectionPointCookie
// connects the event sink to the control. Here the control is the Adodc stand-in.
using System.Reflection;
using System.Windows.Forms;

namespace MSAdodcLib {
    public static class AxHostSite {
        /// <summary>
        /// Creates an Adodc, hands it to host as GetOcx() hands it to AttachInterfaces (GetOcx() is
        /// not virtual and returns null under Mono, so host's private ocx field is set), advises sink to
        /// it, and returns it. Stubs can't reference the library, so the caller passes
        /// new AxAdodcEventMulticaster(host) as sink.
        /// </summary>
        public static Adodc Attach(AxHost host, DAdodcEvents sink) {
            Adodc control = new Adodc();
            host.GetType().GetField("ocx", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(host, control);
            control.Advise(sink);
            return control;
        }
    }
}
