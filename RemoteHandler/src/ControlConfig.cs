using System.Collections.Generic;
using System.ComponentModel;
using RemoteHandler;

namespace ControlConfigHandler
{
    /// <summary>
    /// Settings of one remote control (a table controller reached over TCP), edited in
    /// ControlConfigurationForm's property grid.
    /// </summary>
    public class ControlConfig
    {
        [Category("Control"), Description("Name shown on the remote control")]
        public string ControlName { get; set; } = "";

        [Category("Connection"), Description("IP address of the controller")]
        public string IPAddress { get; set; } = "127.0.0.1";

        [Category("Connection"), Description("TCP port of the controller")]
        [MinMax(1, 65535), Editor(typeof(NumericUpDownTypeEditor), typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(NumericUpDownTypeConverter))]
        public ushort Port { get; set; } = 15000;

        /// <summary>IDs of the groups (GroupDescriptor.ID) the control belongs to.</summary>
        [Browsable(false)]
        public List<string> Groups { get; set; } = new List<string>();

        /// <summary>Marked for removal by the owner of the control list.</summary>
        [Browsable(false)]
        public bool PendingDelete { get; set; }
    }
}
