using System;
using System.Linq;
using System.Windows.Forms;
using CloudCommunication;
using RemoteHandler;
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
                var handle = owner.Handle;
                var cloud = new CloudCommunicationInterface(unit.CloudAddress.Replace("ws-device", "ws-interfaces"), "key-1");
                cloud.OnOpen += (s, e) => cloud.QueryOnlineDevices();
                cloud.DataReceived += (s, e) =>
                {
                    foreach (var item in e.Data.DataList)
                        owner.Invoke(new Action(() => form.AddCloudInterface(item)));
                };
                form.OnRefresh += (s, e) => { form.ClearList(); cloud.QueryOnlineDevices(); };

                int refreshed = 0, ticks = 0, most = 0;
                string product = null;
                var timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    var rows = form.Controls.Find("CloudInterfaceItem", true);
                    most = Math.Max(most, rows.Length);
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
                cloud.Connect();
                timer.Start();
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
    }
}
