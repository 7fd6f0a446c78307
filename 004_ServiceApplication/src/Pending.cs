// Placeholders, so that MainForm builds before the issues that write these classes land:
// issue 12 writes the tool forms (ChartForm, LongTermTest, MotorHandlerForm, MotorComparatorForm,
// SerialTerminalForm, UserConfigForm), issue 13 the cloud classes (in RemoteHandler). Each holds only
// the members MainForm calls and does nothing; the issue that writes the real class deletes it here.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RemoteHandler;

namespace ServiceApplication
{
  public class ChartForm : Form
  {
    public int PointCount { get; set; }
    public List<string> RegisterNames { get; set; }
    public int SelectedParameterIndex { get; set; }
    public void DeviceRegisterChanged(object sender, LTCDevice.Register.RegisterChangedEventArgs e) { }
  }

  public class LongTermTest : Form
  {
    public Device DUT { get; set; }
  }

  public class MotorHandlerForm : Form
  {
    public Device Device { get; set; }
  }

  public class MotorComparatorForm : Form
  {
    public void AddKeys(List<string> keys) { }
    public void AddRegisters(List<LTCDevice.Register> registers) { }
    public void BuildTable() { }
  }

  public class SerialTerminalForm : Form
  {
    public string Port { get; set; }
  }

  public class UserConfigForm : Form
  {
  }
}

namespace RemoteHandler
{
  public class CloudInterfaceSelectorForm : Form
  {
    public event EventHandler OnRefresh;
    public Guid CloudInterfaceID { get; set; }
    public int ParamsetID { get; set; }
    public void ClearList() { }
    public void AddCloudInterface(object item) { }
  }
}

namespace CloudCommunication
{
  public class CloudCommunicationInterface
  {
    public class DataReceivedEventArgs : EventArgs
    {
      public DataReceivedEventArgs Data { get { return this; } }
      public List<object> DataList = new List<object>();
    }
    public event EventHandler OnOpen;
    public event EventHandler<DataReceivedEventArgs> DataReceived;
    public CloudCommunicationInterface(string url, string key) { }
    public void Connect() { }
    public void Close() { }
    public void QueryOnlineDevices() { }
  }
}
