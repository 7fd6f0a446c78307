/*
 * Drives LTCWizard's main form and its WizardForm through reflection, reaching private fields and
 * handlers by name. Some tests start a simulated unit and a serial bridge and let the program
 * connect as it normally would. Others build a Device offline and check its values after a control
 * is edited. WhenOpen deals with forms that open modally during a call: the test's work runs, and
 * a timer hands each open form to a test action.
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
    /// LTCWizard and its LTC setup wizard (WizardForm) on a simulated LTC V11 unit, run as the
    /// program runs them; no licence is loaded, so the unit has vendor 0.
    /// </summary>
    public class WizardTests
    {
        /// <summary>
        /// Covers public and non-public instance members, so private fields and event handlers can
        /// be reached.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        static T Get<T>(object o, string name)
        {
            // GetField returns null for an unknown name, so a misspelt field fails here with a
            // NullReferenceException.
            return (T)o.GetType().GetField(name, Any).GetValue(o);
        }

        static void Call(object o, string name, params object[] args)
        {
            // GetMethod looks up by name alone, so an overloaded handler name throws
            // AmbiguousMatchException; any return value is dropped.
            o.GetType().GetMethod(name, Any).Invoke(o, args);
        }

        static string[] Pages(WizardForm wizard)
        {
            // Each tab's Tag names its page, in tab order; the tests compare these names against
            // the access mask.
            return Get<TabControl>(wizard, "mainTab").TabPages.Cast<TabPage>().Select(p => p.Tag.ToString()).ToArray();
        }

        /// <summary>
        /// Runs work; each form of type T that is open meanwhile is handed to the action.
        /// </summary>
        static void WhenOpen<T>(Action<T> action, Action work) where T : Form
        {
            // This is a WinForms timer, so Tick runs on the UI thread only while messages are
            // pumped, for example inside a modal dialog's loop that work starts.
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    // Stopped while the action runs, so a tick raised by the action's own message
                    // pumping cannot re-enter; it restarts afterwards.
                    timer.Stop();
                    // Copied with ToList because the action may close forms, which changes
                    // OpenForms during enumeration. A form that stays open is handed over again on
                    // every tick.
                    Application.OpenForms.OfType<T>().ToList().ForEach(action);
                    timer.Start();
                };
                timer.Start();
                work();
            }
        }

        static IEnumerable<Control> Descendants(Control parent)
        {
            // Depth-first: each control comes before its own descendants.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
        }

        static WizardForm OpenWizard(ushort access, string folder = "")
        {
            // An offline device (whoami 0, parameter set 11) with no unit behind it.
            var device = new Device(0, 11);
            // Set before Show; the tests read the pages straight after showing.
            device["GenericSettings.WizardAccess"].Value = access;
            var wizard = new WizardForm { WizardDevice = device, InitialDirectory = folder, License = LTCLicenseChecker.CurrentLicense };
            wizard.Show();
            return wizard;
        }

        [Fact]
        public void IdentifyFillsTheDeviceText()
        {
            // The expected status text is built from these options; no vendor is given, so it
            // reads 0.
            using (var unit = new SimulatedUnit("--whoami 0 --paramset 11 --firmware 10400 --hardware 3 --serial 2-77"))
            using (var main = new LTCWizard.MainForm())
            {
                string port = unit.OpenSerialLine();
                Call(main, "RunFinder", port);
                Assert.Equal("Port: " + port + " Device: LTC / FW: 10400 / HW: 3 / Param: V11 / Serial: 2-77 / VendorProdID: 0",
                    Get<ToolStripStatusLabel>(main, "tsDeviceInfo").Text);
            }
        }

        [Fact]
        public void AUnitOfAnotherVendorIsRefusedWithTheLicenceMessageAlone()
        {
            using (var unit = new SimulatedUnit("--whoami 0 --paramset 11 --vendor 5"))
            using (var main = new LTCWizard.MainForm())
            {
                string port = unit.OpenSerialLine();
                var shown = new List<string>();
                // Records and closes every form other than the main one that opens while the
                // finder runs, in the order they appear.
                WhenOpen<Form>(form =>
                {
                    if (form == main)
                        return;
                    shown.Add(form.Text);
                    form.Close();
                }, () => Call(main, "RunFinder", port));

                Assert.Equal("License error", shown.First());                                 // then the activation dialog
                Assert.DoesNotContain("Error", shown);                                        // no "Communication failed!"
                Assert.True(Get<bool>(main, "_ConnectionError"));                             // the action stops
            }
        }

        [Fact]
        public void WizardOpensWithThePagesOfTheUnitsMaskAndAFieldEditReachesTheUnit()
        {
            // GenericSettings.WizardAccess (38010): basic and travel pages and the admin page.
            using (var unit = new SimulatedUnit("--whoami 0 --paramset 11 --firmware 10400 --set 38010=0x200F"))
            using (var main = new LTCWizard.MainForm())
            {
                // The wizard click below uses this port.
                main.GetType().GetProperty("ComPort", Any).SetValue(main, unit.OpenSerialLine());
                string[] pages = null;
                WhenOpen<WizardForm>(wizard =>
                {
                    pages = Pages(wizard);
                    // The edit reaches the unit asynchronously. The loop pumps messages for up to
                    // 5 s until register 36010 reads 750, and the form is closed only after that.
                    Get<NumericUpDown>(wizard, "nudMaxTravel").Value = 750;
                    var end = DateTime.Now.AddSeconds(5);
                    while (unit[36010] != 750 && DateTime.Now < end)
                        Application.DoEvents();
                    wizard.Close();
                }, () => Call(main, "tsWizard_Click", main, EventArgs.Empty));

                // Mask 0x200F gives these seven pages.
                Assert.Equal(new[] { "Start", "Basic", "Directions", "DistanceSetup", "ReferenceMode", "AdminPage", "Finish" }, pages);
                Assert.Equal(750, unit[36010]);   // TableSpecification.MechanicalHighLimitPosition
            }
        }

        [Fact]
        public void SaveToFileWritesAConfigurationThatOpensAgain()
        {
            // A unique folder, so earlier runs cannot supply the file.
            string folder = Path.Combine(Path.GetTempPath(), "wizard-" + Guid.NewGuid());
            Directory.CreateDirectory(folder);
            var wizard = OpenWizard(0, folder);
            wizard.WizardDevice["TableSpecification.MechanicalHighLimitPosition"].Value = 820;
            WhenOpen<Form>(form =>
            {
                // Setting DialogResult closes the modal metadata dialog. The file dialog's Save
                // button is found with its "&" mnemonic stripped.
                if (form is DeviceMetadataForm metadata)
                {
                    metadata.ArticleNumber = "A/7";
                    metadata.DialogResult = DialogResult.OK;
                }
                else if (form.Text == "Save settings")
                    Descendants(form).OfType<Button>().First(b => b.Text.Replace("&", "") == "Save").PerformClick();
            }, () => Call(wizard, "btnSaveTofile_Click", wizard, EventArgs.Empty));
            wizard.Close();

            // "A/7" becomes the file name "A_7.ltc".
            var config = DeviceConfiguration.Open(Path.Combine(folder, "A_7.ltc"));   // the article number names the file
            // The folder is removed before the asserts; they use only the opened config.
            Directory.Delete(folder, true);
            Assert.Equal("A/7", config.Metadata.ArticleNumber);
            Assert.Equal(820, config.Device.LTCDevice[36010].Value);
        }

        [Fact]
        public void AnOlderUnitsUserLimitsFollowTheTravelFromTheGround()
        {
            var device = new Device(0, 8);   // parameter sets below 10 have one mechanical margin
            device["NormalModeSettings.HeightOffset"].Value = 600;
            var wizard = new WizardForm { WizardDevice = device, License = LTCLicenseChecker.CurrentLicense };
            wizard.Show();
            // Worked example: HeightOffset 600 and maximum travel 700 give a low limit of 600 and
            // a high limit of 600 + 700 = 1300.
            Get<NumericUpDown>(wizard, "nudMaxTravel").Value = 700;
            Assert.Equal(600, device["UserSettings.UserLowLimitPosition"].Value);
            Assert.Equal(1300, device["UserSettings.UserHighLimitPosition"].Value);
            wizard.Close();
        }

        [Fact]
        public void AChangedDirectionAnswerSetsTheInversionsFromTheTestMove()
        {
            // The first test move goes up; the motors stay at 0, below the start of 32000.
            var wizard = OpenWizard(0xFFFF);
            // Presses the test-move button, so the wizard records a move; the direction answer
            // below is judged against it.
            Call(wizard, "btnMoveALittleBit_MouseDown", wizard, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            // Answering Up sets sense inversion. Down then sets drive inversion and clears sense
            // inversion. Up again clears drive inversion.
            Get<RadioButton>(wizard, "rbDirectionUp").Checked = true;
            Assert.Equal(1, wizard.WizardDevice["MotorDrive.Motor2.InvertSenseDirection"].Value);
            Get<RadioButton>(wizard, "rbDirectionDown").Checked = true;
            Assert.Equal(1, wizard.WizardDevice["MotorDrive.Motor2.InvertDriveDirection"].Value);
            Assert.Equal(0, wizard.WizardDevice["MotorDrive.Motor2.InvertSenseDirection"].Value);
            Get<RadioButton>(wizard, "rbDirectionUp").Checked = true;
            Assert.Equal(0, wizard.WizardDevice["MotorDrive.Motor2.InvertDriveDirection"].Value);
            wizard.Close();
        }

        [Fact]
        public void AccessMaskChoosesThePagesAndTheAdminTicksChangeIt()
        {
            // Mask 0 and mask 0xFFFF both give all 16 pages.
            foreach (ushort all in new ushort[] { 0, 0xFFFF })
            {
                var open = OpenWizard(all);
                Assert.Equal(16, Pages(open).Length);
                open.Close();
            }

            var wizard = OpenWizard(0x2001);   // basic settings and the admin page
            Assert.Equal(new[] { "Start", "Basic", "AdminPage", "Finish" }, Pages(wizard));
            var ticks = Get<Panel>(wizard, "panelAccessControl").Controls.OfType<CheckBox>().ToDictionary(c => c.Tag.ToString());
            Assert.True(ticks["Basic"].Checked && ticks["AdminPage"].Checked && !ticks["Directions"].Checked);
            // Ticking Directions raises the mask from 0x2001 to 0x200F, adding 0x000E for three
            // pages. Unticking Basic then clears 0x0001, giving 0x200E.
            ticks["Directions"].Checked = true;   // travel settings bring the distance and reference pages along
            Assert.Equal(0x200F, wizard.WizardDevice["GenericSettings.WizardAccess"].Value);
            ticks["Basic"].Checked = false;
            Assert.Equal(0x200E, wizard.WizardDevice["GenericSettings.WizardAccess"].Value);
            wizard.Close();
        }
    }
}
