// Example of RemoteHandler as a library: a window that hosts the remote keypad
// (RemoteKeyboardControl), connected to a table controller's text port, and the LMC Wi-Fi
// control (LMCWifiControl), which connects when its Connect button is clicked.
// mono RemoteExample.exe ADDRESS PORT
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ControlConfigHandler;
using RemoteHandler;

namespace RemoteExample
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            var keypad = new RemoteKeyboardControl
            {
                Config = new ControlConfig { ControlName = "Table", IPAddress = args[0], Port = ushort.Parse(args[1]) },
                Groups = new List<GroupDescriptor>(),
                IsAdmin = true
            };
            var form = new Form { Text = "RemoteHandler example", AutoSize = true };
            var panel = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.TopDown };
            panel.Controls.AddRange(new Control[] { keypad, new LMCWifiControl() });
            form.Controls.Add(panel);
            form.Shown += (s, e) => keypad.Connect();
            form.FormClosed += (s, e) => keypad.Disconnect();
            Application.Run(form);
        }
    }
}
