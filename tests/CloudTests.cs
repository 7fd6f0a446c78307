/*
 * Drives ServiceApplication's cloud dialogs against a simulated unit, on a WinForms message loop.
 * Each test starts the simulator and points a cloud client, or the app's settings, at the
 * simulator's websocket addresses. ShowDialog and the app's Connect block the test thread, so a
 * WinForms timer that ticks on the UI thread clicks buttons in whatever dialog is open. Reflection
 * reaches MainForm's private handlers and fields, and Pump keeps the message loop running until a
 * condition holds.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CloudCommunication;
using RemoteHandler;
using ServiceApplication;
using Xunit;

namespace Tests
{
    public class CloudTests
    {
        /// <summary>
        /// The selector, filled as ServiceApplication fills it, lists the simulated unit; Refresh
        /// lists it once again, and its Connect closes the dialog with the unit's Guid and set.
        /// </summary>
        [Fact]
        public void SelectorListsTheUnitAndConnectPicksIt()
        {
            using (var unit = new SimulatedUnit("--paramset 11 --serial 7-123456 --cloudkey key-1"))
            using (var owner = new Form())
            using (var form = new CloudInterfaceSelectorForm())
            {
                // Reading Handle creates the owner's window, which owner.Invoke needs before it
                // can marshal the data callbacks onto the UI thread.
                var handle = owner.Handle;
                // The listing socket's address is the device socket's address with ws-device
                // replaced by ws-interfaces.
                var cloud = new CloudCommunicationInterface(unit.CloudAddress.Replace("ws-device", "ws-interfaces"), "key-1");
                cloud.OnOpen += (s, e) => cloud.QueryOnlineDevices();
                cloud.DataReceived += (s, e) =>
                {
                    foreach (var item in e.Data.DataList)
                        owner.Invoke(new Action(() => form.AddCloudInterface(item)));
                };
                form.OnRefresh += (s, e) => { form.ClearList(); cloud.QueryOnlineDevices(); };

                // refreshed counts the ticks that saw exactly one row. most keeps the largest row
                // count ever seen, so a Refresh that appended a second row instead of replacing
                // the list fails the assert on 1.
                int refreshed = 0, ticks = 0, most = 0;
                string product = null;
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    var rows = form.Controls.Find("CloudInterfaceItem", true);
                    most = Math.Max(most, rows.Length);
                    // After 200 ticks of 50 ms, about 10 s, the dialog is closed. ShowDialog then
                    // returns Cancel instead of hanging, and the OK assert fails.
                    if (++ticks > 200)
                        form.Close();
                    else if (rows.Length == 1 && refreshed++ == 0)
                        ((Button)form.Controls.Find("btnRefresh", true)[0]).PerformClick();
                    else if (rows.Length == 1 && refreshed > 10)
                    {
                        product = rows[0].Controls.Find("lblProductInfo", false)[0].Text;
                        ((Button)rows[0].Controls.Find("btnConnect", false)[0]).PerformClick();
                    }
                };
                // The first query is sent from OnOpen, once the socket is open.
                cloud.Connect();
                timer.Start();
                // ShowDialog runs the message loop that fires the ticks and the Invoke calls, and
                // it returns when Connect or the tick limit closes the form.
                var result = form.ShowDialog();
                timer.Dispose();
                cloud.Close();

                Assert.Equal(DialogResult.OK, result);
                Assert.Equal(1, most);
                Assert.Equal("SN: 7-123456 - V11", product);
                Assert.Equal(unit.CloudID, form.CloudInterfaceID);
                Assert.Equal(11, form.ParamsetID);
            }
        }

        /// <summary>
        /// Invokes the first non-public instance method that has this name and this parameter
        /// count. Overloads with the same count are not told apart, and First throws if no method
        /// matches.
        /// </summary>
        static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance).First(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(o, args);
        }

        static void Pump(Func<bool> condition)
        {
            // Checks the condition every 20 ms while handling window messages, so timers and
            // UI-thread callbacks keep running. After 20 s it checks once more and fails the test
            // if the condition is still false.
            var end = DateTime.Now.AddSeconds(20);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(condition(), "not reached within 20 s");
        }

        /// <summary>
        /// ServiceApplication's cloud connect (job S3): the unit picked in the selector gets the layout
        /// of its set, the tables are read through the cloud, a register set in the Device and an
        /// upload (no probe ran, so no ModelFinder) reach the unit.
        /// </summary>
        [Fact]
        public void ServiceApplicationConnectsThroughTheCloud()
        {
            // The app's internal Settings.Default is reached by reflection. Reset in finally
            // restores the defaults, so later tests don't inherit the simulator's addresses.
            var settings = (ApplicationSettingsBase)typeof(MainForm).Assembly.GetType("ServiceApplication.Properties.Settings").GetProperty("Default").GetValue(null);
            using (var unit = new SimulatedUnit("--firmware 10349 --paramset 11 --cloudkey key-1"))
            using (var form = new MainForm())
            {
                var handle = form.Handle;
                settings["CloudServerWebSocket"] = unit.CloudAddress.Replace("ws-device", "ws-interfaces");
                settings["CloudServerWebDataSocket"] = unit.CloudAddress;
                settings["CloudKey"] = "key-1";
                var timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    // Every open selector gets its first Connect button clicked, so the dialog
                    // opened by Connect is answered as soon as it lists the unit. ToArray copies
                    // OpenForms first, because closing a form changes that collection during the
                    // loop.
                    foreach (var selector in Application.OpenForms.OfType<CloudInterfaceSelectorForm>().ToArray())
                        (selector.Controls.Find("btnConnect", true).FirstOrDefault() as Button)?.PerformClick();
                };
                timer.Start();
                try
                {
                    // The paramset is asserted right after this call, so by the time Connect
                    // returns the device must already be built from the picked unit's set.
                    Call(form, "Connect", "cloud", 57600);
                    var device = (Device)typeof(MainForm).GetField("_Device", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                    Assert.Equal(11, device.ParameterSetID);
                    // The firmware value only arrives once the tables are read through the cloud,
                    // so it is waited for rather than asserted at once.
                    Pump(() => device["SelfDescriptor.FirmwareVersion"].Value == 10349);

                    var register = device["TableSpecification.SpeedTarget"];
                    // Setting Value sends the register to the unit, and Pump waits until the
                    // simulator holds it.
                    register.Value = 4321;
                    Pump(() => unit[register.Address] == 4321);

                    var file = Path.GetTempFileName();
                    // The upload file comes from a fresh device of the same set and holds 777, not
                    // the 4321 just written, so seeing 777 in the unit proves the upload reached
                    // it.
                    var config = new DeviceConfiguration { Device = new Device(Device.WhoAmIs.LTC, 11) };
                    config.Device["TableSpecification.SpeedTarget"].Value = 777;
                    config.Save(file, false);
                    typeof(MainForm).GetField("_DownloadFileName", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, file);
                    Call(form, "tsUploadConfiguration_Click", null, EventArgs.Empty);
                    Pump(() => unit[register.Address] == 777);
                    Call(form, "tsCloseConnection_Click", null, EventArgs.Empty);
                    File.Delete(file);
                }
                finally
                {
                    timer.Dispose();
                    settings.Reset();
                }
            }
        }
    }
}
