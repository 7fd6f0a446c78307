/*
 * Runs ServiceApplication's MainForm jobs as a user would, by invoking its private click handlers
 * through reflection. These jobs cover opening, saving, closing and converting configurations,
 * comparing two files, and connecting to a simulated unit to poll it, edit it and upload a file.
 * Call, Click and Get reach private members by name, and Pump keeps the message loop running until
 * a condition holds. Dialogs answers every file dialog and message box a handler opens, drawing
 * paths from a queue. Each test gets a fresh form, temporary folder and Dialogs, which Dispose
 * tears down in a fixed order.
 */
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
        /// <summary>
        /// Per-test folder for layouts and saved files.
        /// </summary>
        readonly string _Dir = Path.Combine(Path.GetTempPath(), "sa-" + Guid.NewGuid().ToString("N"));
        readonly MainForm _Form = new MainForm();
        readonly Dialogs _Dialogs = new Dialogs();
        /// <summary>
        /// Set only by Connect, so it stays null in tests without a unit, hence the null check in
        /// Dispose.
        /// </summary>
        SimulatedUnit _Unit;

        public ServiceApplicationTests()
        {
            Directory.CreateDirectory(_Dir);
            // A delegate made for the same form and method equals the one the form attached, so -=
            // removes the Shown handler before Show can raise it.
            _Form.Shown -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), _Form, "MainForm_Shown");
            _Form.Show();
        }

        public void Dispose()
        {
            // the form closes its link before the unit goes
            _Form.Close();
            _Form.Dispose();
            _Unit?.Dispose();
            _Dialogs.Dispose();
            Directory.Delete(_Dir, true);
        }

        internal static object Call(object o, string name, params object[] args)
        {
            // Takes the first method with this name and argument count, so overloads with the same
            // count are not told apart.
            return o.GetType().GetMethods(Any).First(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(o, args);
        }

        internal static void Click(object o, string handler)
        {
            // Handlers get a null sender and empty EventArgs.
            Call(o, handler, null, EventArgs.Empty);
        }

        internal static T Get<T>(object o, string name)
        {
            var f = o.GetType().GetField(name, Any);
            // A field of that name wins; otherwise the property is used, and a name that is
            // neither throws.
            return (T)(f != null ? f.GetValue(o) : o.GetType().GetProperty(name, Any).GetValue(o));
        }

        internal static void Pump(Func<bool> done, int seconds = 10)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            // Tests the condition before each round of pumping and a 20 ms sleep, until it holds
            // or the seconds run out; the final assert fails the test on a timeout.
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(done(), "timed out");
        }

        string Layout(int whoami, int paramset)
        {
            // Copies the embedded layout into the temp folder, e.g. as I0V11.ltc, so handlers can
            // open it as a file.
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
            // Queued before the click, since the open dialog appears inside the handler.
            _Dialogs.Answer(Layout(0, 11));
            Click(_Form, "tsOpenConfig_Click");
            Assert.Equal(Device.WhoAmIs.LTC, DeviceOf(_Form).WhoAmI);
            DeviceOf(_Form)["TableSpecification.SpeedTarget"].Value = 1234;

            _Dialogs.Answer(saved);
            Click(_Form, "tsSaveConfig_Click");
            // After saving, the window title is the file's name.
            Assert.Equal("saved.ltc", _Form.Text);
            Click(_Form, "tsCloseConfig_Click");
            // Closing the configuration clears _Device.
            Assert.Null(DeviceOf(_Form));

            _Dialogs.Answer(saved);
            Click(_Form, "tsOpenConfig_Click");
            Assert.Equal(1234, DeviceOf(_Form)["TableSpecification.SpeedTarget"].Value);

            // File -> Exit closes the window as its closing button does.
            Get<ToolStripMenuItem>(_Form, "exitToolStripMenuItem").PerformClick();
            Assert.True(_Form.IsDisposed);
        }

        [Fact]
        public void ConvertWritesAFilePerParameterSetWithTheValuesAndSaysSo()
        {
            string source = Path.Combine(_Dir, "source.ltc");
            Call(_Form, "OpenConfiguration", Layout(0, 7), false);
            DeviceOf(_Form)["TableSpecification.SpeedTarget"].Value = 321;
            Get<DeviceConfiguration>(_Form, "_Configuration").Save(source, false);

            // The first path answers the source dialog, the second the target's.
            _Dialogs.Answer(source, Path.Combine(_Dir, "converted.ltc"));
            Click(_Form, "convertConfigurationToolStripMenuItem_Click");
            // The result was reported in a message box captioned Info.
            Assert.Contains("Info", _Dialogs.Captions);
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
            // The comparator opens as a form owned by the main window.
            var comparator = _Form.OwnedForms.OfType<ConfigurationComparator>().Single();
            var files = comparator.Controls.OfType<ComboBox>().ToArray();
            // files[1] gets a and files[0] gets b; in the row checked below, column 2 then holds
            // b's 77.
            files[1].Text = a;
            files[0].Text = b;
            comparator.Controls.OfType<Button>().Single().PerformClick();

            var rows = comparator.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>().ToList();
            // SystemControl.Save differs too but is left out, so only SpeedTarget is listed.
            Assert.Equal("TableSpecification.SpeedTarget", Assert.Single(rows).Text);
            Assert.Equal("77", rows[0].SubItems[2].Text);
            comparator.Close();
        }

        /// <summary>
        /// Starts a simulated unit, picks its serial line in the "Select port" menu and presses "Connect to".
        /// </summary>
        SimulatedUnit Connect(string options)
        {
            _Unit = new SimulatedUnit(options);
            string port = _Unit.OpenSerialLine();
            // DropDownOpening fills the menu with the serial lines, the unit's included, before
            // one is picked.
            Click(_Form, "connectToolStripMenuItem_DropDownOpening");
            Get<ToolStripMenuItem>(_Form, "connectToolStripMenuItem").DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == port).PerformClick();
            // Connects to the port just picked.
            Click(_Form, "tsConnectLastport_Click");
            return _Unit;
        }

        void StartPoll()
        {
            // The handler is called directly, so the button's Checked state is set first.
            Get<ToolStripButton>(_Form, "tsStartPoll").Checked = true;
            Click(_Form, "tsStartPoll_Click");
        }

        [Fact]
        public void ConnectIdentifiesTheUnitOpensItsLayoutAndDisconnects()
        {
            Connect("--whoami 1 --paramset 4 --firmware 40040 --serial 3-4711");

            Assert.Equal(Device.WhoAmIs.LMC, DeviceOf(_Form).WhoAmI);
            Assert.Equal(4, DeviceOf(_Form).ParameterSetID);
            // Connecting loads the layout that matches WhoAmI 1 and parameter set 4, and the
            // window is named after it.
            Assert.StartsWith("ParamSet-I1-V4-Layout.xml", _Form.Text);
            Assert.Equal("Open", Get<ToolStripStatusLabel>(_Form, "lblConnection").Text);
            // The device info line fills in later, hence the pump.
            Pump(() => Get<ToolStripStatusLabel>(_Form, "tsDeviceInfo").Text.Contains("FW: 40040 / HW: 0 / Param: V4 / Serial: 3-4711"));

            Click(_Form, "tsCloseConnection_Click");
            Assert.Equal("Closed", Get<ToolStripStatusLabel>(_Form, "lblConnection").Text);
        }

        [Fact]
        public void AnInformationViewerShowsPolledValuesAndAConfigurationEditorWritesTheUnit()
        {
            // --set 14006=5 starts the unit with 5 at that address, which the viewer must show as
            // ErrorType.
            var unit = Connect("--whoami 0 --paramset 11 --set 14006=5");
            StartPoll();
            foreach (var menu in new[] { "informationTablesToolStripMenuItem", "configurationToolStripMenuItem" })
                Get<ToolStripMenuItem>(_Form, menu).DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == (menu[0] == 'i' ? "System Status" : "Table Specification")).PerformClick();

            // TableEditor is also a DescriptorViewer, so it is excluded here and looked up
            // separately below.
            var viewer = _Form.MdiChildren.OfType<DescriptorViewer>().Single(f => !(f is TableEditor));
            var status = viewer.Controls.OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "ErrorType");
            Pump(() => "5".Equals(status.Cells[1].Value));

            var editor = _Form.MdiChildren.OfType<TableEditor>().Single();
            var speed = editor.Controls.OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "SpeedTarget");
            // Typing into the value cell must reach the unit's register.
            speed.Cells[1].Value = "432";
            SimulatedUnit.WaitFor(() => unit[DeviceOf(_Form)["TableSpecification.SpeedTarget"].Address] == 432);
        }

        [Fact]
        public void MassParameterScriptWritesTheUnit()
        {
            var unit = Connect("--whoami 0 --paramset 11");
            Click(_Form, "tsMassList_Click");
            var list = Get<List<MassParamList>>(_Form, "_MassParamLists").Single();
            // A line starting with -- is a comment; the other two lines are name=value writes.
            list.Controls.Find("txtParams", true)[0].Text = "-- a comment\nTableSpecification.SpeedTarget=321\nUserSettings.UserPosition1=700";
            ((Button)list.Controls.Find("btnSet", true)[0]).PerformClick();

            SimulatedUnit.WaitFor(() => unit[DeviceOf(_Form)["TableSpecification.SpeedTarget"].Address] == 321
                && unit[DeviceOf(_Form)["UserSettings.UserPosition1"].Address] == 700);
            list.Close();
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
            // The file pairs the layout's metadata with the values set in a fresh V11 device.
            new DeviceConfiguration { Device = device, Metadata = config.Metadata }.Save(file, false);

            var unit = Connect("--whoami 0 --paramset 11");
            _Dialogs.Answer(file);
            Click(_Form, "tsOpenForDL_Click");
            // The upload button shows the name of the file chosen.
            Assert.Equal("upload.ltc", Get<ToolStripButton>(_Form, "tsUploadConfiguration").Text);
            bool success = false;
            Click(_Form, "tsUploadConfiguration_Click");
            // The handler is attached after the click, so _Downloader is read once the upload has
            // begun.
            Get<ConfigDownloader>(_Form, "_Downloader").OnSuccess += () => success = true;

            Pump(() => success, 30);
            foreach (var v in values)
                Assert.Equal(v.Value, unit[device[v.Key].Address]);
            // Besides the file's values, the unit's ResetProcessor register ends at 1.
            Assert.Equal(1, unit[device["SystemControl.ResetProcessor"].Address]);
        }
    }

    /// <summary>
    /// Answers the modal dialogs of Mono's WinForms that a handler opens, until disposed: each file
    /// dialog gets the next path given to Answer, each message box is closed and its caption recorded.
    /// </summary>
    sealed class Dialogs : IDisposable
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread, also inside a modal dialog's loop, so it
        /// can answer dialogs while the handler that opened them is still waiting.
        /// </summary>
        readonly System.Windows.Forms.Timer _Timer = new System.Windows.Forms.Timer { Interval = 50 };
        /// <summary>
        /// Captions of the message boxes closed, in order.
        /// </summary>
        public readonly List<string> Captions = new List<string>();

        /// <summary>
        /// Paths handed out one per file dialog, in the order given to Answer.
        /// </summary>
        readonly Queue<string> _Files = new Queue<string>();

        public void Answer(params string[] files)
        {
            foreach (var file in files)
                _Files.Enqueue(file);
        }

        public Dialogs()
        {
            // Mono's file dialog starts in the desktop folder and refuses every name while that is missing.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
            _Timer.Tick += (s, e) =>
            {
                // Visible forms only, copied first because closing one changes OpenForms.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray())
                {
                    // Mono's file dialog is a form whose private owner field holds the FileDialog;
                    // with no queued path it is left open.
                    if (f.GetType().GetField("owner", Any)?.GetValue(f) is FileDialog dialog && _Files.Count > 0)
                    {
                        // the click is queued, so that this timer can close the messages it may show
                        ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(dialog)).Text = _Files.Dequeue();
                        f.BeginInvoke(new Action(() => typeof(FileDialog).GetMethod("OnClickOpenSaveButton", Any).Invoke(dialog, new object[] { null, EventArgs.Empty })));
                    }
                    else if (f.GetType().Name == "MessageBoxForm")
                    {
                        // The caption is recorded before Close.
                        Captions.Add(f.Text);
                        f.Close();
                    }
                }
            };
            _Timer.Start();
        }

        public void Dispose()
        {
            // Stops answering, so any later dialog stays open.
            _Timer.Dispose();
        }
    }
}
