using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using RemoteHandler;
using ServiceApplication;
using Xunit;

namespace Tests
{
    /// <summary>
    /// ServiceApplication's jobs through MainForm's own handlers. The form is shown without its start's
    /// licence dialog (Shown), as an unlicensed user has it after closing that dialog; the modal dialogs
    /// its handlers open are answered by Dialogs. The serial tests need the bridge's shim in LD_PRELOAD.
    /// </summary>
    public class ServiceApplicationTests : IDisposable
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        readonly string _Dir = Path.Combine(Path.GetTempPath(), "sa-" + Guid.NewGuid().ToString("N"));
        readonly MainForm _Form = new MainForm();

        public ServiceApplicationTests()
        {
            Directory.CreateDirectory(_Dir);
            _Form.Shown -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), _Form, "MainForm_Shown");
            _Form.Show();
        }

        public void Dispose()
        {
            _Form.Close();
            _Form.Dispose();
            Directory.Delete(_Dir, true);
        }

        internal static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethods(Any).First(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(o, args);
        }

        internal static void Click(object o, string handler)
        {
            Call(o, handler, null, EventArgs.Empty);
        }

        internal static T Get<T>(object o, string name)
        {
            var f = o.GetType().GetField(name, Any);
            return (T)(f != null ? f.GetValue(o) : o.GetType().GetProperty(name, Any).GetValue(o));
        }

        internal static void Pump(Func<bool> done, int seconds = 10)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(done(), "timed out");
        }

        string Layout(int whoami, int paramset)
        {
            string file = Path.Combine(_Dir, "I" + whoami + "V" + paramset + ".ltc");
            File.WriteAllText(file, Device.GetResourceTextFile("ParamSet-I" + whoami + "-V" + paramset + "-Layout.xml"));
            return file;
        }

        Device DeviceOf(MainForm form)
        {
            return Get<Device>(form, "_Device");
        }

        [Fact]
        public void OpenSaveCloseAndOpenAgainKeepsTheEditedValue()
        {
            string saved = Path.Combine(_Dir, "saved.ltc");
            Dialogs.Answer(Layout(0, 11));
            Click(_Form, "tsOpenConfig_Click");
            Assert.Equal(Device.WhoAmIs.LTC, DeviceOf(_Form).WhoAmI);
            DeviceOf(_Form)["TableSpecification.SpeedTarget"].Value = 1234;

            Dialogs.Answer(saved);
            Click(_Form, "tsSaveConfig_Click");
            Assert.Equal("saved.ltc", _Form.Text);
            Click(_Form, "tsCloseConfig_Click");
            Assert.Null(DeviceOf(_Form));

            Dialogs.Answer(saved);
            Click(_Form, "tsOpenConfig_Click");
            Assert.Equal(1234, DeviceOf(_Form)["TableSpecification.SpeedTarget"].Value);
        }

        [Fact]
        public void ConvertWritesAFilePerParameterSetWithTheValuesAndSaysSo()
        {
            string source = Path.Combine(_Dir, "source.ltc");
            Call(_Form, "OpenConfiguration", Layout(0, 7), false);
            DeviceOf(_Form)["TableSpecification.SpeedTarget"].Value = 321;
            Get<DeviceConfiguration>(_Form, "_Configuration").Save(source, false);

            var messages = Dialogs.Answer(source, Path.Combine(_Dir, "converted.ltc"));
            Click(_Form, "convertConfigurationToolStripMenuItem_Click");

            Assert.Equal(new[] { "Info" }, messages);
            foreach (int set in Device.AvailableParamtersetVersions)
                Assert.Equal(321, ConfigurationComparator.LoadDevice(Path.Combine(_Dir, "V" + set + "_converted.ltc"))["TableSpecification.SpeedTarget"].Value);
        }

        [Fact]
        public void ComparatorListsTheRegisterThatDiffers()
        {
            string a = Path.Combine(_Dir, "a.ltc"), b = Path.Combine(_Dir, "b.ltc");
            Call(_Form, "OpenConfiguration", Layout(0, 11), false);
            var config = Get<DeviceConfiguration>(_Form, "_Configuration");
            config.Save(a, false);
            DeviceOf(_Form)["TableSpecification.SpeedTarget"].Value = 77;
            // a table the comparator leaves out
            DeviceOf(_Form)["SystemControl.Save"].Value = 1;
            config.Save(b, false);

            Click(_Form, "configurationComparatorToolStripMenuItem_Click");
            var comparator = _Form.OwnedForms.OfType<ConfigurationComparator>().Single();
            var files = comparator.Controls.OfType<ComboBox>().ToArray();
            files[1].Text = a;
            files[0].Text = b;
            comparator.Controls.OfType<Button>().Single().PerformClick();

            var rows = comparator.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>().ToList();
            Assert.Equal("TableSpecification.SpeedTarget", Assert.Single(rows).Text);
            Assert.Equal("77", rows[0].SubItems[2].Text);
            comparator.Close();
        }
        /// <summary>
        /// Picks the unit's serial line in the "Select port" menu and presses "Connect to".
        /// </summary>
        void Connect(SimulatedUnit unit)
        {
            string port = unit.OpenSerialLine();
            Click(_Form, "connectToolStripMenuItem_DropDownOpening");
            Get<ToolStripMenuItem>(_Form, "connectToolStripMenuItem").DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == port).PerformClick();
            Click(_Form, "tsConnectLastport_Click");
        }

        void StartPoll()
        {
            Get<ToolStripButton>(_Form, "tsStartPoll").Checked = true;
            Click(_Form, "tsStartPoll_Click");
        }

        [Fact]
        public void ConnectIdentifiesTheUnitOpensItsLayoutAndDisconnects()
        {
            using (var unit = new SimulatedUnit("--whoami 1 --paramset 4 --firmware 40040 --serial 3-4711"))
            {
                Connect(unit);

                Assert.Equal(Device.WhoAmIs.LMC, DeviceOf(_Form).WhoAmI);
                Assert.Equal(4, DeviceOf(_Form).ParameterSetID);
                Assert.StartsWith("ParamSet-I1-V4-Layout.xml", _Form.Text);
                Assert.Equal("Open", Get<ToolStripStatusLabel>(_Form, "lblConnection").Text);
                Pump(() => Get<ToolStripStatusLabel>(_Form, "tsDeviceInfo").Text.Contains("FW: 40040 / HW: 0 / Param: V4 / Serial: 3-4711"));

                Click(_Form, "tsCloseConnection_Click");
                Assert.Equal("Closed", Get<ToolStripStatusLabel>(_Form, "lblConnection").Text);
            }
        }

        [Fact]
        public void AnInformationViewerShowsPolledValuesAndAConfigurationEditorWritesTheUnit()
        {
            using (var unit = new SimulatedUnit("--whoami 0 --paramset 11 --set 14006=5"))
            {
                Connect(unit);
                StartPoll();
                foreach (var menu in new[] { "informationTablesToolStripMenuItem", "configurationToolStripMenuItem" })
                    Get<ToolStripMenuItem>(_Form, menu).DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == (menu[0] == 'i' ? "System Status" : "Table Specification")).PerformClick();

                var viewer = _Form.MdiChildren.OfType<DescriptorViewer>().Single(f => !(f is TableEditor));
                var status = viewer.Controls.OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "ErrorType");
                Pump(() => "5".Equals(status.Cells[1].Value));

                var editor = _Form.MdiChildren.OfType<TableEditor>().Single();
                var speed = editor.Controls.OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "SpeedTarget");
                speed.Cells[1].Value = "432";
                SimulatedUnit.WaitFor(() => unit[DeviceOf(_Form)["TableSpecification.SpeedTarget"].Address] == 432);
            }
        }

        [Fact]
        public void MassParameterScriptWritesTheUnit()
        {
            using (var unit = new SimulatedUnit("--whoami 0 --paramset 11"))
            {
                Connect(unit);
                Click(_Form, "tsMassList_Click");
                var list = Get<List<MassParamList>>(_Form, "_MassParamLists").Single();
                list.Controls.Find("txtParams", true)[0].Text = "-- a comment\nTableSpecification.SpeedTarget=321\nUserSettings.UserPosition1=700";
                ((Button)list.Controls.Find("btnSet", true)[0]).PerformClick();

                SimulatedUnit.WaitFor(() => unit[DeviceOf(_Form)["TableSpecification.SpeedTarget"].Address] == 321
                    && unit[DeviceOf(_Form)["UserSettings.UserPosition1"].Address] == 700);
                list.Close();
            }
        }

        [Fact]
        public void UploadEndsInSuccessWithTheUnitHoldingTheFileValues()
        {
            string file = Path.Combine(_Dir, "upload.ltc");
            var values = new Dictionary<string, ushort> { { "TableSpecification.SpeedTarget", 250 }, { "MotorDrive.Motor3.InvertSenseDirection", 1 }, { "UserSettings.UserPosition2", 900 } };
            var config = DeviceConfiguration.Open(Layout(0, 11));
            var device = new Device(0, 11);
            foreach (var v in values)
                device[v.Key].Value = v.Value;
            new DeviceConfiguration { Device = device, Metadata = config.Metadata }.Save(file, false);

            using (var unit = new SimulatedUnit("--whoami 0 --paramset 11"))
            {
                Connect(unit);
                Dialogs.Answer(file);
                Click(_Form, "tsOpenForDL_Click");
                Assert.Equal("upload.ltc", Get<ToolStripButton>(_Form, "tsUploadConfiguration").Text);
                bool success = false;
                Click(_Form, "tsUploadConfiguration_Click");
                Get<ConfigDownloader>(_Form, "_Downloader").OnSuccess += () => success = true;

                Pump(() => success, 30);
                foreach (var v in values)
                    Assert.Equal(v.Value, unit[device[v.Key].Address]);
                Assert.Equal(1, unit[device["SystemControl.ResetProcessor"].Address]);
            }
        }
    }

    /// <summary>
    /// Answers the modal dialogs of Mono's WinForms that a handler opens: each file dialog gets the
    /// next path, each message box is closed and its caption recorded.
    /// </summary>
    static class Dialogs
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        public static List<string> Answer(params string[] files)
        {
            // Mono's file dialog starts in the desktop folder and refuses every name while that is missing.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
            var queue = new Queue<string>(files);
            var captions = new List<string>();
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            int idle = 0;
            timer.Tick += (s, e) =>
            {
                idle++;
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (f.GetType().GetField("owner", Any)?.GetValue(f) is FileDialog dialog && f.Visible && queue.Count > 0)
                    {
                        // the click is queued, so that this timer can close the messages it may show
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(dialog)).Text = queue.Dequeue();
                        f.BeginInvoke(new Action(() => typeof(FileDialog).GetMethod("OnClickOpenSaveButton", Any).Invoke(dialog, new object[] { null, EventArgs.Empty })));
                        idle = 0;
                    }
                    else if (f.GetType().Name == "MessageBoxForm" && f.Visible)
                    {
                        captions.Add(f.Text);
                        f.Close();
                        idle = 0;
                    }
                }
                if (queue.Count == 0 && idle > 40)
                    timer.Dispose();
            };
            timer.Start();
            return captions;
        }
    }
}
