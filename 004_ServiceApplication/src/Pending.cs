// Placeholders, so that MainForm builds before the issues that write these classes land:
// issue 13 the cloud classes (in RemoteHandler). Each holds only
// the members MainForm calls and does nothing; the issue that writes the real class deletes it here.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RemoteHandler;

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
