/*
 * Runs LTCDownloader's MainForm handlers by reflection on the test thread against a simulated unit
 * on a serial line. It then reads the results from the form's private controls, the unit's
 * registers or the files written. Connect starts the unit and selects its port through the port
 * menu, SaveConfiguration writes a configuration into a per-test temp folder, and Call invokes a
 * handler while a timer answers its modal dialogs. The form is made lazily, and Dispose, which
 * xunit calls after each test, disposes it together with the unit and the folder.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using LTCDownloader;
using RemoteHandler;
using Xunit;

namespace Tests
{
    /// <summary>
    /// LTCDownloader's jobs through MainForm's own handlers, against the simulator on a serial line.
    /// Every dialog the handlers open is answered by Call: file dialogs get a file name, the others
    /// are recorded and closed. They run alone: Mono's WinForms mixes up dialogs and timers of two
    /// test threads.
    /// </summary>
    [Collection(nameof(DownloaderTests))]
    public class DownloaderTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets a fresh folder, so runs never share files. Dispose deletes the
        /// folder with everything in it.
        /// </summary>
        readonly string _Dir = Path.Combine(Path.GetTempPath(), "dl-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Dialogs already answered, so each one is handled only once. Tests also search this list
        /// afterwards.
        /// </summary>
        readonly List<Form> _Dialogs = new List<Form>();
        readonly Pump _Pump = new Pump();
        MainForm _MainForm;
        SimulatedUnit _Unit;

        public DownloaderTests()
        {
            Directory.CreateDirectory(_Dir);
        }

        /// <summary>
        /// Made on the test's own thread (xunit may build the class on another one).
        /// </summary>
        MainForm _Form
        {
            get
            {
                if (_MainForm == null)
                    _MainForm = new MainForm();
                return _MainForm;
            }
        }

        /// <summary>
        /// Brings the download's awaits back to the test's thread: Mono's WinForms context posts them
        /// to the thread of whichever test made the first control. Call sets it just before the handler,
        /// because making a control puts the WinForms context back.
        /// </summary>
        class Pump : SynchronizationContext
        {
            readonly ConcurrentQueue<Action> _Work = new ConcurrentQueue<Action>();

            /// <summary>
            /// Post queues the callback instead of running it, so continuations run only when Run
            /// is called on the test thread.
            /// </summary>
            public override void Post(SendOrPostCallback callback, object state)
            {
                _Work.Enqueue(() => callback(state));
            }

            public void Run()
            {
                // Window messages are handled first, then every queued continuation. Work posted
                // while the loop runs is also done before Run returns.
                Application.DoEvents();
                while (_Work.TryDequeue(out Action work))
                    work();
            }
        }

        public void Dispose()
        {
            // Null-conditional, because a test may never touch the form or start a unit.
            _MainForm?.Dispose();
            _Unit?.Dispose();
            Directory.Delete(_Dir, true);
        }

        /// <summary>Starts a simulated LTC V11 and picks its port from the port menu.</summary>
        string Connect(string options = "")
        {
            // The options are appended after these defaults: Connect("--whoami 1 --paramset 4")
            // gives "... --serial 7-1234 --whoami 1 --paramset 4".
            _Unit = new SimulatedUnit("--whoami 0 --paramset 11 --firmware 40040 --hardware 3 --serial 7-1234 " + options);
            string port = _Unit.OpenSerialLine();
            // Opening the drop-down fills its items, each tagged with a port name. Single then
            // clicks the one whose Tag is the simulator's port, and it fails if no item or several
            // items match.
            Call("tsSelectComport_DropDownOpening");
            Control<ToolStripDropDownButton>("tsSelectComport").DropDownItems.Cast<ToolStripItem>()
                .Single(item => (string)item.Tag == port).PerformClick();
            Assert.Equal(port, Control<ToolStripStatusLabel>("lblComPort").Text);
            return port;
        }

        T Control<T>(string name)
        {
            // Reads a private field of the form by name. A field of another type fails at the
            // cast, and a missing one fails on GetValue.
            return (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_Form);
        }

        static void Setting(string name, object value)
        {
            var settings = typeof(MainForm).Assembly.GetType("LTCDownloader.Properties.Settings").GetProperty("Default").GetValue(null);
            settings.GetType().GetProperty(name).SetValue(settings, value);
        }

        /// <summary>Runs a handler; file dialogs that open meanwhile get fileName.</summary>
        void Call(string handler, string fileName = null)
        {
            // This timer ticks on the test thread only while messages are pumped, that is, inside
            // the modal loops the handler opens.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Takes only modal forms of this thread that are not yet answered. InvokeRequired
                // leaves out forms that belong to other threads.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !f.InvokeRequired && !_Dialogs.Contains(f)).ToList())
                {
                    _Dialogs.Add(form);
                    // Collects every nested control, depth-first with an explicit stack, since the
                    // name box and the buttons may sit inside containers.
                    var controls = new List<Control>();
                    var open = new Stack<Control>(new[] { form });
                    while (open.Count > 0)
                        foreach (Control child in open.Pop().Controls)
                        {
                            controls.Add(child);
                            open.Push(child);
                        }
                    // The name box is taken to be the first plain ComboBox, not a subclass, that
                    // accepts typing. A DropDownList can't take free text.
                    var name = controls.OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle != ComboBoxStyle.DropDownList);
                    // With both a file name and a name box, the name is typed and Save or Open is
                    // clicked. Any other dialog, such as a message box, is just closed, and it
                    // stays in _Dialogs for the asserts.
                    if (fileName != null && name != null)
                    {
                        name.Text = fileName;
                        controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open").PerformClick();
                    }
                    else
                        form.Close();
                }
            };
            timer.Start();
            try
            {
                SynchronizationContext.SetSynchronizationContext(_Pump);
                // Handlers take a sender and EventArgs, and the form passes itself as the sender.
                // An exception thrown inside the handler comes back wrapped in
                // TargetInvocationException.
                typeof(MainForm).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_Form, new object[] { _Form, EventArgs.Empty });
            }
            finally
            {
                // The timer is disposed even when the handler throws, so it can't answer the
                // dialogs of a later call.
                timer.Dispose();
            }
        }

        string SaveConfiguration(Action<Device> values, DeviceConfiguration.MetaDataDescriptor metadata = null, int whoami = 0, int paramset = 11)
        {
            var device = new Device(whoami, paramset);
            values(device);
            // The fixed name config.ltc is what the open-settings test expects as the label text.
            string path = Path.Combine(_Dir, "config.ltc");
            // With no metadata given, an empty descriptor is saved.
            new DeviceConfiguration { Device = device, Metadata = metadata ?? new DeviceConfiguration.MetaDataDescriptor() }.Save(path);
            return path;
        }

        [Fact]
        public void OpenSettingsShowsTheFilesMetadata()
        {
            string path = SaveConfiguration(d => { }, new DeviceConfiguration.MetaDataDescriptor { ArticleNumber = "A-100", Customer = "Desk Co", VendorProductID = 12 });

            Call("tsOpenConfig_Click", path);

            Assert.Equal("A-100", Control<Label>("lblArticleNumber").Text);
            Assert.Equal("Desk Co", Control<Label>("lblCustomer").Text);
            Assert.Equal("12", Control<Label>("lblVendorProductID").Text);
            Assert.Equal("config.ltc", Control<Label>("lblCurrentConfig").Text);
        }

        [Theory]
        [InlineData(0, 11, 36000, 28010)]
        [InlineData(1, 4, 52000, 40001)]
        public void DownloadEndsInSuccessAndTheUnitHoldsTheFilesValues(int whoami, int paramset, int address, int flag)
        {
            Connect("--whoami " + whoami + " --paramset " + paramset);
            // LastConfig names the file the download uses. For set 11, the file has 1234 at 36000
            // and 1 at 28010.
            Setting("LastConfig", SaveConfiguration(d => { d[address].Value = 1234; d[flag].Value = 1; }, null, whoami, paramset));

            Call("btnDoit_Click");
            var watch = Stopwatch.StartNew();
            // btnDoit stays disabled while the download runs. The loop pumps messages and the
            // queued continuations until the button is enabled again, or until 60 s have passed.
            while (!Control<Button>("btnDoit").Enabled && watch.ElapsedMilliseconds < 60000)
            {
                _Pump.Run();
                Thread.Sleep(20);
            }

            Assert.Equal("Ready!", Control<Label>("lblStatus").Text);
            Assert.Equal(1234, _Unit[address]);
            Assert.Equal(1, _Unit[flag]);
        }

        [Fact]
        public void SaveSettingsWritesAFileWithTheUnitsValues()
        {
            // The unit starts with 777 at 36000 and 1 at 28010, and saving must read both into the
            // file.
            Connect("--set 36000=777 --set 28010=1");
            string path = Path.Combine(_Dir, "unit.ltc");

            Call("tsSaveConfig_Click", path);

            var device = DeviceConfiguration.Open(path).Device;
            Assert.Equal(777, device[36000].Value);
            Assert.Equal(1, device[28010].Value);
        }

        [Theory]
        [InlineData(0, true)]
        [InlineData(5, false)]
        public void IdentifyShowsAUnitOfVendorZeroAndLogsItButRefusesAnotherVendor(int vendor, bool accepted)
        {
            string port = Connect("--vendor " + vendor);

            Call("tsIdentify_Click");

            string info = Control<ToolStripStatusLabel>("tsDeviceInfo").Text;
            if (accepted)
            {
                Assert.Contains("Device: LTC / FW: 40040", info);
                Assert.Contains("Serial: 7-1234", info);
                // The log file is the form's log folder plus Downloads-, today's date as yyyyMMdd,
                // and .csv. Its last row must hold the port, firmware 40040, hardware 3, set 11
                // and serial 7-1234, all of them options given in Connect.
                string log = _Form.DownloadLogDirectory + "/Downloads-" + DateTime.Now.ToString("yyyyMMdd") + ".csv";
                Assert.StartsWith("DateTime;Port;", File.ReadLines(log).First());
                Assert.Contains(";" + port + ";40040;3;11;7-1234;", File.ReadLines(log).Last());
            }
            else
            {
                Assert.DoesNotContain("Device:", info);
                // The refused vendor's error dialog was answered by Call, and it is found by its
                // title.
                Assert.Contains(_Dialogs, d => d.Text == "License error");
            }
        }

        [Fact]
        public void ShowErrorsOpensAViewerOnTheErrorNotebook()
        {
            Connect("--set 203=42");

            Call("tsShowErrors_Click");

            var viewer = _Dialogs.OfType<DescriptorViewer>().Single();
            Assert.Equal("Error notebook", viewer.Text);
            // Every register listed lies between 200 and 215, and 203 holds the 42 seeded by --set
            // 203=42.
            Assert.All(viewer.Registers, r => Assert.InRange(r.Address, 200, 215));
            Assert.Equal(42, viewer.Registers.Single(r => r.Address == 203).Value);
        }
    }

    /// <summary>
    /// Tests in this collection run one after another and never alongside tests of other
    /// collections.
    /// </summary>
    [CollectionDefinition(nameof(DownloaderTests), DisableParallelization = true)]
    public class DownloaderTestsAlone
    {
    }
}
