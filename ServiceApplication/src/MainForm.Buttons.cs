/*
 * Handlers on the main form that turn menu, tool-strip, keypad and trackbar actions into writes to
 * named registers of the current device, such as SystemControl, TestSettings, MotorControl and
 * Keyboard entries. Many of the device handlers return early unless both DeviceAdded and Connected
 * are true. Chart, metadata and file handlers work with _Device, _Configuration and Settings. Open
 * chart windows are kept in the _ChartForms list, and cf_FormClosing keeps that list in step. Each
 * single-window tool is held in a field that its closed or closing handler sets back to null, so
 * the next click creates a fresh one. When the form is shown, MainForm_Shown runs HandleArgs
 * before CheckLicense.
 */
using RemoteHandler;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using QLicense;
using ServiceApplication.Properties;
using Environment = System.Environment;
using System.Xml;

namespace ServiceApplication
{
    public partial class MainForm : Form
    {
        #region BUTTONS
        #region RESET
        //MENU
        private void tsResetPos_Click(object sender, EventArgs e)
        {
            if (!DeviceAdded || !Connected) return;
            // The register to write depends on the device family. LTC variants have one
            // system-wide reset, while LMC variants reset the motor chosen by LMCMotor. Any other
            // WhoAmI value matches no case, so nothing is written.
            switch (_Device.WhoAmI)
            {
                case Device.WhoAmIs.LTC:
                case Device.WhoAmIs.LTCD:
                case Device.WhoAmIs.LTC230V:
                    // Writing 1 acts as a trigger for the device-side action named by the
                    // register, not as a stored setting.
                    _Device["SystemControl.ResetPosition"].Value = (ushort)1;
                    break;
                case Device.WhoAmIs.LMC:
                case Device.WhoAmIs.LMCD:
                    // The register name is built from the selected motor number. For example, an
                    // LMCMotor of 2 gives "MotorControl.M2.ResetPosition".
                    _Device["MotorControl.M" + LMCMotor + ".ResetPosition"].Value = (ushort)1;
                    break;
            }
        }

        private void ResetVirtualEE_Click(object sender, EventArgs e)
        {
            if (!DeviceAdded || !Connected) return;
            _Device["SystemControl.ResetVirtualEE"].Value = (ushort) 1;
        }

        private void ResetErrors_Click(object sender, EventArgs e)
        {
            if (!DeviceAdded || !Connected) return;
            _Device["SystemControl.ResetErrorNotebook"].Value = (ushort) 1;
        }

        private void tsBackupUserSetting_Click(object sender, EventArgs e)
        {
            // Backup and Restore share one UserSettingsAction register and differ only in the enum
            // value written.
            _Device["SystemControl.UserSettingsAction"].Value = (ushort) Device.UserSettingsActions.Backup;
        }

        private void tsRestoreUserSetting_Click(object sender, EventArgs e)
        {
            _Device["SystemControl.UserSettingsAction"].Value = (ushort) Device.UserSettingsActions.Restore;
        }

        private void PathDetectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // PathParamDetect is requested through the general MagicInput register, not through a
            // register of its own.
            _Device["SystemControl.MagicInput"].Value = (ushort)Device.MagicInputs.PathParamDetect;
        }

        private void tsRestoreSelfdescriptor_Click(object sender, EventArgs e)
        {
            if (!DeviceAdded || !Connected) return;
            _Device["SystemControl.RestoreSelfdescriptor"].Value = (ushort) 1;
        }
        #endregion
        #region TOOL_STRIP
        //TOOL_STRIP

        private void chkTogglePS_Click(object sender, EventArgs e)
        {
            // The button colour mirrors the checked state: orange while enabled and ButtonFace
            // while disabled. The same state is written as 1 or 0.
            chkTogglePS.BackColor = chkTogglePS.Checked ? Color.Orange : SystemColors.ButtonFace;
            _Device["SystemControl.EnablePS"].Value = chkTogglePS.Checked ? (ushort) 1 : (ushort) 0;
        }

        private void tsWriteEnable_Click(object sender, EventArgs e)
        {
            // The sender is cast to ToolStripButton, so this handler only fits tool-strip buttons
            // whose Checked state toggles on click.
            var chk = sender as ToolStripButton;
            chk.BackColor = chk.Checked ? Color.Orange : SystemColors.ButtonFace;
            _Device["SystemControl.WriteEnabled"].Value = chk.Checked ? (ushort)1 : (ushort)0;
        }

        private ChartForm CreateChartForm()
        {
            // Each chart starts with the point count from Settings.CharPoints. Loaders can
            // override it afterwards.
            var cf = new ChartForm();
            cf.PointCount = Settings.CharPoints;
            // A chart can only offer read-only registers, and any register from the ErrorNotebook
            // table is left out.
            cf.RegisterNames = _Device.Registers
                .Where(r => r.Readonly && r.Table != "ErrorNotebook")
                .Select(r => r.FullName)
                .ToList();
            // The chart is subscribed to RegisterChanged here. cf_FormClosing removes that
            // subscription, so each chart needs both the closing hook and the subscription to be
            // balanced.
            cf.FormClosing += cf_FormClosing;
            _Device.RegisterChanged += cf.DeviceRegisterChanged;
            return cf;
        }

        private void tsChart_Click(object sender, EventArgs e)
        {
            if (_Device == null) return;
            ChartForm cf = CreateChartForm();
            // Tag records how many charts were open when this one was created. For example, with
            // charts tagged 0, 1 and 2 open, closing one and then opening another gives a tag of 2
            // again.
            cf.Tag = _ChartForms.Count();
            cf.Show();
            _ChartForms.Add(cf);
        }

        private void saveChartPositionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The saved layout is fully replaced by the charts open now. If no charts are open, an
            // empty list is saved.
            Settings.ChartForms = new List<ChartFormPositionItem>();
            foreach (var form in _ChartForms)
            {
                var item = new ChartFormPositionItem();
                item.X = form.Location.X;
                item.Y = form.Location.Y;
                item.Width = form.Size.Width;
                item.Height = form.Size.Height;
                // Each entry stores position, size, selected parameter index and point count.
                // These are the fields that tsOpenAllChart and loadFromFileToolStripMenuItem_Click
                // restore.
                item.SelectedIndex = form.SelectedParameterIndex;
                item.PointCount = form.PointCount;
                Settings.ChartForms.Add(item);
            }
            Settings.Save();
        }

        private void saveToFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_Device == null) return;
            var sfd = new SaveFileDialog();
            sfd.InitialDirectory = UserConfigDirectory;
            sfd.Title = "Save chart";
            sfd.DefaultExt = "xml";
            sfd.Filter = "Chart layout (.xml)|*.xml";
            sfd.RestoreDirectory = true;
            if (sfd.ShowDialog() != DialogResult.OK) return;

            var list = new List<ChartFormPositionItem>();
            foreach (var form in _ChartForms)
            {
                var item = new ChartFormPositionItem();
                item.X = form.Location.X;
                item.Y = form.Location.Y;
                item.Width = form.Size.Width;
                item.Height = form.Size.Height;
                item.SelectedIndex = form.SelectedParameterIndex;
                item.PointCount = form.PointCount;
                list.Add(item);
            }
            // The layout is written as an XML-serialized List<ChartFormPositionItem>. This is the
            // same type that loadFromFileToolStripMenuItem_Click deserializes.
            System.Xml.Serialization.XmlSerializer writer =
                new System.Xml.Serialization.XmlSerializer(typeof(List<ChartFormPositionItem>));

            // The StreamWriter creates or overwrites the chosen file.
            var file = new StreamWriter(sfd.FileName);
            writer.Serialize(file, list);
            file.Close();
        }

        private void loadFromFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_Device == null) return;
            var ofd = new OpenFileDialog();
            ofd.Title = "Open chart";
            ofd.RestoreDirectory = true;
            ofd.DefaultExt = "xml";
            ofd.Filter = "Chart layout (.xml)|*.xml";
            if (ofd.ShowDialog() != DialogResult.OK) return;
            // Existing charts are closed before the file is read. A file that fails to deserialize
            // therefore leaves no charts open, because the catch block returns without creating
            // any.
            CloseAllCharts();
            var chartForms = new List<ChartFormPositionItem>();
            try
            {
                System.Xml.Serialization.XmlSerializer reader = new System.Xml.Serialization.XmlSerializer(typeof(List<ChartFormPositionItem>));
                System.IO.StreamReader file = new System.IO.StreamReader(ofd.FileName);
                chartForms = (List<ChartFormPositionItem>)reader.Deserialize(file);
                file.Close();
            }
            catch (Exception)
            {
                return;
            }
            // Each saved entry produces a new chart. Show runs before Location and Size are
            // applied, so the saved geometry is set on a window that is already visible.
            chartForms.ForEach((f) =>
            {
                ChartForm cf = CreateChartForm();
                cf.Tag = _ChartForms.Count();
                cf.Show();
                _ChartForms.Add(cf);
                cf.Location = new Point(f.X, f.Y);
                cf.Size = new Size(f.Width, f.Height);
                cf.SelectedParameterIndex = f.SelectedIndex;
                // Setting PointCount here overrides the Settings.CharPoints default that
                // CreateChartForm applied.
                cf.PointCount = f.PointCount;
            });

        }

        private void tsOpenAllChart_Click(object sender, EventArgs e)
        {
            if (_Device == null) return;
            // This rebuilds the charts from the layout kept in Settings.ChartForms, which
            // saveChartPositionsToolStripMenuItem_Click fills.
            CloseAllCharts();
            Settings.ChartForms.ForEach((f) =>
            {
                ChartForm cf = CreateChartForm();
                cf.Tag = _ChartForms.Count();
                cf.Show();
                _ChartForms.Add(cf);
                cf.Location = new Point(f.X, f.Y);
                cf.Size = new Size(f.Width, f.Height);
                cf.SelectedParameterIndex = f.SelectedIndex;
                cf.PointCount = f.PointCount;
            });
        }


        //MENU
        private void tsClearChartPositions_Click(object sender, EventArgs e)
        {
            // This clears only the stored layout and saves it. Charts that are open stay open.
            Settings.ChartForms = new List<ChartFormPositionItem>();
            Settings.Save();
        }

        private void cf_FormClosing(object sender, FormClosingEventArgs e)
        {
            var cf = sender as ChartForm;
            // Removing the chart from the list and unhooking it from RegisterChanged keeps the
            // device from raising events into a closed chart.
            _ChartForms.Remove(cf);
            _Device.RegisterChanged -= cf.DeviceRegisterChanged;
        }

        private void CloseAllCharts()
        {
            // The loop runs over a copy because each Close raises cf_FormClosing, which removes
            // that form from _ChartForms. Enumerating the live list while it shrinks would throw.
            _ChartForms.ToList().ForEach((cf) => { cf.Close(); });
            // Clear also drops any entries still left after the closes.
            _ChartForms.Clear();
        }

        
        #endregion
        #region KEYPAD
        //KEYPAD

        private void btnKeypad_MouseDown(object sender, MouseEventArgs e)
        {
            if (!DeviceAdded || !Connected) return;
            // This handler requires the button's Tag to already hold a Device.Buttons value, or a
            // boxed value castable to it.
            var bt = (Device.Buttons)(sender as Button).Tag;
            _Device.KeyPress(bt);
        }

        private void btnKeypadNum_MouseDown(object sender, MouseEventArgs e)
        {
            if (!DeviceAdded || !Connected) return;
            // Numeric keypad buttons keep their key code as text in Tag. The text is parsed as an
            // int before the cast, so a non-numeric Tag throws FormatException.
            var bt = (Device.Buttons)int.Parse((sender as Button).Tag.ToString());
            _Device.KeyPress(bt);
        }

        private void btnKeypad_MouseUp(object sender, MouseEventArgs e)
        {
            if (!DeviceAdded || !Connected) return;
            // With Automove checked, releasing the mouse leaves the key press active. Otherwise
            // Keyboard.PressEvent is reset to 0.
            if (chkAutomove.Checked) return;
            _Device["Keyboard.PressEvent"].Value = (ushort)0;
        }

        #endregion
        #region DIRECT_CONTROL
        //DIRECT CONTROL

        private void tsDirectControl_MouseDown(object sender, MouseEventArgs e)
        {
            if (!DeviceAdded || !Connected) return;
            // The Tag text gives the PWM control code sent while the button is held. MouseUp
            // writes 0 to stop.
            var number = ushort.Parse((sender as ToolStripItem).Tag.ToString());
            _Device["SystemControl.DirectPWMControl"].Value = number;
        }

        private void tsDirectControlLeft_MouseUp(object sender, MouseEventArgs e)
        {
            if (!DeviceAdded || !Connected) return;
            _Device["SystemControl.DirectPWMControl"].Value = (ushort)0;
        }

        private void tsDirectCurrentControlUp_MouseDown(object sender, MouseEventArgs e)
        {
            if (!DeviceAdded || !Connected) return;
            // This works the same way as direct PWM control but uses the DirectCurrentControl
            // register. The value is parsed from Tag with ushort.Parse, so it must be 0 to 65535.
            var number = ushort.Parse((sender as ToolStripItem).Tag.ToString());
            _Device["SystemControl.DirectCurrentControl"].Value = number;
        }

        private void tsDirectCurrentControlUp_MouseUp(object sender, MouseEventArgs e)
        {
            if (!DeviceAdded || !Connected) return;
            _Device["SystemControl.DirectCurrentControl"].Value = (ushort)0;
        }


        //SPEED DIRECT CONTROL

        private void TsDirectSpeedUp_MouseDown(object sender, MouseEventArgs e)
        {
            if (!DeviceAdded || !Connected) return;
            // All four motors get a direction before SpeedTestMode is entered. The mode switch is
            // written last, so it starts with the direction already set.
            _Device["TestSettings.Motor1.Direction"].Value = (ushort) Device.Directions.Negative;
            _Device["TestSettings.Motor2.Direction"].Value = (ushort) Device.Directions.Negative;
            _Device["TestSettings.Motor3.Direction"].Value = (ushort) Device.Directions.Negative;
            _Device["TestSettings.Motor4.Direction"].Value = (ushort) Device.Directions.Negative;
            _Device["SystemControl.SystemMode"].Value = (ushort) Device.SystemModes.SpeedTestMode;
        }

        private void TsDirectSpeedDown_MouseDown(object sender, MouseEventArgs e)
        {
            if (!DeviceAdded || !Connected) return;
            // This mirrors TsDirectSpeedUp_MouseDown but sets the Positive direction on motors 1
            // to 4.
            _Device["TestSettings.Motor1.Direction"].Value = (ushort) Device.Directions.Positive;
            _Device["TestSettings.Motor2.Direction"].Value = (ushort) Device.Directions.Positive;
            _Device["TestSettings.Motor3.Direction"].Value = (ushort) Device.Directions.Positive;
            _Device["TestSettings.Motor4.Direction"].Value = (ushort) Device.Directions.Positive;
            _Device["SystemControl.SystemMode"].Value = (ushort) Device.SystemModes.SpeedTestMode;
        }

        private void TsDirectSpeed_MouseUp(object sender, MouseEventArgs e)
        {
            if (!DeviceAdded || !Connected) return;
            // Releasing either speed button returns the system to Idle.
            _Device["SystemControl.SystemMode"].Value = (ushort) Device.SystemModes.Idle;
        }


        #endregion
        #region CONFIGURATION
        //CONFIGURATION
        private void openConfigurationDirectoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The path is built by plain string concatenation. LTCPath is therefore expected to
            // begin with its own separator.
            FileAssociation.Open(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + LTCPath);
        }

        private void configurationComparatorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var frm = new ConfigurationComparator();
            frm.ConfigDirectory = UserConfigDirectory;
            frm.Show(this);
        }

        #endregion
        #region MASSLIST

        private void OpenMassParamList()
        {
            // Polling is made sure to run before the list opens. The list is added to
            // _MassParamLists, and List_FormClosed removes it again on close.
            CheckDeviceAndPoll();
            var massParamList = new MassParamList();
            massParamList.BackupDir = BackupDirectory;
            massParamList.TargetDevice = _Device;
            massParamList.FormClosed += List_FormClosed;
            massParamList.Show();
            _MassParamLists.Add(massParamList);
        }

        private void List_FormClosed(object sender, FormClosedEventArgs e)
        {
            _MassParamLists.Remove(sender as MassParamList);
        }

        private void massParamListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenMassParamList();
        }

        #endregion

        private void Wf_FormClosed(object sender, FormClosedEventArgs e)
        {
            tsWizard.Enabled = true;
        }

        private void tsSearch_Click(object sender, EventArgs e)
        {
            CreateSearchForm();
        }

        private void CheckDeviceAndPoll()
        {
            // Nothing happens unless the device is both connected and added. Polling is only
            // started when communication is not enabled yet.
            if (!Connected || !DeviceAdded)
            {
                
            }
            else if (!_Communication.Enabled)
            {
                Cursor = Cursors.WaitCursor;
                // All registers are refreshed and polling is switched on. The thread then waits
                // about three seconds with a wait cursor, giving the first poll cycle time to fill
                // values before the caller goes on.
                _Communication.RefreshAll();
                Poll = true;
                _Communication.Enabled = true;

                var time = DateTime.Now;
                var timeout = DateTime.Now.AddSeconds(3);

                // The wait polls the clock every 100 ms until three seconds have passed. This
                // blocks the calling thread for that whole time.
                while (time < timeout)
                {
                    Thread.Sleep(100);
                    time = DateTime.Now;
                }
                Cursor = Cursors.Default;
            }
        }

        private void LTCLTTest()
        {
            // Only one long-term test window exists at a time. A second click focuses the window
            // that is already open.
            if (_LTForm != null)
            {
                _LTForm.Focus();
                return;
            }
            _LTForm = new LongTermTest();
            _LTForm.StartPosition = FormStartPosition.CenterParent;
            _LTForm.DUT = _Device;
            _LTForm.Show(this);
            // The closed handler disposes the form and sets _LTForm back to null, so the next
            // click creates a new window.
            _LTForm.FormClosed += _LTForm_FormClosed;
        }

        private void tsLongTermTest_Click(object sender, EventArgs e)
        {
            // Long-term testing needs the LifeTimeTest license entry. Without it, the license
            // message and activation form are shown and the test is not started.
            if (!LTCLicenseChecker.CheckLicense(QLicense.LicenseInfoAttribute.LTCLicenseEntries.LifeTimeTest))
            {
                MessageBox.Show(LTCLicenseChecker.LastMessage, "License error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                LTCLicenseChecker.RunActivationForm(Path.Combine(LicenseDirectory, Settings.LicenseFile), false);
                return;
            }
            CheckDeviceAndPoll();
            // Hub devices get their own test. LTC variants use LTCLTTest, and every other device
            // type does nothing.
            switch (_Device.WhoAmI)
            {
                case Device.WhoAmIs.Hub:
                    HUBLTTest();
                    break;
                case Device.WhoAmIs.LTC:
                case Device.WhoAmIs.LTCD:
                case Device.WhoAmIs.LTC230V:
                    LTCLTTest();
                    break;
                default:
                    return;
            }
        }

        private void _LTForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            _LTForm.Dispose();
            _LTForm = null;
        }

        private void tsMetadata_Click(object sender, EventArgs e)
        {
            var frm = new DeviceMetadataForm();
            // The metadata is copied into the dialog field by field and only copied back on OK.
            // Cancelling leaves _Configuration.Metadata unchanged.
            frm.ArticleNumber = _Configuration.Metadata.ArticleNumber;
            frm.Customer = _Configuration.Metadata.Customer;
            frm.TableType = _Configuration.Metadata.TableType;
            frm.Remark = _Configuration.Metadata.Remark;
            frm.VendorProductID = _Configuration.Metadata.VendorProductID;
            frm.VendorParam1 = _Configuration.Metadata.VendorParam1;
            frm.VendorParam2 = _Configuration.Metadata.VendorParam2;

            if (frm.ShowDialog() == DialogResult.OK)
            {
                _Configuration.Metadata.ArticleNumber = frm.ArticleNumber;
                _Configuration.Metadata.Customer = frm.Customer;
                _Configuration.Metadata.TableType = frm.TableType;
                _Configuration.Metadata.Remark = frm.Remark;
                _Configuration.Metadata.VendorProductID = frm.VendorProductID;
                _Configuration.Metadata.VendorParam1 = frm.VendorParam1;
                _Configuration.Metadata.VendorParam2 = frm.VendorParam2;
            }
        }

        private void tsPollSetup_Click(object sender, EventArgs e)
        {
        }

        private void pollSetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_Device == null) return;
            var frm = new TablePollSettingForm();
            // The dialog edits the device's RegisterRange directly. No result is checked after
            // ShowDialog.
            frm.Ranges = _Device.RegisterRange;
            frm.ShowDialog();
        }

        private void txtSlaveAddress_Leave(object sender, EventArgs e)
        {
            // When the text box loses focus, its text is rewritten from SlaveAddress, so the box
            // always shows the value actually in use.
            txtSlaveAddress.Text = SlaveAddress.ToString();
            if (_Device != null)
            {
                // After the slave ID changes, pending traffic is cleared if a communication
                // handler exists. The tables are then reloaded against the new address.
                _Device.LTCDevice.SlaveID = SlaveAddress;
                _Communication?.Channel.ClearAllQueue();
                RefreshTables();
            }
        }

        private void tsResetDeviceAddress_Click(object sender, EventArgs e)
        {
            if (_Device == null) return;
            // The reset goes through a separate CommunicationHandler on the last used COM port,
            // which leaves the main _Communication untouched.
            var config = new ConnectionConfig();
            config.Port = Settings.LastComport;
            var comm = new CommunicationHandler(config);
            // The device is addressed as slave 0 while ModbusAddress is set to 1. The settings are
            // then saved and the processor is reset.
            _Device.LTCDevice.SlaveID = 0;
            comm.AddDevice(_Device.LTCDevice);
            _Device["GenericSettings.ModbusAddress"].Value = (ushort)1;
            _Device.SaveSettings();
            _Device["SystemControl.ResetProcessor"].Value = (ushort)1;

            // The pause comes before Close, so the temporary handler is not torn down right after
            // the reset write is issued.
            Thread.Sleep(500);
            comm.Close();
            comm.RemoveDevice();
            // The slave ID is set back to 1 to match the ModbusAddress just written.
            _Device.LTCDevice.SlaveID = 1;
        }
        #endregion

        #region TRACKBARS

        private void SetTestPWM(int value)
        {
            if (_Device == null) return;
            // One value drives motors 1 to 4 alike. The cast to ushort wraps values outside 0 to
            // 65535, so -1 would become 65535.
            _Device["TestSettings.Motor1.PWM"].Value = (ushort) value;
            _Device["TestSettings.Motor2.PWM"].Value = (ushort) value;
            _Device["TestSettings.Motor3.PWM"].Value = (ushort) value;
            _Device["TestSettings.Motor4.PWM"].Value = (ushort) value;
        }

        private void SetTestCurrent(int value)
        {
            if (_Device == null) return;
            _Device["TestSettings.Motor1.Current"].Value = (ushort) value;
            _Device["TestSettings.Motor2.Current"].Value = (ushort) value;
            _Device["TestSettings.Motor3.Current"].Value = (ushort) value;
            _Device["TestSettings.Motor4.Current"].Value = (ushort) value;
        }

        private void SetTestSpeed(int value)
        {
            if (_Device == null) return;
            // Speed has a single shared reference register instead of one register per motor.
            _Device["TestSettings.SpeedReference"].Value = (ushort) value;
        }

        private void tbPWM_Scroll(object sender, EventArgs e)
        {
            // Both the trackbars and the numeric up-downs feed the same setters, so either control
            // writes the same registers.
            SetTestPWM(tbPWM.Value);
        }

        private void tbCurrent_Scroll(object sender, EventArgs e)
        {
            SetTestCurrent(tbCurrent.Value);
        }

        private void TbSpeed_Scroll(object sender, EventArgs e)
        {
            SetTestSpeed(tbSpeed.Value);
        }

        private void nudLTCCurrent_ValueChanged(object sender, EventArgs e)
        {
            // The decimal value is truncated to int before it is written.
            SetTestCurrent((int) nudLTCCurrent.Value);
        }

        private void nudLTCPWM_ValueChanged(object sender, EventArgs e)
        {
            SetTestPWM((int) nudLTCPWM.Value);
        }

        private void NudLTCSpeed_ValueChanged(object sender, EventArgs e)
        {
            SetTestSpeed((int) nudLTCSpeed.Value);
        }

        #endregion

        private void dataDumpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only one data-dump window is allowed. A second click focuses it, and the closed
            // handler clears the field.
            if (_DataDumpForm != null)
            {
                _DataDumpForm.Focus();
                return;
            }
            _DataDumpForm = new DataDumpForm();
            _DataDumpForm.FormClosed += _DataDumpForm_FormClosed;
            _DataDumpForm.Device = _Device;
            _DataDumpForm.Show();
        }

        private void _DataDumpForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            _DataDumpForm = null;
        }

        private void motorCalibrationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_CalibrationForm != null)
            {
                _CalibrationForm.Focus();
                return;
            }
            // Unlike the other tools, the calibration field is cleared in FormClosing, before the
            // window has fully closed.
            _CalibrationForm = new MotorCalibration();
            _CalibrationForm.FormClosing += _CalibrationForm_FormClosing;
            _CalibrationForm.Device = _Device;
            _CalibrationForm.Show();
        }

        private void _CalibrationForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            _CalibrationForm = null;
        }

        private void tsApplySpecification_Click(object sender, EventArgs e)
        {
            // LTC variants apply the specification in one call. LMC variants apply it separately
            // to motors 1 to 4, and other device types are ignored.
            switch (_Device.WhoAmI)
            {
                case Device.WhoAmIs.LTC:
                case Device.WhoAmIs.LTCD:
                case Device.WhoAmIs.LTC230V:
                    _Device.ApplySpecification();
                    break;
                case Device.WhoAmIs.LMC:
                case Device.WhoAmIs.LMCD:
                    _Device.LMCApplySpecification(1);
                    _Device.LMCApplySpecification(2);
                    _Device.LMCApplySpecification(3);
                    _Device.LMCApplySpecification(4);
                    break;
            }
        }

        private void tsMassList_Click(object sender, EventArgs e)
        {
            OpenMassParamList();
        }

        private void tsHubSaveConfig_Click(object sender, EventArgs e)
        {
            // This saves the current settings through the device object, not through a
            // SystemControl register.
            _Device.SaveSettings();
        }

        private void tsHubSaveStorage_Click(object sender, EventArgs e)
        {
            // The NVM commands use three registers, Save, Load and Clear, and the NVMActions value
            // selects which operation each write performs.
            _Device["SystemControl.Save"].Value = (ushort)Device.NVMActions.Save;
        }

        private void tsHubLoadConfig_Click(object sender, EventArgs e)
        {
            _Device["SystemControl.Load"].Value = (ushort)Device.NVMActions.Load;
        }

        private void tsHubLoadStorage_Click(object sender, EventArgs e)
        {
            _Device["SystemControl.Load"].Value = (ushort)Device.NVMActions.LoadStorageSettings;
        }

        private void tsHubCleanStorage_Click(object sender, EventArgs e)
        {
            _Device["SystemControl.Clear"].Value = (ushort)Device.NVMActions.ClearStorageSettings;
        }

        private void tsHubCleanAllStorage_Click(object sender, EventArgs e)
        {
            _Device["SystemControl.Clear"].Value = (ushort)Device.NVMActions.Clear;

        }

        private void tsHubClearConfig_Click(object sender, EventArgs e)
        {
            // LoadDefaults is written to the Clear register and then saved with SaveSettings, so
            // the defaults are also stored.
            _Device["SystemControl.Clear"].Value = (ushort)Device.NVMActions.LoadDefaults;
            _Device.SaveSettings();
        }

        private void convertConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var ofd = new OpenFileDialog();
            ofd.Title = "Open settings";
            ofd.RestoreDirectory = true;
            ofd.DefaultExt = "ltc";
            ofd.Filter = LTCLMCExtensionFilter;
            ofd.FilterIndex = 0;
            if (ofd.ShowDialog() != DialogResult.OK) return;

            var fi = new FileInfo(ofd.FileName);

            var sfd = new SaveFileDialog();
            sfd.InitialDirectory = fi.DirectoryName;
            sfd.Title = "Save settings";
            sfd.DefaultExt = "ltc";
            // The save dialog suggests the source folder and adds a prefix to the name. For
            // example, "a.ltc" is offered as "converted_a.ltc".
            sfd.FileName = "converted_" + fi.Name;
            sfd.Filter = LTCLMCExtensionFilter;
            sfd.RestoreDirectory = true;
            if (sfd.ShowDialog() != DialogResult.OK) return;

            // ConvertConfiguration reports success as a bool, and that result chooses which
            // message box is shown.
            if (DeviceConfiguration.ConvertConfiguration(ofd.FileName, sfd.FileName))
            {
                MessageBox.Show("Convert ready!", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("Error while converting!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void motorTestToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_Device == null) return;
            if (_MotorHandlerForm == null)
            {
                _MotorHandlerForm = new MotorHandlerForm();
                _MotorHandlerForm.Device = _Device;
                // The motor handler opens as an MDI child of this form. The lambda sets the field
                // back to null on close, so the next click creates a new one.
                _MotorHandlerForm.MdiParent = this;
                _MotorHandlerForm.FormClosed += (s, a) => _MotorHandlerForm = null;
                _MotorHandlerForm.Show();
            }
            else
            {
                _MotorHandlerForm.Focus();
            }
        }

        private void assiciateToLTCFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both .ltc and .lmc are registered under the same LTCServiceApp identifier and point
            // to the running executable.
            FileAssociation.Associate(".ltc", "LTCServiceApp", "LTC Controller Configuration file", Application.ExecutablePath, Application.ExecutablePath);
            FileAssociation.Associate(".lmc", "LTCServiceApp", "LMC Controller Configuration file", Application.ExecutablePath, Application.ExecutablePath);
            MessageBox.Show("LTCServiceApp associated for .ltc and .lmc files.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void deassocciateLTCFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both extensions are removed under the same identifier that was used to associate
            // them. No confirmation is shown.
            FileAssociation.RemoveAssociation(".ltc", "LTCServiceApp");
            FileAssociation.RemoveAssociation(".lmc", "LTCServiceApp");
        }

        private bool HandleArgs()
        {
            // Index 0 holds the executable path, so two elements mean exactly one user argument.
            var args = Environment.GetCommandLineArgs();

            // A single argument naming an existing file is opened as a configuration, and the
            // method returns true without scanning for options.
            if (args.Length == 2 && File.Exists(args[1]))
            {
                OpenedConfiguration = args[1];
                OpenConfiguration(args[1], false);
                return true;
            }

            // The loop stops one short of the end, so every flag it checks has a following value.
            // For example, "-license key.lic" stores "key.lic" as Settings.LicenseFile and saves
            // it at once.
            for (int i = 0; i < args.Length - 1; i++)
            {
                switch (args[i])
                {
                    case "-license":
                        Settings.LicenseFile = args[i + 1];
                        Settings.Save();
                        break;
                }
            }
            return false;
        }

        private bool CheckLicense()
        {
            // The license is loaded before anything else, because the logo images and the
            // BaseModule check below both read CurrentLicense.
            LTCLicenseChecker.LoadLicense(LicenseFile);
            if (LTCLicenseChecker.CurrentLicense.HasImage)
            {
                appLogo.Image = LTCLicenseChecker.CurrentLicense.LogoImage;
                // BackgroundImage is assigned twice, so the GetLogoImage(600) result is the value
                // that remains.
                BackgroundImage = LTCLicenseChecker.CurrentLicense.LogoImage;
                BackgroundImage = LTCLicenseChecker.CurrentLicense.GetLogoImage(600);
            }
            // BaseModule is the entry checked at startup. Without it, activation is offered with
            // the combined license path and the method returns false.
            var logged = LTCLicenseChecker.CheckLicense(QLicense.LicenseInfoAttribute.LTCLicenseEntries.BaseModule);
            if (!logged)
            {
                MessageBox.Show(LTCLicenseChecker.LastMessage, "License error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                LTCLicenseChecker.RunActivationForm(Path.Combine(LicenseDirectory, Settings.LicenseFile), true);
                return false;
            }
            return true;
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
            // Arguments are handled before the license check, so a -license argument is saved to
            // Settings before CheckLicense runs.
            if (HandleArgs())
            {
            }
            if (!CheckLicense())
            {
            }
        }

        private void watcherToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only one watcher window exists at a time. A second click focuses it, and closing it
            // clears the field.
            if (_CheckListForm != null)
            {
                _CheckListForm.Focus();
                return;
            }
            _CheckListForm = new CheckListForm();
            _CheckListForm.FormClosed += _CheckListForm_FormClosed;
            _CheckListForm.TargetDevice = _Device;
            _CheckListForm.Show();
        }

        private void _CheckListForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            _CheckListForm = null;
        }

        private void btnHubMove_MouseDown(object sender, MouseEventArgs e)
        {
            // The hub move button's Tag is parsed as the key code and written directly to
            // SystemControl.KeyData.
            var bt = (Device.Buttons)int.Parse((sender as Button).Tag.ToString());
            _Device["SystemControl.KeyData"].Value = (ushort) bt;
        }
    }
}
