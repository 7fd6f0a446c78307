/*
 * Drives the LMC set-up wizards for parameter sets 3 and 4 against a SimulatedUnit reached over a
 * serial line, and adds one map-only check of group registers. Unit turns register names into the
 * simulator's command-line options, and Connect attaches a Device through a CommunicationHandler
 * and waits until the first read has arrived. Each UI test then shows a wizard, reaches its
 * private controls by reflection and pumps the message loop with Application.DoEvents, so the
 * wizard's queued work runs on the test thread. Results are checked both in the unit's registers
 * (unit[address]) and in the Device's own values. The wizard and the channel are closed in
 * finally, so a failed assertion still releases the serial line before the unit is disposed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RemoteHandler;
using Xunit;
using static Tests.SimulatedUnit;

namespace Tests
{
    /// <summary>
    /// The LMC wizards on a simulated LMC unit, opened as the programs open them once their licence
    /// check has passed (LTCWizard MainForm.tsWizard_Click, ServiceApplication MainForm.LMCWizard).
    /// </summary>
    public class LMCWizardTests
    {
        /// <summary>
        /// A unit that has been set up: ramp times set on every motor (the specification divides by
        /// them), two channels, motor 2 in group 1.
        /// </summary>
        static SimulatedUnit Unit(int paramset)
        {
            // This Device only turns register names into addresses for the chosen parameter set;
            // nothing is sent through it.
            var map = new Device(1, paramset);
            // The options grow by one " --set address=value" per register, for example "--whoami 1
            // --paramset 4 --set <address>=500 ...".
            var options = "--whoami 1 --paramset " + paramset;
            // Three ramp names times motors 1 to 4 give twelve registers, each set to 500.
            foreach (var name in new[] { "AccelerationTime", "DecelerationTime", "ReferenceAccelerationTime" })
                for (int motor = 1; motor <= 4; motor++)
                    options += " --set " + map["MotorSpecification.M" + motor + "." + name].Address + "=500";
            options += " --set " + map["GenericSettings.MotorControlLoopCount"].Address + "=2";
            options += " --set " + map["MotorSpecification.M2.GroupID"].Address + "=1";
            return new SimulatedUnit(options);
        }

        static Device Connect(SimulatedUnit unit, int paramset)
        {
            var communication = new CommunicationHandler(new ConnectionConfig { Port = unit.OpenSerialLine() });
            var device = new Device(1, paramset);
            device.Channel = communication;
            communication.Enabled = true;
            communication.RefreshAll();
            // Waits up to 20000 ms until one of the values Unit set has reached the device, so the
            // wizard does not open on values the refresh has not read yet.
            WaitFor(() => device["MotorSpecification.M4.ReferenceAccelerationTime"].Value == 500, 20000);
            return device;
        }

        /// <summary>
        /// Reads a private instance field of the form by name; a wrong name makes GetField return
        /// null and GetValue throw, and a wrong T makes the cast throw.
        /// </summary>
        static T Control<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Waits a fixed time rather than for a condition, processing window messages the whole
        /// while so that clicks and timers on the form take effect.
        /// </summary>
        static void Pump(int milliseconds)
        {
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
                Application.DoEvents();
        }

        /// <summary>
        /// Next until the page stays; returns the steps shown.
        /// </summary>
        static List<string> Walk(Form wizard)
        {
            var tab = Control<TabControl>(wizard, "mainTab");
            var next = Control<Button>(wizard, "btnNext");
            var steps = new List<string>() { tab.SelectedTab.Tag.ToString() };
            // The walk stops when Next is hidden, when a click leaves the page unchanged, or after
            // 20 tags, so a wizard that never settles cannot hang the test.
            while (next.Visible && steps.Count < 20)
            {
                next.PerformClick();
                Pump(50);
                // The unchanged page is not added a second time.
                if (tab.SelectedTab.Tag.ToString() == steps.Last())
                    break;
                steps.Add(tab.SelectedTab.Tag.ToString());
            }
            return steps;
        }

        static void EditField(Form wizard, string panel, string key, int value)
        {
            // First throws if the panel has no field with this key, which makes a renamed key fail
            // the test instead of being skipped.
            var field = Control<Panel>(wizard, panel).Controls.OfType<NumericUpDownField>().First(f => f.FieldKey == key);
            // As a user types it: through the row's number box.
            field.Controls.OfType<NumericUpDown>().First().Value = value;
        }

        /// <summary>
        /// After a test move (motor 1 goes up first; the simulated position stays 0, below the start
        /// of 32000) the user answers Up, then corrects it to Down: the inversions follow the last
        /// answer, taken from the settings the move ran with.
        /// </summary>
        [Theory]
        [InlineData(3)]
        [InlineData(4)]
        public void AChangedDirectionAnswerSetsTheInversionsFromTheTestMove(int paramset)
        {
            using (var unit = Unit(paramset))
            {
                var device = Connect(unit, paramset);
                // Parameter set 3 opens LMCWizardForm and any other opens LMCV4WizardForm; the
                // cast to Form gives both branches of the conditional one type.
                Form wizard = paramset == 3 ? (Form)new LMCWizardForm() { WizardDevice = device } : new LMCV4WizardForm() { WizardDevice = device };
                try
                {
                    wizard.Show();
                    Pump(300);
                    var tab = Control<TabControl>(wizard, "mainTab");
                    // Jumps straight to the Directions page without walking the earlier ones.
                    tab.SelectedTab = tab.TabPages.Cast<TabPage>().First(p => (string)p.Tag == "Directions");
                    // OnMouseDown is protected, so it is invoked by reflection to press the button
                    // as a mouse would; PerformClick would raise only Click. No mouse-up follows.
                    typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(Control<Button>(wizard, "btnMoveALittleBit"), new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
                    Control<RadioButton>(wizard, "rbDirectionUp").PerformClick();
                    // The first answer must reach the unit before the second is given, so both
                    // answers are seen in turn.
                    WaitFor(() => unit[device["MotorDrive.M1.InvertSenseDirection"].Address] == 1);
                    Control<RadioButton>(wizard, "rbDirectionDown").PerformClick();
                    // After Down, drive inversion 1 with sense inversion 0 must both be on the
                    // unit.
                    WaitFor(() => unit[device["MotorDrive.M1.InvertDriveDirection"].Address] == 1 && unit[device["MotorDrive.M1.InvertSenseDirection"].Address] == 0);
                    // Gives the wizard time to read the values back, so the device's values can be
                    // compared with the unit's.
                    Pump(300);
                    Assert.Equal(1, device["MotorDrive.M1.InvertDriveDirection"].Value);
                    Assert.Equal(0, device["MotorDrive.M1.InvertSenseDirection"].Value);
                }
                finally
                {
                    wizard.Close();
                    device.Channel.Close();
                }
            }
        }

        /// <summary>
        /// Works on a map only, with no unit: two channels and motor 2 in group 1 are set by hand,
        /// and the group register written for M2 must read back 15 both by its key and through
        /// GetGroupRegister.
        /// </summary>
        [Fact]
        public void AGroupKeyOfFourPartsReadsTheGroupsFirstMotor()
        {
            var device = new Device(1, 4);
            device["GenericSettings.MotorControlLoopCount"].Value = 2;
            device["MotorSpecification.M2.GroupID"].Value = 1;
            device.SetGroupRegister("MotorDrive.M2.Current.Kp", 15);
            Assert.Equal(15, device["MotorDrive.M2.Current.Kp"].Value);
            Assert.Equal(15, device.GetGroupRegister("MotorDrive.M2.Current.Kp"));
        }

        [Fact]
        public void LMCV4WizardWalksItsPagesAndWritesTheSelectedMotor()
        {
            using (var unit = Unit(4))
            {
                var device = Connect(unit, 4);
                var wizard = new LMCV4WizardForm() { WizardDevice = device, InitialDirectory = Path.GetTempPath() };
                try
                {
                    wizard.Show();
                    Pump(300);

                    // Twelve pages; parameter set 4 has a Groups page, which the set 3 walk below
                    // lacks.
                    Assert.Equal(new[] { "Start", "Groups", "GenericSettings", "Basic", "Directions", "DistanceSetup", "ReferenceMode",
                        "MotorSpecificSettings", "ErrorSettings", "AdjustmentsSettings", "WifiSettings", "Finish" }, Walk(wizard));

                    var tab = Control<TabControl>(wizard, "mainTab");
                    tab.SelectedTab = tab.TabPages.Cast<TabPage>().First(p => (string)p.Tag == "MotorSpecificSettings");
                    // Selecting motor 2 sets CurrentMotor to 2 and writes 1 to
                    // SystemControl.MotorID on the unit.
                    Control<Button>(wizard, "btnSelectM2").PerformClick();
                    Assert.Equal((ushort)2, wizard.CurrentMotor);
                    WaitFor(() => unit[device["SystemControl.MotorID"].Address] == 1);

                    // The panel's fields stay keyed to M1: typing 42 there must land in M2's
                    // SpeedTarget on the unit, while M1's stays 0.
                    EditField(wizard, "motorspecificationPanel", "MotorSpecification.M1.SpeedTarget", 42);
                    WaitFor(() => unit[device["MotorSpecification.M2.SpeedTarget"].Address] == 42);
                    Assert.Equal((ushort)0, unit[device["MotorSpecification.M1.SpeedTarget"].Address]);
                }
                finally
                {
                    wizard.Close();
                    device.Channel.Close();
                }
            }
        }

        [Fact]
        public void LMCWizardWalksItsPagesWritesTheSelectedMotorAndSavesAFileThatOpensAgain()
        {
            // A fresh directory per run, named with a GUID in "N" form (32 hex digits without
            // hyphens), so the file looked for below comes from this run.
            var dir = Path.Combine(Path.GetTempPath(), "lmcwizard-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            using (var unit = Unit(3))
            {
                var device = Connect(unit, 3);
                var wizard = new LMCWizardForm() { WizardDevice = device, InitialDirectory = dir };
                // Answers the metadata dialog and the file dialog the way a user accepts them.
                var user = new Timer { Interval = 200 };
                // OpenForms is copied with ToList, because answering a dialog can close it while
                // the collection is being read.
                user.Tick += (sender, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (form is DeviceMetadataForm metadata)
                        {
                            // The article number chosen here also gives the saved file's name
                            // checked below.
                            metadata.ArticleNumber = "LMC3/1";
                            metadata.DialogResult = DialogResult.OK;
                        }
                        else if (form != wizard && form.Modal && form.AcceptButton != null)
                            form.AcceptButton.PerformClick();
                    }
                };
                try
                {
                    wizard.Show();
                    Pump(300);

                    Assert.Equal(new[] { "Start", "GenericSettings", "Basic", "Directions", "DistanceSetup", "ReferenceMode",
                        "MotorSpecificSettings", "ErrorSettings", "AdjustmentsSettings", "WifiSettings", "Finish" }, Walk(wizard));

                    var tab = Control<TabControl>(wizard, "mainTab");
                    tab.SelectedTab = tab.TabPages.Cast<TabPage>().First(p => (string)p.Tag == "MotorSpecificSettings");
                    Control<Button>(wizard, "btnSelectM2").PerformClick();
                    EditField(wizard, "motorspecificationPanel", "MotorSpecification.M1.SpeedTarget", 42);
                    WaitFor(() => unit[device["MotorSpecification.M2.SpeedTarget"].Address] == 42);
                    tab.SelectedTab = tab.TabPages.Cast<TabPage>().First(p => (string)p.Tag == "Finish");

                    // The click blocks while its modal dialogs run; the timer is started just
                    // before it, so its ticks arrive through those dialogs' message loops, and it
                    // is stopped once the click returns.
                    user.Start();
                    Control<Button>(wizard, "btnSaveTofile").PerformClick();
                    user.Stop();

                    // The name LMC3_1.lmc follows from the article number LMC3/1 given in the
                    // metadata dialog.
                    var opened = DeviceConfiguration.Open(Path.Combine(dir, "LMC3_1.lmc"));
                    Assert.NotNull(opened);
                    Assert.Equal("LMC3/1", opened.Metadata.ArticleNumber);
                    Assert.Equal(1, opened.Device.LTCDevice.WhoAmI);
                    Assert.Equal(3, opened.Device.LTCDevice.ParameterSetID);
                    var address = device["MotorSpecification.M2.SpeedTarget"].Address;
                    // The 42 typed for motor 2 must be stored in the file at M2's SpeedTarget
                    // address.
                    Assert.Equal((ushort)42, opened.Device.LTCDevice.Registers.First(r => r.Address == address).Value);
                }
                finally
                {
                    user.Dispose();
                    wizard.Close();
                    device.Channel.Close();
                }
            }
        }
    }
}
