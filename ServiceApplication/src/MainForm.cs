/*
 * Sets up the main MDI window, turns radio-button and menu clicks into device register writes or
 * saved settings, and opens child editor and viewer windows. MainForm_Load builds the button
 * panels from device enums, storing each value in the control's Tag so the click handler can cast
 * it back and write it by register name through the _Device indexer. CreateEditor and CreateViewer
 * first ask CheckFormIsOpen whether a matching child is already open, then build and show the
 * window. Each child gets a new GUID in its Tag and a FormData entry with that GUID in
 * _Configuration.Forms. The resize, column-width, visibility and closing handlers find that entry
 * by GUID with First, so they expect the entry to exist for as long as the window is open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.IO.Ports;
using System.Reflection;

using RemoteHandler;

namespace ServiceApplication
{
  public partial class MainForm : Form
  {
    #region UI Event handlers

    #region Form events
    /// <summary>
    /// Hides three toolstrip groups, fills the port menu, sets up drag-drop and tints the MDI
    /// client area. It then builds four radio-button panels, placing the buttons 20 px apart from y
    /// = 1 (1, 21, 41, ...), tags the up/down buttons and checks for a newer version.
    /// </summary>
    private void MainForm_Load(object sender, EventArgs e)
    {
      tsLTCMove.Visible = false;
      tsLTCDeviceAction.Visible = false;
      tsHubDeviceAction.Visible = false;

      FillComports();

      InitDragDrop();

      // The MDI client is one of the form's own Controls; only the first one found is recoloured.
      foreach (Control cc in this.Controls)
      {
        if (cc is MdiClient)
        {
          cc.BackColor = Color.FromArgb(229, 229, 229);
          break;
        }
      }

      //LTC system mode radio buttons
      int y = 1;
      // Each enum value gets one button whose Text comes from the value's description and whose
      // Tag holds the value itself, which rbLTCSysMode_Click casts back to SystemModes.
      foreach (Device.SystemModes m in Enum.GetValues(typeof(Device.SystemModes)))
      {
        RadioButton rb = new RadioButton();
        rb.AutoSize = true;
        rb.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        rb.Text = EnumDescriptionTypeConverter.GetEnumDescription(m);
        rb.Click += new EventHandler(rbLTCSysMode_Click);
        rb.Tag = m;
        rb.Location = new Point(0, y);
        y += 20;
        sysModePanel.Controls.Add(rb);
      }

      //LMC system mode radio buttons
      y = 1;
      foreach (Device.LMCSystemModes m in Enum.GetValues(typeof(Device.LMCSystemModes)))
      {
        RadioButton rb = new RadioButton();
        rb.AutoSize = true;
        rb.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        rb.Text = EnumDescriptionTypeConverter.GetEnumDescription(m);
        rb.Click += new EventHandler(rbLMCSysMode_Click);
        rb.Tag = m;
        rb.Location = new Point(0, y);
        y += 20;
        lmcsysModePanel.Controls.Add(rb);
      }

      //peripherial test buttons
      y = 1;
      foreach (Device.PeripherialTests m in Enum.GetValues(typeof(Device.PeripherialTests)))
      {
        // Single, Burst and Cycle get no button and take no vertical slot, so the remaining
        // buttons stay evenly spaced.
        if (m == Device.PeripherialTests.Single ||
          m == Device.PeripherialTests.Burst ||
          m == Device.PeripherialTests.Cycle)
          continue;
        RadioButton rb = new RadioButton();
        rb.AutoSize = true;
        rb.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        rb.Text = EnumDescriptionTypeConverter.GetEnumDescription(m);
        rb.Tag = m;
        rb.Click += new EventHandler(rbPeriphTest_Click);
        rb.Location = new Point(0, y);
        y += 20;
        phTestPanel.Controls.Add(rb);
      }

      //hub config index
      y = 1;
      // Only the number of HubPorts values is used: the buttons are labelled "Port 0" to "Port
      // count-1" and their Tag is the int index, not an enum value.
      int count = Enum.GetValues(typeof(Device.HubPorts)).Length;
      for (int i = 0; i < count; i++)
      {
        RadioButton rb = new RadioButton();
        rb.AutoSize = true;
        rb.Anchor = AnchorStyles.None;
        rb.Text = "Port " + i.ToString();
        rb.Click += new EventHandler(rcHubConfig_Click);
        rb.Tag = i;
        rb.Location = new Point(0, y);
        y += 20;
        panelHubConfigIndex.Controls.Add(rb);
      }

      // Tags carry Device.Buttons values so a shared click handler can tell the two buttons apart.
      btnUp.Tag = Device.Buttons.Up;
      btnDown.Tag = Device.Buttons.Down;

      _ChartForms = new List<ChartForm>();
      tsUpdateInfo.Text = "Version: " + AppInfo.AssemblyVersion;
      // If Compare reports the running version as older, the status label switches from the
      // version text to a highlighted update notice.
      _UpdateChecker = new UpdateChecker(Settings.UpdateUrl, "ServiceApp");
      if (_UpdateChecker.Compare(AppInfo.AssemblyVer))
      {
        tsUpdateInfo.Text = "New version available: " + _UpdateChecker.UpdateVersion;
        tsUpdateInfo.BackColor = Color.DarkSeaGreen;
        tsUpdateInfo.ForeColor = Color.White;
      }
    }

    /// <summary>
    /// Compare runs again on each click. On Yes, the new version's path is opened and the process
    /// ends at once with exit code 0, without the normal form closing sequence.
    /// </summary>
    private void TsUpdateInfo_Click(object sender, EventArgs e)
    {
      if (_UpdateChecker.Compare(AppInfo.AssemblyVer))
      {
        if (MessageBox.Show("New version available with following changes:\n\n" + _UpdateChecker.WhatsNew + "\n\nDo you want to download it?", "New version: " + _UpdateChecker.UpdateVersion.ToString(), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
          FileAssociation.Open(_UpdateChecker.NewVersionPath);
          Environment.Exit(0);
        }
      }
    }

    /// <summary>
    /// Rebuilds the connect dropdown from scratch: a "Cloud" entry tagged "cloud" always comes
    /// first, followed by the serial ports currently present.
    /// </summary>
    private void FillComports()
    {
      string[] ports = SerialPort.GetPortNames();
      // The sort key is the port's digits read as a number, with a "0" in front so a name without
      // digits gives 0. For example, COM10 becomes "010", which is 10, and so sorts after COM9
      // (9), where a plain text sort would put it first.
      var orderedPorts = ports.OrderBy(port => Convert.ToInt32("0" + new string(port.Where(char.IsDigit).ToArray())));

      //Fill com port selection list
      connectToolStripMenuItem.DropDownItems.Clear();
      ToolStripMenuItem mi = new ToolStripMenuItem();
      mi.Text = "Cloud";
      mi.Tag = "cloud";
      mi.Click += new EventHandler(newComport_Click);
      connectToolStripMenuItem.DropDownItems.Add(mi);
      foreach (string p in orderedPorts)
      {
        ToolStripMenuItem mi1 = new ToolStripMenuItem();
        mi1.Text = p;
        mi1.Tag = p;
        mi1.Click += new EventHandler(newComport_Click);
        connectToolStripMenuItem.DropDownItems.Add(mi1);
      }

      // Shows the stored last port even when it is absent from the freshly listed ports.
      tsConnectLastport.Text = "Connect to " + Settings.LastComport;
    }

    /// <summary>
    /// Refilled on every opening so ports plugged in after start-up appear.
    /// </summary>
    private void connectToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
    {
      FillComports();
    }

    /// <summary>
    /// Choosing an item only stores its Tag as the last port and updates the label; no connection
    /// is opened here.
    /// </summary>
    private void newComport_Click(object sender, EventArgs e)
    {
      ToolStripMenuItem mi = sender as ToolStripMenuItem;
      string port = (mi.Tag as string);
      Settings.LastComport = port;
      tsConnectLastport.Text = "Connect to " + port;
    }

    /// <summary>
    /// A radio click can arrive without changing the checked state, so only a checked button writes
    /// its value.
    /// </summary>
    private void rbPeriphTest_Click(object sender, EventArgs e)
    {
      RadioButton rb = sender as RadioButton;
      if (!rb.Checked) return;
      Device.PeripherialTests pt = (Device.PeripherialTests)rb.Tag;
      // The enum value is written as a ushort into the register addressed by its full dotted name.
      _Device["TestSettings.PeriphTestMode"].Value = (ushort)pt;

    }

    private void rbLTCSysMode_Click(object sender, EventArgs e)
    {
      RadioButton rb = sender as RadioButton;
      if (!rb.Checked) return;
      Device.SystemModes sm = (Device.SystemModes)rb.Tag;
      _Device["SystemControl.SystemMode"].Value = (ushort)sm;
    }

    private void rbLMCSysMode_Click(object sender, EventArgs e)
    {
      RadioButton rb = sender as RadioButton;
      if (!rb.Checked) return;
      Device.LMCSystemModes sm = (Device.LMCSystemModes)rb.Tag;
      // The register name includes the current LMCMotor value; for example, 2 gives
      // "MotorControl.M2.MotorMode".
      _Device["MotorControl.M" + LMCMotor + ".MotorMode"].Value = (ushort)sm;
    }

    private void rcHubConfig_Click(object sender, EventArgs e)
    {
      RadioButton rb = sender as RadioButton;
      if (!rb.Checked) return;
      // Tag holds a boxed int, read back through its string form.
      int ind = int.Parse(rb.Tag.ToString());
      _Device["SystemControl.CurrentConfigIndex"].Value = (ushort)ind;
    }

    /// <summary>
    /// Stores the window size and position in user settings and saves them each time a move or
    /// resize finishes.
    /// </summary>
    private void MainForm_ResizeEnd(object sender, EventArgs e)
    {
      Properties.Settings.Default.MainFormWidth = this.Size.Width;
      Properties.Settings.Default.MainFormHeight = this.Size.Height;
      Properties.Settings.Default.MainFormX = this.Location.X;
      Properties.Settings.Default.MainFormY = this.Location.Y;
      Properties.Settings.Default.Save();
    }

    /// <summary>
    /// Forces a full repaint on every size change, including maximise and restore.
    /// </summary>
    private void MainForm_SizeChanged(object sender, EventArgs e)
    {
      this.Refresh();
    }
    #endregion

    #region child form
    /// <summary>
    /// Returns true without a configuration, so callers open nothing. It returns false when there
    /// are no MDI children. Otherwise, only when exactly one FormData has this PropertyName, it
    /// takes the GUID of the first entry with this TableName and focuses the child whose Tag
    /// matches, returning true. Any other count returns false.
    /// </summary>
    private bool CheckFormIsOpen(string tablename, string property)
    {
      if (_Configuration == null)
        return true;
      if (this.MdiChildren.Length == 0)
        return false;
      if (_Configuration.Forms.Count(f => f.PropertyName == property) == 1)
      {
        string guid = _Configuration.Forms.First(f => f.TableName == tablename).Guid;
        foreach (Control c in MdiChildren)
        {
          Form f = c as Form;
          if (f != null && f.Tag != null && f.Tag.ToString() == guid)
          {
            f.Focus();
            return true;
          }
        }
        return false;
      }
      return false;
    }

    /// <summary>
    /// Removes the closing window's FormData, so it is no longer found by GUID or counted by
    /// CheckFormIsOpen.
    /// </summary>
    private void table_FormClosing(object sender, FormClosingEventArgs e)
    {
      Form f = (Form)sender;
      string guid = f.Tag.ToString();
      DeviceConfiguration.FormData fd = _Configuration.Forms.First(tf => tf.Guid == guid);
      _Configuration.Forms.Remove(fd);
    }

    /// <summary>
    /// Copies a TableEditor's final location and size into its FormData, located by the GUID in its
    /// Tag.
    /// </summary>
    private void tableViewer_ResizeEnd(object sender, EventArgs e)
    {
      TableEditor f = sender as TableEditor;
      string guid = f.Tag as string;
      _Configuration.Forms.First(tf => tf.Guid == guid).Location = new Point(f.Location.X, f.Location.Y);
      _Configuration.Forms.First(tf => tf.Guid == guid).Size = new Size(f.Size.Width, f.Size.Height);
    }

    /// <summary>
    /// New window with a fresh GUID: a zero location and size mean default placement, the
    /// description column is shown, and widths of 0 keep the editor's default columns.
    /// </summary>
    private void CreateEditor(string title, Device.TableTypes tableType)
    {
      string guid = Guid.NewGuid().ToString();
      CreateEditor(title, tableType.ToString(), guid, new Point(), new Size(), true, 0, 0, tableType);
    }

    /// <summary>
    /// Opens a named register table as a Configuration-type editor with default layout.
    /// </summary>
    private void CreateEditor(string title, string tablename)
    {
      string guid = Guid.NewGuid().ToString();
      CreateEditor(title, tablename, guid, new Point(), new Size(), true, 0, 0, Device.TableTypes.Configuration);

    }

    /// <summary>
    /// Only one search window is shown at a time, and it lists only the device's writable
    /// registers.
    /// </summary>
    private void CreateSearchForm()
    {
      if (CheckFormIsOpen("SearchForm", "SearchForm"))
        return;

      SearchForm frm = new SearchForm();
      frm.Size = new Size(600, 500);
      frm.Registers = _Device.GetWritableRegisters();

      frm.MdiParent = this;
      frm.Text = "Search";
      frm.Show();
    }

    /// <summary>
    /// Only an LMC device gets this window.
    /// </summary>
    private void CreateMotorComparatorForm()
    {
      if (_Device.WhoAmI != Device.WhoAmIs.LMC)
        return;

      if (CheckFormIsOpen("MotorComparatorForm", "MotorComparatorForm"))
        return;

      MotorComparatorForm frm = new MotorComparatorForm();
      frm.Size = new Size(1000, 400);
      switch (_Device.WhoAmI)
      {
        case Device.WhoAmIs.LMC:
          #region keys
          // Comparison keys are the full names of the motor-1 registers in each settings group.
          frm.AddKeys(_Device.GetRegisters("MotorSpecification.M1").Select(f => f.FullName).ToList());
          frm.AddKeys(_Device.GetRegisters("I2tSettings.M1").Select(f => f.FullName).ToList());
          frm.AddKeys(_Device.GetRegisters("CollisionSettings.M1").Select(f => f.FullName).ToList());
          frm.AddKeys(_Device.GetRegisters("ErrorSettings.M1").Select(f => f.FullName).ToList());
          frm.AddKeys(_Device.GetRegisters("MotorDrive.M1").Select(f => f.FullName).ToList());
          frm.AddKeys(_Device.GetRegisters("ReferenceModeSettings.M1").Select(f => f.FullName).ToList());
          frm.AddKeys(_Device.GetRegisters("NormalModeSettings.M1").Select(f => f.FullName).ToList());
          frm.AddKeys(_Device.GetRegisters("SimpleModeSettings.M1").Select(f => f.FullName).ToList());
          frm.AddKeys(_Device.GetRegisters("TestSettings.M1").Select(f => f.FullName).ToList());
          #endregion

          // Register groups are requested by group prefix without a motor suffix, unlike the
          // M1-only keys above. BuildTable runs after all keys and registers are added.
          frm.AddRegisters(_Device.GetRegisters("MotorSpecification."));
          frm.AddRegisters(_Device.GetRegisters("I2tSettings."));
          frm.AddRegisters(_Device.GetRegisters("CollisionSettings."));
          frm.AddRegisters(_Device.GetRegisters("ErrorSettings."));
          frm.AddRegisters(_Device.GetRegisters("MotorDrive."));
          frm.AddRegisters(_Device.GetRegisters("ReferenceModeSettings."));
          frm.AddRegisters(_Device.GetRegisters("NormalModeSettings."));
          frm.AddRegisters(_Device.GetRegisters("SimpleModeSettings."));
          frm.AddRegisters(_Device.GetRegisters("TestSettings."));
          break;
        case Device.WhoAmIs.LMCD:
        default:
          break;
      }
      frm.BuildTable();

      frm.MdiParent = this;
      frm.Text = "MotorComparatorForm";
      frm.Show();
    }

    /// <summary>
    /// The table type picks the data source. Configuration loads the named table and abandons the
    /// new editor when it is null. All uses every device register. Any other type binds the first
    /// ConfigCollection entry of that type, which must exist for First. Zero size or location keep
    /// the defaults, and widths are applied only when positive.
    /// </summary>
    private void CreateEditor(string title, string tablename, string guid, Point location, Size size, bool desccolvisible, int desccolwidth, int valuecolwidth, Device.TableTypes tableType)
    {
      if (CheckFormIsOpen(tablename, tablename))
        return;

      TableEditor f = new TableEditor();
      // Defaults to the type name; Configuration and All replace it with the table name.
      f.Table = tableType.ToString();
      List<RemoteHandler.LTCDevice.Register> regs;
      switch (tableType)
      {
        case Device.TableTypes.Configuration:
          regs = _Device.GetRegisters(tablename);
          if (regs == null)
          {
            f.Dispose();
            f = null;
            return;
          }
          f.Registers = regs;
          f.Table = tablename;
          break;
        case Device.TableTypes.All:
          f.Registers = _Device.LTCDevice.Registers;
          f.Table = tablename;
          break;
        default:
          f.Collection = _Device.LTCDevice.ConfigCollection.Where(c => c.Type == tableType).First();
          break;
      }

      f.MdiParent = this;
      f.Text = title;
      f.Tag = guid;
      if (size.Width != 0 || size.Height != 0)
      {
        f.Size = new Size(size.Width, size.Height);
      }
      f.DescriptionColumnVisible = desccolvisible;
      if (desccolwidth > 0)
        f.DescriptionColumnWidth = desccolwidth;
      if (valuecolwidth > 0)
        f.ValueColumnWidth = valuecolwidth;

      // Location (0,0) means default placement, so an editor saved exactly at the origin reopens
      // wherever the MDI parent places it.
      if (location.X != 0 || location.Y != 0)
      {
        f.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
        f.Location = new Point(location.X, location.Y);
      }
      // descriptorViewer_ResizeEnd works on any Form through its Tag, so it also serves editors.
      f.ResizeEnd += new EventHandler(descriptorViewer_ResizeEnd);
      f.FormClosing += new FormClosingEventHandler(table_FormClosing);
      f.ColumnWidthChanged += new DataGridViewColumnEventHandler(tableEditor_ColumnWidthChanged);
      
      // Shown before recording so the stored Location is where the window was actually placed.
      f.Show();

      // The requested size is stored, which is 0×0 when defaulted, until a ResizeEnd writes the
      // real size.
      List<DeviceConfiguration.FormData> fdl = _Configuration.Forms;
      fdl.Add(new DeviceConfiguration.FormData()
      {
        Guid = guid,
        Title = title,
        TableName = tablename,
        TableType = tableType,
        PropertyName = tablename,
        Location = new Point(f.Location.X, f.Location.Y),
        Size = new Size(size.Width, size.Height),
        DescriptionColumnVisible = desccolvisible,
        DescriptionColumnWith = desccolwidth,
        ValueColumnWith = valuecolwidth,
      });

    }

    /// <summary>
    /// DataViewerCollection reads the registers of the first item of the first matching
    /// DataCollection entry. Other names load by table name and open nothing when that returns
    /// null. A poll interval of 0 is replaced by the device's interval for the table, and the
    /// result is kept in FormData.
    /// </summary>
    private void CreateViewer(string title, string tablename, string guid, Point location, Size size, bool desccolvisible, int desccolwidth, int valuecolwidth, int pollinterval)
    {
      if (CheckFormIsOpen(tablename, tablename))
        return;

      List<RemoteHandler.LTCDevice.Register> regs;
      if (tablename == "DataViewerCollection")
      {
        regs = _Device.LTCDevice.DataCollection.Where(c => c.Type == Device.TableTypes.DataViewerCollection).First().Items[0].Registers;
      }
      else
      {
        regs = _Device.GetRegisters(tablename);
        if (regs == null)
          return;
      }

      DescriptorViewer f = new DescriptorViewer();
      f.MdiParent = this;
      f.Text = title;
      f.Registers = regs;
      if (pollinterval == 0)
        pollinterval = _Device.GetPollInterval(tablename);
      f.Table = tablename;
      f.DescriptionColumnVisible = desccolvisible;
      if (desccolwidth > 0)
        f.DescriptionColumnWidth = desccolwidth;
      if (valuecolwidth > 0)
        f.ValueColumnWidth = valuecolwidth;
      if (size.Width != 0 || size.Height != 0)
      {
        f.Size = new Size(size.Width, size.Height);
      }
      // Unlike the editor, a viewer always uses manual placement, so location (0,0) puts it at the
      // client area's top-left.
      f.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      f.Location = new Point(location.X, location.Y);
      f.Tag = guid;
      f.ResizeEnd += new EventHandler(descriptorViewer_ResizeEnd);
      f.FormClosing += new FormClosingEventHandler(table_FormClosing);
      f.ColumnWidthChanged += new DataGridViewColumnEventHandler(descriptorViewer_ColumnWidthChanged);
      f.DescriptionColumnVisibleChanged += new DescriptorViewer.DescriptionColumnVisibleChangedDelegate(DescriptorViewer_DescriptionColumnVisibleChanged);
      
      f.Show();

      List<DeviceConfiguration.FormData> fdl = _Configuration.Forms;
      // Every viewer is recorded as an Information table, whatever its source.
      fdl.Add(new DeviceConfiguration.FormData()
      {
        Guid = guid,
        Title = title,
        TableName = tablename,
        TableType = Device.TableTypes.Information,
        PropertyName = tablename,
        Location = new Point(f.Location.X, f.Location.Y),
        Size = new Size(size.Width, size.Height),
        DescriptionColumnVisible = desccolvisible,
        DescriptionColumnWith = desccolwidth,
        ValueColumnWith = valuecolwidth,
        PollInterval = pollinterval,
      });
    }

    /// <summary>
    /// Copies the viewer's current description-column visibility into its FormData.
    /// </summary>
    private void DescriptorViewer_DescriptionColumnVisibleChanged(DescriptorViewer form, bool state)
    {
      string guid = form.Tag as string;
      _Configuration.Forms.First(tf => tf.Guid == guid).DescriptionColumnVisible = form.DescriptionColumnVisible;
    }

    /// <summary>
    /// The sender is the grid, and the editor is taken as its direct parent. Both column widths are
    /// saved together whichever one changed.
    /// </summary>
    private void tableEditor_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
    {
      DataGridView dg = sender as DataGridView;
      TableEditor f = dg.Parent as TableEditor;
      string guid = f.Tag as string;
      _Configuration.Forms.First(tf => tf.Guid == guid).DescriptionColumnWith = f.DescriptionColumnWidth;
      _Configuration.Forms.First(tf => tf.Guid == guid).ValueColumnWith = f.ValueColumnWidth;
    }

    /// <summary>
    /// Same as the editor version, for viewers: both widths are saved from the viewer's properties.
    /// </summary>
    private void descriptorViewer_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
    {
      DataGridView dg = sender as DataGridView;
      DescriptorViewer f = dg.Parent as DescriptorViewer;
      string guid = f.Tag as string;
      _Configuration.Forms.First(tf => tf.Guid == guid).DescriptionColumnWith = f.DescriptionColumnWidth;
      _Configuration.Forms.First(tf => tf.Guid == guid).ValueColumnWith = f.ValueColumnWidth;
    }

    /// <summary>
    /// Opens a viewer with a fresh GUID, default layout and the device's default poll interval.
    /// </summary>
    private void CreateViewer(string title, string tablename)
    {
      string guid = Guid.NewGuid().ToString();
      CreateViewer(title, tablename, guid, new Point(), new Size(), true, 0, 0, 0);
    }

    /// <summary>
    /// Records the final location and size for any child form carrying a GUID in its Tag.
    /// </summary>
    private void descriptorViewer_ResizeEnd(object sender, EventArgs e)
    {
      Form f = sender as Form;
      string guid = f.Tag as string;
      _Configuration.Forms.First(tf => tf.Guid == guid).Location = new Point(f.Location.X, f.Location.Y);
      _Configuration.Forms.First(tf => tf.Guid == guid).Size = new Size(f.Size.Width, f.Size.Height);
    }
    #endregion

    #region _Device events
    /// <summary>
    /// Takes no action when called.
    /// </summary>
    private void _Device_Changed(Device device)
    {
    }

    /// <summary>
    /// Takes no action when called.
    /// </summary>
    private void _Device_PropertyChanged(object sender, RemoteHandler.LTCDevice.Register.RegisterChangedEventArgs e)
    {
    }

    #endregion

    #endregion

  }
}
