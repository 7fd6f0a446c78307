using System;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using RemoteHandler;
using ServiceApplication;
using Xunit;

// The programs' settings classes share the test host's user.config and the forms share one message
// loop: test classes that save settings or show forms in parallel break each other.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// ServiceApplication's device panels and commands (jobs S9-S13): a MainForm, shown without its
    /// start's licence dialog, connects over the serial bridge to a simulated
    /// unit of each type, and its own handlers drive the unit.
    /// </summary>
    public class ServicePanelTests
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethods(Any).First(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(o, args);
        }

        static T Get<T>(MainForm form, string name)
        {
            return (T)typeof(MainForm).GetField(name, Any).GetValue(form);
        }

        /// <summary>
        /// Runs the form's messages until the condition holds (the handlers update the panels by BeginInvoke).
        /// </summary>
        static void Pump(Func<bool> condition)
        {
            var end = DateTime.Now.AddSeconds(10);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(condition(), "not reached within 10 s");
        }

        /// <summary>
        /// A MainForm connected to the unit as the menu's "Connect to" does, with polling on.
        /// </summary>
        static MainForm Connect(SimulatedUnit unit)
        {
            var form = new MainForm();
            // shown without the start's licence dialog (Shown); Load builds the mode radios
            form.Shown -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), form, "MainForm_Shown");
            form.Show();
            Call(form, "Connect", unit.OpenSerialLine(), 57600);
            Get<ToolStripButton>(form, "tsStartPoll").PerformClick();
            return form;
        }

        [Theory]
        [InlineData(0, 11, "panelLTC")]
        [InlineData(4, 11, "panelLTC")]
        [InlineData(6, 11, "panelLTC")]
        [InlineData(1, 4, "panelLMC")]
        [InlineData(5, 4, "panelLMC")]
        [InlineData(2, 1, "panelHub")]
        [InlineData(3, 1, "panelBattery")]
        public void EachUnitTypeShowsItsPanelWhoseControlReachesTheUnit(int whoami, int paramset, string panel)
        {
            using (var unit = new SimulatedUnit("--whoami " + whoami + " --paramset " + paramset))
            using (var form = Connect(unit))
            {
                Assert.Equal((Device.WhoAmIs)whoami, Get<Device>(form, "_Device").WhoAmI);
                foreach (var p in new[] { "panelLTC", "panelLMC", "panelHub", "panelBattery" })
                    Assert.Equal(p == panel, Get<Panel>(form, p).Visible);
                Assert.Equal(panel == "panelLTC" || panel == "panelLMC", Get<ToolStrip>(form, "tsLTCDeviceAction").Visible);
                Assert.Equal(panel == "panelHub", Get<ToolStrip>(form, "tsHubDeviceAction").Visible);
                switch (panel)
                {
                    case "panelLTC":
                        // system mode radio "Pwm test", then the PWM value for all four motors
                        Get<Panel>(form, "sysModePanel").Controls.OfType<RadioButton>().First(r => r.Text == "Pwm test").PerformClick();
                        Get<NumericUpDown>(form, "nudLTCPWM").Value = 300;
                        SimulatedUnit.WaitFor(() => unit[22004] == (int)Device.SystemModes.PwmTestMode && unit[34021] == 300);
                        break;
                    case "panelLMC":
                        // held Up in PWM mode: direction up, then the motor's own mode register
                        Get<RadioButton>(form, "rbLMCPWMMode").Checked = true;
                        Call(form, "btnLMCDirectUp_MouseDown", Get<Button>(form, "btnLMCDirectUp"), null);
                        SimulatedUnit.WaitFor(() => unit[34001] == 1 && unit[50001] == 1);
                        break;
                    case "panelHub":
                        Get<Button>(form, "btnHubReference").PerformClick();
                        SimulatedUnit.WaitFor(() => unit[22004] == (int)Device.SystemModes.ReferenceMode);
                        break;
                    case "panelBattery":
                        Get<CheckBox>(form, "chkChargeFet").Checked = true;
                        SimulatedUnit.WaitFor(() => unit[22032] == 1);
                        break;
                }
            }
        }

        [Fact]
        public void LtcCommandsReachTheUnit()
        {
            using (var unit = new SimulatedUnit("--whoami 0 --paramset 11"))
            using (var form = Connect(unit))
            {
                Get<ToolStripButton>(form, "toolStripButton1").PerformClick();
                Get<ToolStripMenuItem>(form, "pathDetectToolStripMenuItem").PerformClick();
                Get<ToolStripMenuItem>(form, "backupUserSettingsToolStripMenuItem1").PerformClick();
                SimulatedUnit.WaitFor(() => unit[22006] == 1 && unit[22019] == (int)Device.MagicInputs.PathParamDetect
                    && unit[22020] == (int)Device.UserSettingsActions.Restore);
            }
        }

        [Fact]
        public void LiveRegisterChangeUpdatesThePanel()
        {
            using (var unit = new SimulatedUnit("--whoami 0 --paramset 11"))
            using (var form = Connect(unit))
            {
                using (var client = new TcpClient("127.0.0.1", unit.TextPort))
                {
                    var request = Encoding.ASCII.GetBytes("#R2000=742\n");
                    client.GetStream().Write(request, 0, request.Length);
                }
                Pump(() => Get<Label>(form, "lblPosition").Text == "742");
            }
        }
    }
}
