using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ControlConfigHandler;
using RemoteHandler;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The library's remote controls against the simulated unit's text port, hosted as
    /// examples/RemoteExample hosts them.
    /// </summary>
    public class RemoteControlTests
    {
        static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Waits while the form's message loop runs, so the controls' BeginInvoke calls get done.
        /// </summary>
        static void Pump(Func<bool> condition)
        {
            SimulatedUnit.WaitFor(() =>
            {
                Application.DoEvents();
                return condition();
            });
        }

        static void Mouse(Control button, string handler)
        {
            typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(button, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
        }

        static Form Host(Control control)
        {
            var form = new Form();
            form.Controls.Add(control);
            form.Show();
            return form;
        }

        [Fact]
        public void KeypadPressReachesTheUnitAndPolledValuesShow()
        {
            var map = Path.GetTempFileName();
            File.WriteAllText(map, Device.GetResourceTextFile("Device-I0-V11-Map.xml"));
            // MoveProgress 1: the unit reports a move, so the control keeps the key pressed.
            using (var unit = new SimulatedUnit("--map \"" + map + "\" --set 2000=720 --set 10005=720 --set 12000=1 --set 14006=3 --set 26000=720"))
            {
                var keypad = new RemoteKeyboardControl { Config = new ControlConfig { IPAddress = "127.0.0.1", Port = (ushort)unit.TextPort } };
                var form = Host(keypad);
                var preset = Find<Button>(keypad, "btnM1");
                bool offThread = false;
                preset.BackColorChanged += (sender, e) => offThread |= preset.InvokeRequired;
                keypad.Connect();
                Pump(() => Find<Label>(keypad, "txtHeight").Text == "720");
                // The error type is read only by the poll of every second.
                Pump(() => Find<Label>(keypad, "lblError").Visible);
                // The height is that of preset 1, which lights up.
                Pump(() => preset.BackColor == System.Drawing.Color.Green);

                keypad.Keypress(Device.Buttons.Favorite2);
                Pump(() => unit[2002] == 2);
                // The move reported by the key's poll clears the preset, on the control's thread.
                Pump(() => preset.BackColor == System.Drawing.SystemColors.Control);
                Assert.False(offThread);
                keypad.Keypress(Device.Buttons.Up);
                Pump(() => unit[2002] == 5);

                // The lock mutes the unit's own keypad again after each release.
                keypad.KeyboardMute = true;
                keypad.Keyrelease(Device.Buttons.Up);
                Pump(() => unit[2002] == 0 && unit[3004] == 1);
                keypad.Disconnect();
                form.Close();
            }
            File.Delete(map);
        }

        [Fact]
        public void LMCWifiControlShowsThePositionAndSendsTheMotorsKeyCommands()
        {
            // A host name is no address the connection takes: it reports the failure.
            var named = new ClientConnection("localhost", 15000);
            bool failed = false;
            named.DeviceFailedToConnectEvent += connection => failed = true;
            named.OpenTCPConnection();
            Assert.True(failed);

            var map = Path.GetTempFileName();
            File.WriteAllText(map, Device.GetResourceTextFile("Device-I1-V3-Map.xml"));
            // The control connects to port 15000 only.
            using (var unit = new SimulatedUnit("--text 15000 -v --map \"" + map + "\" --set 10000=350 --set 10001=420"))
            {
                var control = new LMCWifiControl();
                var form = Host(control);
                Find<TextBox>(control, "txtAddress").Text = "127.0.0.1";
                Find<Button>(control, "btnConnect").PerformClick();
                var display = Find<Label>(control, "txtHeight");
                Pump(() => display.Text == "350");

                Find<RadioButton>(control, "radioButton1").Checked = true;
                Assert.Equal("420", display.Text);
                Mouse(Find<Button>(control, "btnUp"), "OnMouseDown");
                unit.WaitForRequest("#CMD up 1");
                Mouse(Find<Button>(control, "btnUp"), "OnMouseUp");
                unit.WaitForRequest("#CMD idle 1");
                // The unit answers the control's "#CMD" poll with its table, so a new position shows.
                unit[10001] = 425;
                Pump(() => display.Text == "425");
                control.CloseConnection();
                form.Close();
            }
            File.Delete(map);
        }
    }
}
