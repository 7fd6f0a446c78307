/*
 * Connects the main window to a device's register model. Register change events are routed by
 * device type into UI updates. Configuration files are opened and saved, and menus of register
 * tables and function tables are built from the loaded device. A configuration file can also be
 * uploaded to a connected device through a ConfigDownloader. OpenConfiguration is the central
 * path: it replaces _Device and _Configuration, restores values from the file, subscribes
 * _Device_RegisterChanged, registers the device with _Communication, and then rebuilds panels,
 * windows and menus. An upload runs DoWork, which calls the BeforeUpload, AfterUpload and
 * TaskFinished handlers; these share _Downloader, _DownloadFileName, _Device and _Communication
 * with the rest of the form.
 */
using RemoteHandler;
using static RemoteHandler.LTCDevice;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using ServiceApplication;
using System.Xml.Serialization;
using static RemoteHandler.Device;
using RemoteHandler.Properties;

namespace ServiceApplication
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Maps each battery register name to the control that shows it. Every update is queued
        /// with BeginInvoke so controls are only touched on the thread that owns the form's handle.
        /// For the flag registers only a value of exactly 1 checks a box; any other value unchecks
        /// it. Register names not listed here are ignored.
        /// </summary>
        private void BatteryRegisterChanged(Register.RegisterChangedEventArgs e)
        {
            switch (e.Name)
            {
                case "SystemControl.DisChargeFET":
                    BeginInvoke(new Action(() => chkDischargeFet.Checked = e.Value == 1));
                    break;
                case "SystemControl.ChargeFET":
                    BeginInvoke(new Action(() => chkChargeFet.Checked = e.Value == 1));
                    break;
                case "SystemControl.ChargePWM":
                    BeginInvoke(new Action(() => {
                        // NumericUpDown and TrackBar throw when Value falls outside
                        // Minimum..Maximum. Larger values are therefore dropped, and both controls
                        // keep their old position. For example, with Maximum 100 an incoming 120
                        // changes nothing, while 80 moves both controls to 80.
                        if (e.Value <= nudChargePWM.Maximum)
                        {
                            tbChargePWM.Value = e.Value;
                            nudChargePWM.Value = e.Value;
                        }
                    }));
                    break;
                case "SystemControl.Self3V3":
                    BeginInvoke(new Action(() =>
                    {
                        cbSelf3V3.Checked = e.Value == 1;
                    }));
                    break;
                case "SystemControl.LTC3V3":
                    BeginInvoke(new Action(() =>
                    {
                        cbLTC3V3.Checked = e.Value == 1;
                    }));
                    break;
                case "SystemControl.DisableCharge":
                    BeginInvoke(new Action(() =>
                    {
                        cbDisableCharge.Checked = e.Value == 1;
                    }));
                    break;
                case "SystemControl.BalanceStep":
                    BeginInvoke(new Action(() =>
                    {
                        // Values 0 to 3 select one of the four radio buttons. Any other value
                        // leaves the current selection as it is.
                        switch (e.Value)
                        {
                            case 0: rbBalanceOff.Checked = true; break;
                            case 1: rbBalanceOn.Checked = true; break;
                            case 2: rbBalanceMeasure.Checked = true; break;
                            case 3: rbBalanceCustom.Checked = true; break;
                        }
                    }));
                    break;
                // Shows the raw register value as text, with no scaling or unit conversion.
                case "CellInfo.CellVoltages0":
                    BeginInvoke(new Action(() =>
                    {
                        lblCell0.Text = e.Value.ToString();
                    }));                    
                    break;
                case "CellInfo.CellVoltages1":
                    BeginInvoke(new Action(() =>
                    {
                        lblCell1.Text = e.Value.ToString();
                    }));
                    break;
                case "CellInfo.CellVoltages2":
                    BeginInvoke(new Action(() =>
                    {
                        lblCell2.Text = e.Value.ToString();
                    }));
                    break;
                case "CellInfo.CellVoltages3":
                    BeginInvoke(new Action(() =>
                    {
                        lblCell3.Text = e.Value.ToString();
                    }));
                    break;
                case "CellInfo.CellVoltages4":
                    BeginInvoke(new Action(() =>
                    {
                        lblCell4.Text = e.Value.ToString();
                    }));
                    break;
                case "CellInfo.CellVoltages5":
                    BeginInvoke(new Action(() =>
                    {
                        lblCell5.Text = e.Value.ToString();
                    }));
                    break;
                case "CellInfo.CellVoltages6":
                    BeginInvoke(new Action(() =>
                    {
                        lblCell6.Text = e.Value.ToString();
                    }));
                    break;
                case "CellInfo.CellVoltages7":
                    BeginInvoke(new Action(() =>
                    {
                        lblCell7.Text = e.Value.ToString();
                    }));
                    break;
                case "CellInfo.CellVoltages8":
                    BeginInvoke(new Action(() =>
                    {
                        lblCell8.Text = e.Value.ToString();
                    }));
                    break;
                // The check box is set first and then read back, so the label's background always
                // matches it. DarkGray marks a cell whose balance flag is 1; any other value
                // restores the normal ButtonFace colour.
                case "CellInfo.CellBalances0":
                    BeginInvoke(new Action(() =>
                    {
                        chkBattBalance0.Checked = e.Value == 1;
                        lblCell0.BackColor = chkBattBalance0.Checked ? Color.DarkGray : SystemColors.ButtonFace;
                    }));
                    break;
                case "CellInfo.CellBalances1":
                    BeginInvoke(new Action(() =>
                    {
                        chkBattBalance1.Checked = e.Value == 1;
                        lblCell1.BackColor = chkBattBalance1.Checked ? Color.DarkGray : SystemColors.ButtonFace;
                    }));
                    break;
                case "CellInfo.CellBalances2":
                    BeginInvoke(new Action(() =>
                    {
                        chkBattBalance2.Checked = e.Value == 1;
                        lblCell2.BackColor = chkBattBalance2.Checked ? Color.DarkGray : SystemColors.ButtonFace;
                    }));
                    break;
                case "CellInfo.CellBalances3":
                    BeginInvoke(new Action(() =>
                    {
                        chkBattBalance3.Checked = e.Value == 1;
                        lblCell3.BackColor = chkBattBalance3.Checked ? Color.DarkGray : SystemColors.ButtonFace;
                    }));
                    break;
                case "CellInfo.CellBalances4":
                    BeginInvoke(new Action(() =>
                    {
                        chkBattBalance4.Checked = e.Value == 1;
                        lblCell4.BackColor = chkBattBalance4.Checked ? Color.DarkGray : SystemColors.ButtonFace;
                    }));
                    break;
                case "CellInfo.CellBalances5":
                    BeginInvoke(new Action(() =>
                    {
                        chkBattBalance5.Checked = e.Value == 1;
                        lblCell5.BackColor = chkBattBalance5.Checked ? Color.DarkGray : SystemColors.ButtonFace;
                    }));
                    break;
                case "CellInfo.CellBalances6":
                    BeginInvoke(new Action(() =>
                    {
                        chkBattBalance6.Checked = e.Value == 1;
                        lblCell6.BackColor = chkBattBalance6.Checked ? Color.DarkGray : SystemColors.ButtonFace;
                    }));
                    break;
                case "CellInfo.CellBalances7":
                    BeginInvoke(new Action(() =>
                    {
                        chkBattBalance7.Checked = e.Value == 1;
                        lblCell7.BackColor = chkBattBalance7.Checked ? Color.DarkGray : SystemColors.ButtonFace;
                    }));
                    break;
                case "CellInfo.CellBalances8":
                    BeginInvoke(new Action(() =>
                    {
                        chkBattBalance8.Checked = e.Value == 1;
                        lblCell8.BackColor = chkBattBalance8.Checked ? Color.DarkGray : SystemColors.ButtonFace;
                    }));
                    break;

            }
        }
        /// <summary>
        /// BeginInvoke throws when the form has no window handle yet, so events arriving before the
        /// handle exists are dropped. Common handling is always queued first. The LTC and Hub
        /// handlers are then called directly on whichever thread raised the event. The LMC handler
        /// is queued onto the UI thread, and the battery handler queues its own updates. WhoAmI
        /// values not listed get only the common handling.
        /// </summary>
        private void _Device_RegisterChanged(object sender, Register.RegisterChangedEventArgs e)
        {
            if (!IsHandleCreated) return;
            BeginInvoke(new Action(() => {
                CommonRegisterChanged(e);
            }));            
            switch (_Device.WhoAmI)
            {
                case WhoAmIs.LTCD:
                case WhoAmIs.LTC:
                case WhoAmIs.LTC230V:
                    LTCRegisterChanged(e);
                    break;
                case WhoAmIs.LMC:
                case WhoAmIs.LMCD:
                    BeginInvoke(new Action(() =>
                    {
                        LMCRegisterChanged(e);
                    }));
                    break;
                case WhoAmIs.Hub:
                    {
                        HUBRegisterChanged( e);
                        break;
                    }
                case WhoAmIs.Battery:
                    {
                        BatteryRegisterChanged(e);
                        break;
                    }
            }            
        }

        /// <summary>
        /// Both menus are cleared first, so reloading after another configuration is opened does
        /// not duplicate items. With no device both menus stay empty. Each item's Tag holds its
        /// RegisterRange for the click handlers. Configuration and patch ranges go to the
        /// configuration menu and information ranges to the information menu; ranges of any other
        /// type get no item.
        /// </summary>
        private void LoadTablesMenu()
        {
            configurationToolStripMenuItem.DropDownItems.Clear();
            informationTablesToolStripMenuItem.DropDownItems.Clear();
            if (_Device != null)
            {
                foreach (RegisterRange range in _Device.RegisterRange)
                {
                    ToolStripMenuItem item = new ToolStripMenuItem();
                    item.Tag = range;
                    item.Text = range.Title;
                    switch (range.Type)
                    {
                        case RegisterRange.RangeTypes.Configuration:
                        case RegisterRange.RangeTypes.PatchConfiguration:

                            item.Click += NewConfigtableitem_Click;
                            configurationToolStripMenuItem.DropDownItems.Add(item);
                            break;
                        case RegisterRange.RangeTypes.Information:
                            item.Click += NewInfotableitem_Click;
                            informationTablesToolStripMenuItem.DropDownItems.Add(item);
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Clicd om menti om te opsome van al die gereeke
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NewInfotableitem_Click(object sender, EventArgs e)
        {
            // The range comes back from the clicked item's Tag. An empty SubTables string opens
            // one viewer using the range's title and name. Otherwise one viewer is opened per
            // entry in SubTableList, with the entry used as both title and table name.
            RegisterRange r = (RegisterRange)(sender as ToolStripMenuItem).Tag;
            if (r.SubTables == "")
                CreateViewer(r.Title, r.Name);
            else
            r.SubTableList.ForEach(l =>
            {
                CreateViewer(l, l);
            });
        }
        /// <summary>
        /// Clicd om menti om te opsome van al die gereeke
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NewConfigtableitem_Click(object sender, EventArgs e)
        {
            // Same rule as the information menu, but opens editors. An empty SubTables opens one
            // editor for the range; otherwise one editor is opened per sub-table name.
            RegisterRange r = (RegisterRange)(sender as ToolStripMenuItem).Tag;
            if (r.SubTables == "")
                CreateEditor(r.Title, r.Name);
                else
                r.SubTableList.ForEach(l =>
                {
                    CreateEditor(l, l);
                });

        }
        /// <summary>
        /// Clik om die communication en pol op en af te skakel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsStartPoll_Click(object sender, EventArgs e)
        {
            // Communication and the Poll property both follow the toolbar button's checked state,
            // so they switch on and off together.
            _Communication.Enabled = tsStartPoll.Checked;
            Poll = tsStartPoll.Checked;
        }
        /// <summary>
        /// Clik om config poll op en af te skakel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsStartPollConfig_Click(object sender, EventArgs e)
        {
            // Configuration polling and the PollConfig property both follow the button's checked
            // state.
            _Communication.ConfigPollEnabled = tsStartPollConfig.Checked;
            PollConfig = tsStartPollConfig.Checked;
        }
        /// <summary>
        /// The dialog starts in UserConfigDirectory. If a configuration was opened or saved before,
        /// it points at that file's folder and name instead, so saving defaults to overwriting it.
        /// The purge flag is passed straight to _Configuration.Save. Cancelling leaves
        /// OpenedConfiguration, the metadata and the title unchanged.
        /// </summary>
        private void SaveConfiguration(bool purge = false)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.InitialDirectory = UserConfigDirectory;
            sfd.Title = "Save settings";
            sfd.DefaultExt = "ltc";
            sfd.Filter = LTCLMCExtensionFilter;
            if (OpenedConfiguration != "")
            {
                sfd.InitialDirectory = Path.GetDirectoryName(OpenedConfiguration);
                sfd.FileName = Path.GetFileName(OpenedConfiguration);
            }
            else
                sfd.RestoreDirectory = true;

            if (sfd.ShowDialog() != DialogResult.OK) return;
            // Remembering the chosen path makes the next save default to this file. The metadata
            // stores only the file name, without its directory.
            OpenedConfiguration = sfd.FileName;
            _Configuration.Metadata.FileName = new FileInfo(sfd.FileName).Name;
            _Configuration.Save(sfd.FileName, purge);
            Text = _Configuration.Metadata.FileName;
        }
        /// <summary>
        /// Clikc om setting te stoor
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsSaveConfig_Click(object sender, EventArgs e)
        {                

            SaveConfiguration();
        }
        /// <summary>
        /// Cilik om setting te open
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsOpenConfig_Click(object sender, EventArgs e)
        {
            // On OK the path is remembered as the opened configuration and then loaded. Cancelling
            // does nothing.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Title = "Open settings";
            ofd.RestoreDirectory = true;
            ofd.DefaultExt = "ltc";
            ofd.Filter = LTCLMCExtensionFilter;
            ofd.FilterIndex = 0;

            if (ofd.ShowDialog() != DialogResult.OK) return;
            OpenedConfiguration = ofd.FileName;
            OpenConfiguration(ofd.FileName);
        }
        /// <summary>
        /// Die hoof metode wat die standaard form publiseer en die diverse 
        /// tabelle insit
        /// </summary>
        /// <param name="filename"></param>
        private void OpenConfiguration(string filename, bool empty = false)
        {
            // With empty set, OpenedConfiguration is cleared so a later save does not default to
            // this file. Register values and poll intervals are also not restored from it, so the
            // new device keeps the values it was built with.
            if (empty)
                OpenedConfiguration = "";

            // A file that cannot be read as a configuration gives null. Only the error box is
            // shown then, and the device already loaded stays in place.
            DeviceConfiguration foundConfig = DeviceConfiguration.Open(filename);
            if (foundConfig == null)

                MessageBox.Show($"Invalid configuration:\n\n{filename}", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            else
            {
                // The configuration open before is closed first, as "Close config" does.
                if (Connected) tsCloseConnection_Click(null, null);
                // The old device is removed before the new one is built. The Restore object reads
                // register and poll values from the same file for the restore loops below.
                RemoveDevice();
                string layoutFile = "";
                Restore restore = new Restore(filename);
                _Configuration = new DeviceConfiguration();
                // A map index of 0 or more selects the device by map; otherwise it is built from
                // WhoAmI. Either way the layout resource name uses the same value. For example,
                // map 3 with parameter set 7 gives "ParamSet-I3-V7-Layout.xml".
                if (foundConfig.Device.LTCDevice.Map >-1)
                {
                    layoutFile =
                                  $"ParamSet-I{foundConfig.Device.LTCDevice.Map.ToString()}-" +
                                  $"V{foundConfig.Device.LTCDevice.ParameterSetID.ToString()}-Layout.xml";

                    _Device = new Device(foundConfig.Device.LTCDevice.Map, foundConfig.Device.LTCDevice.ParameterSetID);
                }
                else
                {
                    layoutFile =
                                  $"ParamSet-I{foundConfig.Device.LTCDevice.WhoAmI.ToString()}-" +
                                  $"V{foundConfig.Device.LTCDevice.ParameterSetID.ToString()}-Layout.xml";
                    _Device = new Device(foundConfig.Device.LTCDevice.WhoAmI, foundConfig.Device.LTCDevice.ParameterSetID);

                }
                // A file that saved no window layout borrows the forms from the matching layout
                // resource. This lets the loop further down still open the default tables.
                if (foundConfig.Forms.Count == 0)
                {
                    DeviceConfiguration tempConfig =
                         DeviceConfiguration.OpenResource(Device.GetResourceTextFile(layoutFile));
                    foundConfig.Forms = new List<DeviceConfiguration.FormData>();
                    foundConfig.Forms.AddRange(tempConfig.Forms);
                }
                _Configuration.Device = _Device;
                if (!empty)
                {
                    // Each register takes the value stored at its address in the file.
                    foreach(Register r in _Device.LTCDevice.Registers)
                    {
                        r.Value = restore.GetValue(r.Address);
                    }
                    // Each register range takes the poll interval stored for its start address.
                    foreach(RegisterRange f in _Device.LTCDevice.RegisterRanges)
                    {
                        f.PollInterval = (int)restore.GetPollValue(f.Start);
                    }
                }

                // WhoAmI is overwritten from the file after construction, so the panel switch
                // below and the register event routing use the file's device type. _Configuration
                // gets a new, empty form list rather than the file's list.
                _Device.WhoAmI = (WhoAmIs)foundConfig.Device.LTCDevice.WhoAmI;
                _Device.LTCDevice.DefaultValues = foundConfig.Device.LTCDevice.DefaultValues;
                _Configuration.Metadata = new DeviceConfiguration.MetaDataDescriptor(foundConfig.Metadata);
                _Configuration.Forms = new List<DeviceConfiguration.FormData>();
                _Configuration.Device.FillUpCollections();
                Text = new FileInfo(filename).Name + " - LTC Service Application";

                // The handler is attached only after the restore loops, so restoring values on
                // this new device does not pass through it. When _Communication is null the device
                // is not added to any communication here.
                _Device.RegisterChanged += _Device_RegisterChanged;
                if (_Communication != null) _Communication.AddDevice(_Device.LTCDevice);
                FillConfigCollections();
                DeviceAdded = true;
                // Shows the panel and toolbar tools that belong to the device type. The
                // user-settings buttons and their separators are hidden above parameter set 1 for
                // LMC devices and above 8 for LTC devices. For example, an LTC file with parameter
                // set 11 hides them, and one with set 7 shows them. Types not listed keep their
                // current visibility.
                switch (_Device.WhoAmI)
                {
                    case WhoAmIs.Battery:
                        panelLTC.Visible = false;
                        panelHub.Visible = false;
                        panelLMC.Visible = false;
                        panelBattery.Visible = true;
                        tsHubDeviceAction.Visible = false;
                        tsLTCDeviceAction.Visible = false;
                        tsLTCMove.Visible = false;
                        tsLongTermTest.Visible = false;
                        tsWizard.Visible = false;
                        break;
                    case WhoAmIs.LMC:
                    case WhoAmIs.LMCD:
                        {
                            panelLTC.Visible = false;
                            panelHub.Visible = false;
                            panelBattery.Visible = false;
                            panelLMC.Visible = true;
                            tsHubDeviceAction.Visible = false;
                            tsLTCDeviceAction.Visible = true;
                            tsLTCMove.Visible = false;
                            tsLongTermTest.Visible = false;
                            tsWizard.Visible = true;
                            if (foundConfig.Device.LTCDevice.ParameterSetID > 1) 
                            {
                                btnSaveUserSettings.Visible = false;
                                btnLoadUserSettings.Visible = false;
                                tsseparatorUser0.Visible = false;
                                tsseparatorUser1.Visible = false;
                            }
                            else
                            {
                                btnSaveUserSettings.Visible = true;
                                btnLoadUserSettings.Visible = true;
                                tsseparatorUser0.Visible = true;
                                tsseparatorUser1.Visible = true;
                            }
                            break;
                        }
                    case WhoAmIs.LTC:
                    case WhoAmIs.LTCD:
                    case WhoAmIs.LTC230V:
                        {
                            if (foundConfig.Device.LTCDevice.ParameterSetID > 8) 
                            { 
                                btnSaveUserSettings.Visible =false;
                                btnLoadUserSettings.Visible = false;
                                tsseparatorUser0.Visible = false;
                                tsseparatorUser1.Visible = false;
                            }
                            else
                            {
                                btnSaveUserSettings.Visible = true;
                                btnLoadUserSettings.Visible = true;
                                tsseparatorUser0.Visible = true;
                                tsseparatorUser1.Visible = true;
                            }
                            panelLTC.Visible = true;
                            panelHub.Visible = false;
                            panelBattery.Visible = false;
                            panelLMC.Visible = false;
                            tsLTCDeviceAction.Visible = true;
                            tsHubDeviceAction.Visible = false;
                            tsLTCMove.Visible = true;
                            tsWizard.Visible = true;

                            tsWizard.Enabled = true;
                            tsLongTermTest.Visible = true;

                            break;
                        }
                    case WhoAmIs.Hub:
                        {
                            tsWizard.Visible = false;
                            tsWizard.Enabled = true;
                            tsLongTermTest.Visible = true;
                            panelLTC.Visible = false;
                            panelHub.Visible = true;
                            panelLMC.Visible = false;
                            panelBattery.Visible = false;
                            tsLTCDeviceAction.Visible = false;
                            tsLTCMove.Visible = false;
                            tsHubDeviceAction.Visible = true;
                        }
                        break;
                }
                // kry tabelle uit die file
                Application.DoEvents();
                // Recreates each saved window with its title, table, Guid, position, size and
                // column settings. Configuration tables open as editors, and information tables
                // open as viewers with their saved poll interval. Any other table type opens as an
                // editor with that type passed on.
                foreach (DeviceConfiguration.FormData fdata in foundConfig.Forms)
                {
                    switch (fdata.TableType)
                    {
                        case TableTypes.Configuration:
                            CreateEditor(fdata.Title, fdata.TableName, fdata.Guid, new Point(fdata.Location.X, fdata.Location.Y), new Size(fdata.Size.Width, fdata.Size.Height),
                                fdata.DescriptionColumnVisible, fdata.DescriptionColumnWith, fdata.ValueColumnWith,TableTypes.Configuration);

                            break;
                        case TableTypes.Information:
                            CreateViewer(fdata.Title, fdata.TableName, fdata.Guid, new Point(fdata.Location.X, fdata.Location.Y), new Size(fdata.Size.Width, fdata.Size.Height),
                                fdata.DescriptionColumnVisible, fdata.DescriptionColumnWith, fdata.ValueColumnWith, fdata.PollInterval);
                            break;
                        default:
                            CreateEditor(fdata.Title, fdata.TableName, fdata.Guid, new Point(fdata.Location.X, fdata.Location.Y), new Size(fdata.Size.Width, fdata.Size.Height),
                                fdata.DescriptionColumnVisible, fdata.DescriptionColumnWith, fdata.ValueColumnWith, fdata.TableType);
                            break;
                    }
                }
                // Menus and the status text are rebuilt last, once _Device holds the restored
                // values and the new windows exist.
                LoadTablesMenu();
                UpdateInfo();

            }
        }
        /// <summary>
        /// Voeg al die function tabled by motorsetting en proimairy seettings
        /// </summary>
        private void FillConfigCollections()
        {
            // The function tables menu is cleared and refilled from the current device.
            // Configuration collections come first and open editors; data collections follow and
            // open viewers. Each item's Tag carries its descriptor.
            functionTablesToolStripMenuItem.DropDownItems.Clear();
            foreach (ConfigCollectionDescriptor item in _Device.LTCDevice.ConfigCollection)
            {
                ToolStripMenuItem menuItem = new ToolStripMenuItem();
                menuItem.Text = item.Name;
                menuItem.Tag = item;
                menuItem.Click += moveControlSettingsToolStripMenuItem_Click;                
                functionTablesToolStripMenuItem.DropDownItems.Add(menuItem);
            }
            foreach (ConfigCollectionDescriptor item in _Device.LTCDevice.DataCollection)
            {
                ToolStripMenuItem menuItem = new ToolStripMenuItem();
                menuItem.Text = item.Name;
                menuItem.Tag = item;
                menuItem.Click += dataviewerToolStripMenuItem_Click;
                functionTablesToolStripMenuItem.DropDownItems.Add(menuItem);
            }
        }

        private void moveControlSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens an editor titled with the collection name, using the collection's type as its
            // table.
            ConfigCollectionDescriptor r = (ConfigCollectionDescriptor)(sender as ToolStripMenuItem).Tag;
            CreateEditor(r.Name, r.Type);
        }

        private void dataviewerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ConfigCollectionDescriptor r = (ConfigCollectionDescriptor)(sender as ToolStripMenuItem).Tag;
            // A fresh Guid on every click means opening the same data collection twice gives two
            // separate viewer windows, each with its own id.
            string guid = Guid.NewGuid().ToString();
            CreateViewer(r.Name, r.Type.ToString(), guid);
        }
        /// <summary>
        /// Does nothing without a communication object. Otherwise every register is re-read, and
        /// then each configuration table in _Configuration.Forms is matched to the MDI child whose
        /// Tag text equals its Guid. That child is redrawn, and the search stops at the first
        /// match. Information tables are not redrawn here.
        /// </summary>
        private void RefreshTables()
        {
            if (_Communication == null) return;
            _Communication.RefreshAll();
            _Configuration.Forms.ForEach(f =>
            {
                if (f.TableType == TableTypes.Configuration)
                {
                    foreach (Control child in MdiChildren)
                    {
                        Form form = child as Form;
                        if (form.Tag != null && form.Tag.ToString() == f.Guid)
                        {
                            child.Refresh();
                            break;
                        }
                    }
                }
            });
        }
        private void tsRefeshAll_Click(object sender, EventArgs e)
        {
            RefreshTables();
        }        
        /// <summary>
        /// When no upload file has been chosen, the file dialog is shown first. Each click creates
        /// a new ConfigDownloader for the current firmware version. All handlers are subscribed
        /// before DoWork is awaited, so progress, start, finish and both upload hooks are already
        /// wired when the work begins.
        /// </summary>
        private async void tsUploadConfiguration_Click(object sender, EventArgs e)
        {
            if (_DownloadFileName == "")
            {
                tsOpenForDL_Click(null, null);
            }
            _Downloader = new ConfigDownloader(_Device.FirmwareVersion);
            _Downloader.Filename = _DownloadFileName;
            _Downloader.Communication = _Communication;

            _Downloader.ProgressChange += _Downloader_ProgressChange;
            _Downloader.TaskStart += _Downloader_TaskStart;
            _Downloader.TaskFinished += _Downloader_TaskFinished;
            _Downloader.BeforeUpload += _Downloader_BeforeUpload;
            _Downloader.AfterUpload += _Downloader_AfterUpload;

            await _Downloader.DoWork();
        }

        private void tsOpenForDL_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Title = "Open settings";
            ofd.RestoreDirectory = true;
            ofd.DefaultExt = "ltc";
            ofd.Filter = LTCLMCExtensionFilter;
            ofd.FilterIndex = 0;

            if (ofd.ShowDialog() != DialogResult.OK) return;

            // The path is kept for the next upload. The button shows at most 16 characters plus
            // "...", while the tooltip keeps the full name. For example, "MotorSettingsBackup.ltc"
            // (23 characters) is shown as "MotorSettingsBac...".
            _DownloadFileName = ofd.FileName;
            string name = new FileInfo(_DownloadFileName).Name;
            tsUploadConfiguration.Text = name.Length > 16 ? name.Substring(0, 16) + "..." : name;
            tsUploadConfiguration.ToolTipText = name;
        }

        /// <summary>
        /// Runs after the register values have been uploaded and writes the closing control
        /// registers to the device under test in a fixed order. It restores the self descriptor
        /// first, adjusts motors for one firmware, and then unlocks writing. Next it sets the
        /// vendor and ID fields and does the type-specific save steps. Resetting the processor
        /// comes last, so every earlier write is issued before the reset. It always returns true.
        /// </summary>
        private bool _Downloader_AfterUpload()
        {
            _Downloader.DUT["SystemControl.RestoreSelfdescriptor"].Value = 1;
            switch (_Device.FirmwareVersion)
            {
                    case 40040:
                        // Applies only when the firmware version is 40040, with three motors and
                        // build 100. If motors 1 and 2 have equal invert flags, motor 3 gets the
                        // opposite flag. For example, both at 1 gives motor 3 the value 0, and
                        // both at 0 gives 1. Unequal flags leave motor 3 untouched.
                        if (_Device.MaxMotorCount == 3 && _Device.FirmwareBuild == 100) // make sure the motor invert values differ if they are the same
                        {
                            if (_Downloader.DUT["MotorDrive.Motor1.InvertSenseDirection"].Value == _Downloader.DUT["MotorDrive.Motor2.InvertSenseDirection"].Value)
                            {
                                _Downloader.DUT["MotorDrive.Motor3.InvertSenseDirection"].Value = (ushort)(_Downloader.DUT["MotorDrive.Motor1.InvertSenseDirection"].Value == 1 ? 0 : 1);
                            }
                        }
                        break;
            }
           
            
            // Must unlock this before uploading:
            _Downloader.DUT["SystemControl.WriteEnabled"].Value = 1;
            // The vendor product ID and both vendor parameters come from the uploaded file's
            // metadata, not from the device.
            _Downloader.DUT["SelfDescriptor.VendorProductID"].Value = _Downloader.Configuration.Metadata.VendorProductID;
            _Downloader.DUT["SelfDescriptor.VendorParam1"].Value = _Downloader.Configuration.Metadata.VendorParam1;
            _Downloader.DUT["SelfDescriptor.VendorParam2"].Value = _Downloader.Configuration.Metadata.VendorParam2;
            
            // write this two register as software default
            _Downloader.DUT["SelfDescriptor.VendorID"].Value = _Downloader.Configuration.Device[(int)_Downloader.DUT["SelfDescriptor.VendorID"].Address].Value;
            _Downloader.DUT["SelfDescriptor.ParameterFileID"].Value = _Downloader.Configuration.Device[(int)_Downloader.DUT["SelfDescriptor.ParameterFileID"].Address].Value;

            //Save the registers
            switch (_Downloader.DUT.WhoAmI)
            {
                // LMC devices write 0 to Save. For LTC devices the step depends on the parameter
                // set. Set 7 writes Save 0 and then 1, in that order. Set 11 copies PowerIndex
                // from the file, writes the path-parameter-detect magic input when TwoWayReference
                // equals 2, and then requests a user-settings backup. Other parameter sets and
                // device types write no save register here.
                case Device.WhoAmIs.LMC:
                case Device.WhoAmIs.LMCD:
                    _Downloader.DUT["SystemControl.Save"].Value = 0;
                    break;
                case Device.WhoAmIs.LTC:
                case Device.WhoAmIs.LTCD:
                case Device.WhoAmIs.LTC230V:
                    {
                        switch (_Downloader.DUT.ParameterSetID)
                        {
                            case 7:
                                _Downloader.DUT["SystemControl.Save"].Value = 0;
                                _Downloader.DUT["SystemControl.Save"].Value = 1;
                                break;
                            case 11:
                                _Downloader.DUT["SelfDescriptor.PowerIndex"].Value = _Downloader.Configuration.Device[(int)_Downloader.DUT["SelfDescriptor.PowerIndex"].Address].Value;
                                if (_Downloader.DUT["ReferenceModeSettings.TwoWayReference"].Value == 2) _Downloader.DUT["SystemControl.MagicInput"].Value = (ushort)Device.MagicInputs.PathParamDetect;
                                _Downloader.DUT["SystemControl.UserSettingsAction"].Value = (ushort)Device.UserSettingsActions.Backup;
                                break;
                        }
                        break;
                    }
            }

            // Resetting the processor is the final write, after all the settings and save requests
            // above.
            _Downloader.DUT["SystemControl.ResetProcessor"].Value = 1;
            return true;
        }

        private bool _Downloader_BeforeUpload()
        {
            // Loads the chosen file as a configuration. Returns false, after an error box, when
            // the file is not a valid configuration or its parameter set differs from the
            // connected device's. For example, a V11 file for a V7 device is rejected.
            _Downloader.Configuration = DeviceConfiguration.Open(_Downloader.Filename);
            if (_Downloader.Configuration == null)
            {
                MessageBox.Show($"Invalid configuration:\n\n{_Downloader.Filename}",
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            else
            {
                if (_Downloader.Configuration.Device.LTCDevice.ParameterSetID != _Device.ParameterSetID)
                {
                    MessageBox.Show($"Invalid configuration:\n\n{_Downloader.Filename}\n\nParameter set ID does not match. Device: V{_Device.ParameterSetID.ToString()}\nParamter file: V{_Downloader.Configuration.Device.LTCDevice.ParameterSetID.ToString()}",
                            "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                
                    // The device under test is built from the file's WhoAmI and parameter set,
                    // with every register filled from the file by address. Its firmware version
                    // comes from _Finder when one exists, otherwise from the connected device. Its
                    // slave ID is the current SlaveAddress. AttachEvent is called only after all
                    // the values are in place.
                    Restore restore = new Restore(_Downloader.Filename);
                    _Downloader.DUT = new Device(_Downloader.Configuration.Device.LTCDevice.WhoAmI, _Downloader.Configuration.Device.LTCDevice.ParameterSetID);
                    _Downloader.DUT.FirmwareVersion = _Finder?.Firmware ?? _Device.FirmwareVersion;
                    _Downloader.DUT.LTCDevice.SlaveID = SlaveAddress;
                    foreach (Register r in _Downloader.DUT.LTCDevice.Registers)
                    {
                        r.Value = restore.GetValue(r.Address);
                    }
                    _Downloader.AttachEvent();
                    /***
                     * The default values should only be change if there are no patch suport 
                     * for this configuration
                     */
                    if (_Downloader.Configuration.Device.PatchRegisters.Count() == 0)
                        _Downloader.DUT["SystemControl.LoadSoftwareDefault"].Value = 1;

                // Returns true once the device under test is fully prepared, including the
                // software-default request when the configuration has no patch registers.
                return true;
                
            }
        }

        private bool _Downloader_TaskStart()
        {
            // Resets the progress bar to zero and shows it before the upload starts, so an earlier
            // run's value is not shown.
            tspbUpload.Value = 0;
            tspbUpload.Visible = true;
            return true;
        }

        private bool _Downloader_TaskFinished()
        {
            // After the upload, the open configuration tables are re-read and redrawn, the
            // downloader is shut down and the progress bar is hidden.
            RefreshTables();
            _Downloader.ShutDown();
            tspbUpload.Visible = false;
            return true;
        }
        private void _Downloader_ProgressChange(object sender, ConfigDownloader.ProgressChangeEventArgs e)
        {
            // The downloader's percentage is written straight into the progress bar's value.
            tspbUpload.Value = e.Percent;
        }



        private void fileToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Closing a configuration removes the current device.
        /// </summary>
        private void tsCloseConfig_Click(object sender, EventArgs e)
        {
            RemoveDevice();
        }
        /// <summary>
        /// Writes 1 to ResetProcessor and then re-reads every register through the communication
        /// object. The callers only do this once a device is added and connected.
        /// </summary>
        private void ResetMethod()
        {
            _Device["SystemControl.ResetProcessor"].Value = 1;
            _Communication.RefreshAll();
        }
        private void UpdateInfo()
        {
            // The WhoAmI register value is parsed from its text form as a ushort and cast to the
            // enum; its description attribute text is what gets displayed. The status line
            // combines the last COM port from settings with firmware, hardware, parameter set and
            // serial values read from the device.
            WhoAmIs whoAmI = (WhoAmIs)ushort.Parse(_Device["SelfDescriptor.WhoAmI"].Value.ToString());
            tsDeviceInfo.Text =
               $"Port: {Settings.LastComport.ToString()} / " +
               $"Device: {EnumDescriptionTypeConverter.GetEnumDescription(whoAmI)} / " +
               $"FW: {_Device["SelfDescriptor.FirmwareVersion"].Value} / " +
               $"HW: {_Device["SelfDescriptor.HardwareVersion"].Value} / " +
               $"Param: V{_Device["SelfDescriptor.ParameterSetID"].Value.ToString()} / " +
               $"Serial: {_Device.SerialText}";
            // DateTime.MinValue means no save date is known. Otherwise whole days since the save
            // are shown, with any fraction dropped; for example, 10.7 days shows as "10 days ago".
            tsLastSave.Text = _Device.LastSaved == DateTime.MinValue ? "Unknown save date" :
                $"{_Device.LastSaved.ToString("yyyy-MM-dd")} ({((int)(DateTime.Now - _Device.LastSaved).TotalDays).ToString()} days ago)";
        }
        /// <summary>
        /// Like the other buttons below, this does nothing unless a device is added and a
        /// connection is open.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            if (!DeviceAdded || !Connected) return;
            ResetMethod();
        }

        /// <summary>
        /// Writing 1 to LoadSoftwareDefault asks the device to load its software defaults.
        /// </summary>
        private void btnLoadSWDefaults_Click(object sender, EventArgs e)
        {
            if (!DeviceAdded || !Connected) return;
            _Device["SystemControl.LoadSoftwareDefault"].Value = 1;
        }

        /// <summary>
        /// Saves the device settings and then writes the configuration to BackupDirectory joined
        /// with the backup file name. The two are joined as plain strings, so BackupDirectory must
        /// end with a path separator for the file to land inside that folder.
        /// </summary>
        private void btnSaveFactory_Click(object sender, EventArgs e)
        {
            if (!DeviceAdded || !Connected) return;
            _Device.SaveSettings();
            _Configuration.Save(BackupDirectory + _Device.Backup2Filename);
        }

        /// <summary>
        /// Writing 0 to the Load register is the factory load. The user-settings load below writes
        /// 1 to the same register.
        /// </summary>
        private void btnLoadFactory_Click(object sender, EventArgs e)
        {
            if (!DeviceAdded || !Connected) return;
            _Device["SystemControl.Load"].Value = 0;
        }

        /// <summary>
        /// Writing 1 to the Save register stores the user settings.
        /// </summary>
        private void btnSaveUserSettings_Click(object sender, EventArgs e)
        {
            if (!DeviceAdded || !Connected) return;
            _Device["SystemControl.Save"].Value = 1;
        }

        private void btnLoadUserSettings_Click(object sender, EventArgs e)
        {
            if (!DeviceAdded || !Connected) return;
            _Device["SystemControl.Load"].Value = 1;
        }

    }
}
