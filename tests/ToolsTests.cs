/*
 * Drives ServiceApplication's tool menus by calling MainForm's private click handlers through
 * reflection, then checks the forms, controls and settings those handlers produce. WithDevice
 * builds a shown MainForm and sets its private device, configuration and chart list directly. It
 * starts the Answer timer first, so any message box or licence dialog raised during a test is
 * closed and recorded in _Answered. Pump runs the message loop until a condition holds or a
 * timeout passes, which the asynchronous tools need before their results can be asserted. Some
 * tests talk to a SimulatedUnit over a serial line or write values through the static
 * Settings.Default instance.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RemoteHandler;
using ServiceApplication;
using Xunit;

namespace Tests
{
    /// <summary>
    /// ServiceApplication's tools (long-term test, wizards, motor comparator, charts, ST-Link,
    /// serial terminal, documentation, update check), reached through MainForm's own handlers.
    /// </summary>
    public class ToolsTests : IDisposable
    {
        /// <summary>
        /// Reads a private instance field by name; if the name does not match, GetField returns
        /// null and the chained GetValue call throws.
        /// </summary>
        static object Field(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        static void Click(Form form, string handler)
        {
            // Invokes the handler directly with a null sender and empty arguments, so it runs as
            // if its menu item were clicked, whatever state the menu itself is in.
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches the whole control tree below parent; Single throws if the name is absent or
            // appears more than once.
            return (T)parent.Controls.Find(name, true).Single();
        }

        static void Setting(string name, object value)
        {
            // The Settings class is found by name in MainForm's assembly. The value is written on
            // its Default instance, so every later reader in the process sees it.
            var settings = typeof(MainForm).Assembly.GetType("ServiceApplication.Properties.Settings");
            settings.GetProperty(name).SetValue(settings.GetProperty("Default").GetValue(null), value);
        }

        static void Pump(Func<bool> done, int ms = 10000)
        {
            var watch = Stopwatch.StartNew();
            // DoEvents lets timers and UI callbacks, including the Answer timer, run on this
            // thread. The loop ends when the condition holds or ms milliseconds pass; a timeout
            // does not fail the test, so the next assert reports it.
            while (!done() && watch.ElapsedMilliseconds < ms)
                Application.DoEvents();
        }

        readonly List<string> _Answered = new List<string>();
        Timer _Answer;

        /// <summary>
        /// From now on every message box and licence activation dialog is closed as a user would,
        /// and noted in _Answered.
        /// </summary>
        void Answer()
        {
            _Answer = new Timer { Interval = 100 };
            // Every 100 ms the matching dialogs are copied into a list before they are closed,
            // because closing a form while enumerating OpenForms would change that collection.
            // Each form's type name is recorded before it closes.
            _Answer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f is LicenseActivationForm || f.GetType().Name == "MessageBoxForm").ToList()
                .ForEach(f => { _Answered.Add(f.GetType().Name); f.Close(); });
            _Answer.Start();
        }

        public void Dispose()
        {
            // The timer exists only if Answer ran, hence the null-conditional call.
            _Answer?.Dispose();
        }

        /// <summary>
        /// A MainForm holding device with an open configuration, as after opening or connecting.
        /// </summary>
        MainForm WithDevice(Device device)
        {
            Answer();
            var form = new MainForm();
            // Filling these private fields stands in for opening a file or connecting, so handlers
            // that need a device or configuration find one. _ChartForms gets an empty list so
            // chart handlers have a list to use.
            typeof(MainForm).GetField("_Device", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, device);
            typeof(MainForm).GetField("_Configuration", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, new DeviceConfiguration { Device = device });
            typeof(MainForm).GetField("_ChartForms", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, new List<ChartForm>());
            form.Show();
            return form;
        }

        [Fact]
        public void LicenceGatesRefuseTheLongTermTestAndTheWizardsWhileTheTestRunsWhenCreatedDirectly()
        {
            var device = new Device(Device.WhoAmIs.LTC, 11);
            var main = WithDevice(device);
            foreach (var handler in new[] { "tsLongTermTest_Click", "wizardToolStripMenuItem_Click" })
            {
                _Answered.Clear();
                Click(main, handler);
                // Each gated tool shows a message box and then the licence activation dialog.
                // Waiting for both answers keeps the order check from racing the timer.
                Pump(() => _Answered.Count == 2);
                Assert.Equal(new[] { "MessageBoxForm", "LicenseActivationForm" }, _Answered);
            }
            // Refused tools never create their forms.
            Assert.Null(Field(main, "_LTForm"));
            Assert.Null(Field(main, "_WizardForm"));
            main.Close();

            // Created directly, the long-term test bypasses the licence gate, so its run logic can
            // be driven on the same device.
            var test = new LongTermTest { DUT = device };
            test.Show();
            // Starting the run writes the Up button to the keyboard register.
            Find<CheckBox>(test, "chkRun").Checked = true;
            Assert.Equal((ushort)Device.Buttons.Up, device["Keyboard.PressEvent"].Value);
            // A text message of the form #R<address>=<value> sets a register as if the unit had
            // reported it. Error type 3 here makes the running test stop, press Stop and write an
            // error to its log.
            device.ParseTextMessage("#R" + device["SystemStatus.ErrorType"].Address + "=3");
            Pump(() => !Find<CheckBox>(test, "chkRun").Checked, 3000);
            Assert.Equal((ushort)Device.Buttons.Stop, device["Keyboard.PressEvent"].Value);
            Assert.Contains("Error", Find<TextBox>(test, "txtLog").Text);
            test.Close();
        }

        [Fact]
        public void ChartRecordsAPolledRegisterAndItsLayoutReopens()
        {
            var device = new Device(Device.WhoAmIs.LTC, 11);
            var main = WithDevice(device);
            Click(main, "tsChart_Click");
            var chart = Application.OpenForms.OfType<ChartForm>().Single();
            var register = device["MotorDescriptor.Motor1.ActualPosition"];
            // The chart's selection is an index into RegisterNames, so the register is located by
            // its full name.
            chart.SelectedParameterIndex = chart.RegisterNames.IndexOf(register.FullName);
            foreach (var value in new[] { 10, 80, 40 })
                device.ParseTextMessage("#R" + register.Address + "=" + value);
            var label = Find<Label>(chart, "lblValue");
            Pump(() => label.Text.Contains("Points: 3"));
            Assert.Equal("Value: 40   Min: 10   Max: 80   Points: 3", label.Text);

            // The layout is kept in the settings and reopened with the selected register.
            Click(main, "saveChartPositionsToolStripMenuItem_Click");
            // Single shows that only one chart is open afterwards, and NotSame that it is a new
            // form rather than the first one.
            Click(main, "tsOpenAllChart_Click");
            var reopened = Application.OpenForms.OfType<ChartForm>().Single();
            Assert.NotSame(chart, reopened);
            // The reopened window's title is "Chart - " followed by the register's full name.
            Assert.Equal(register.FullName, reopened.Text.Replace("Chart - ", ""));
            main.Close();
            reopened.Close();
        }

        [Fact]
        public void MotorComparatorMarksMotorSettingsThatDiffer()
        {
            var device = new Device(Device.WhoAmIs.LMC, 4);
            // Only motors 1 and 3 get a speed target; motors 2 and 4 keep 0, so the row's values
            // differ.
            device["MotorSpecification.M1.SpeedTarget"].Value = 30;
            device["MotorSpecification.M3.SpeedTarget"].Value = 45;
            var main = WithDevice(device);
            Click(main, "motorComparatorToolStripMenuItem_Click");
            var grid = Find<DataGridView>(main.MdiChildren.OfType<MotorComparatorForm>().Single(), "dgvCompare");
            // Rows are keyed by their first cell, which holds the setting name with the motor
            // number written as x.
            var rows = grid.Rows.Cast<DataGridViewRow>().ToDictionary(r => (string)r.Cells[0].Value);

            var speed = rows["MotorSpecification.Mx.SpeedTarget"];
            // The remaining cells hold each motor's value as text, in motor order.
            Assert.Equal(new object[] { "30", "0", "45", "0" }, speed.Cells.Cast<DataGridViewCell>().Skip(1).Select(c => c.Value));
            // A row whose values differ gets its own back colour; a row whose values are equal
            // leaves its colour empty.
            Assert.NotEqual(grid.DefaultCellStyle.BackColor, speed.DefaultCellStyle.BackColor);
            Assert.True(rows["MotorSpecification.Mx.AccelerationTime"].DefaultCellStyle.BackColor.IsEmpty);
            main.Close();
        }

        [Fact]
        public void STLinkProgrammingOfAMadeHexFileEndsReady()
        {
            // A unique temporary name keeps parallel or repeated runs from sharing a file.
            string hex = Path.Combine(Path.GetTempPath(), "fw-" + Guid.NewGuid().ToString("N") + ".hex");
            // The firmware descriptor: marker, hardware type 0, version 300, PCB 3, parameter set 11.
            var image = new byte[48];
            System.Text.Encoding.ASCII.GetBytes("[LTCFW").CopyTo(image, 8);
            image[15] = 1; image[16] = 44; image[18] = 3; image[19] = 11;
            File.WriteAllLines(hex, Enumerable.Range(0, 3).Select(i =>
            {
                // Each Intel HEX data record holds byte count 16, a two-byte address of i*16,
                // record type 0 and 16 image bytes. The checksum is the two's complement of the
                // low byte of their sum, so all the bytes of a line add up to zero modulo 256.
                var record = new byte[] { 16, 0, (byte)(i * 16), 0 }.Concat(image.Skip(i * 16).Take(16)).ToArray();
                return ":" + BitConverter.ToString(record).Replace("-", "") + ((byte)-record.Sum(b => b)).ToString("X2");
            }).Concat(new[] { ":00000001FF" }));
            using (var unit = new SimulatedUnit("--whoami 0 --hardware 3 --paramset 10"))
            {
                Answer();
                string port = unit.OpenSerialLine();
                var main = new MainForm();
                // The ST-Link command line is replaced by a script stub, four directory levels
                // above the test binaries.
                Setting("STLinkPath", Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "stubs", "st-link-cli.sh")));
                Click(main, "sTLinkReprogrammingToolStripMenuItem_Click");
                var programmer = (STLinkProgrammer)Field(main, "_STProgrammer");
                Find<ComboBox>(programmer, "cmdSelectPort").SelectedItem = port;
                // LoadFirmware is private and is called with the path, so no file dialog is shown.
                typeof(STLinkProgrammer).GetMethod("LoadFirmware", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(programmer, new object[] { hex });
                Find<Button>(programmer, "btnProgram").PerformClick();
                var state = Find<Label>(programmer, "lblState");
                // Programming runs asynchronously. The state label turns to Ready on success or
                // red on failure, and either one ends the wait.
                Pump(() => state.Text == "Ready" || state.BackColor == System.Drawing.Color.Red, 30000);
                Assert.Equal("Ready", state.Text);
                // No message box or licence dialog may appear during programming.
                Assert.Empty(_Answered);
                programmer.Close();
                main.Close();
            }
        }

        [Fact]
        public void SerialTerminalSendsAndReceivesThroughTheBridge()
        {
            using (var unit = new SimulatedUnit("--whoami 3"))
            {
                var main = new MainForm();
                Setting("TerminalSerialPort", unit.OpenSerialLine());
                Click(main, "serialTerminalToolStripMenuItem_Click");
                var terminal = (SerialTerminalForm)Field(main, "_SerialTerminalForm");
                // Hex mode makes the terminal read the send text as space-separated hex bytes and
                // log received bytes the same way after "< ".
                Find<CheckBox>(terminal, "chkHex").Checked = true;
                Find<CheckBox>(terminal, "chkOpen").Checked = true;
                // Modbus: slave 1 reads register 101 (WhoAmI); the unit answers 3.
                Find<TextBox>(terminal, "txtSend").Text = "01 03 00 65 00 01 94 15";
                Find<Button>(terminal, "btnSend").PerformClick();
                var log = Find<TextBox>(terminal, "txtLog");
                // The expected reply is slave 1, function 3, byte count 2, then the value 3.
                Pump(() => log.Text.Contains("< 01 03 02 00 03"));
                Assert.Contains("< 01 03 02 00 03", log.Text);
                terminal.Close();
                main.Close();
            }
        }

        [Fact]
        public void RegisterDocumentationListsTheMapsRegisters()
        {
            var device = new Device(Device.WhoAmIs.LTC, 11);
            var main = WithDevice(device);
            Click(main, "deviceRegisterDocumentationToolStripMenuItem_Click");
            main.Close();
            // The handler writes documentation.html into the working directory. The file is read
            // and deleted before the asserts, so a failing assert still leaves no file behind.
            string page = File.ReadAllText("documentation.html");
            File.Delete("documentation.html");
            // "{$" would mark a template placeholder that was never filled in. Every register's
            // address must appear in its own register cell.
            Assert.DoesNotContain("{$", page);
            Assert.All(device.Registers, r => Assert.Contains("<td class=\"register\">" + r.Address + "</td>", page));
            Assert.Contains("Keyboard.PressEvent", page);
        }

        [Fact]
        public void UpdateCheckAtStartReadsTheVersionFromTheUpdatesFileTheSettingNames()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "<Updates><ServiceApp><Version><Major>9</Major><Minor>1</Minor><Build>0</Build><Revision>7</Revision></Version>"
                + "<Path>setup.msi</Path><Description>Fixes</Description></ServiceApp></Updates>");
            // UpdateUrl here points at a local file. The check runs while the MainForm is built
            // and shown, so the setting is cleared right afterwards to keep later readers from
            // seeing it.
            Setting("UpdateUrl", file);
            var main = WithDevice(new Device(Device.WhoAmIs.LTC, 11));
            Setting("UpdateUrl", "");
            Assert.Equal("New version available: 9.1.0.7", ((ToolStripStatusLabel)Field(main, "tsUpdateInfo")).Text);
            main.Close();

            var checker = new UpdateChecker(file, "ServiceApp");
            Assert.Equal("Fixes", checker.WhatsNew);
            // Compare is false for the same version as the file's, and also for an application
            // name the file does not contain.
            Assert.False(checker.Compare(new Version(9, 1, 0, 7)));
            Assert.False(new UpdateChecker(file, "OtherApp").Compare(new Version(1, 0, 0, 0)));
        }
    }
}
