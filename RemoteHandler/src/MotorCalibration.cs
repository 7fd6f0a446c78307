/*
 * A form that steps a motor's current calibration register until that motor's measured current
 * lands within a tolerance of a reference. Start powers the device, drives the selected motor
 * alone at the chosen PWM in PWM test mode, loads the stored calibration and starts the timer.
 * Each tick compares the feedback register with the reference, moves the calibration by 1 or 4 and
 * writes it back. Within tolerance the tick returns the device to Idle and saves settings through
 * the same path as Stop. Device must be assigned before Start; the RegisterChanged subscription
 * only refreshes the current label.
 */
using static RemoteHandler.LTCDevice;
using static RemoteHandler.LTCDevice.Register;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RemoteHandler
{
	//Class that runs a PWM until a current value is found
	public class MotorCalibration : Form
	{
		//Private or internal
		private Device _Device;
		private NumericUpDownField nudReference;
		private GroupBox groupBox1;
		private RadioButton rbM4;
		private RadioButton rbM3;
		private RadioButton rbM2;
		private RadioButton rbM1;
		private Button btnStop;
		private Button btnStart;
		private Label lblCurrent;
		private Label lblCalibrationNumber;
		private NumericUpDownField nudTolerance;
		private Timer timerCalibration;
		private NumericUpDownField nudPWM;
		/// <summary>
		/// Calibration value the timer steps from and writes back; btnStart_Click overwrites it
		/// from the device before the timer first runs.
		/// </summary>
		private int _LastNumber = 130;
		private IContainer components = null;

		public Device Device
		{
			get { return _Device; }
			set
			{
				// The handler is moved from the old device to the new one so only one device
				// updates this form. A null value throws on subscribe.
				if(_Device != null)
				{
					_Device.RegisterChanged -= _Device_RegisterChanged;
				}
				_Device = value;
				_Device.RegisterChanged += _Device_RegisterChanged;

			}
		}

		/// <summary>
		/// Register read each tick for the selected motor; rbM1 starts checked, so a key is
		/// normally chosen.
		/// </summary>
		private string CurrentFeedbackKey
		{
			get
			{
				if(rbM1.Checked)
					return "MotorDescriptor.Motor1.CurrentFeedback";
				else if(rbM2.Checked)
					return "MotorDescriptor.Motor2.CurrentFeedback";
				else if(rbM3.Checked)
					return "MotorDescriptor.Motor3.CurrentFeedback";
				else if(rbM4.Checked)
					return "MotorDescriptor.Motor4.CurrentFeedback";
				else
					return "";
			}
		}

		/// <summary>
		/// Kept in the same motor order as CurrentFeedbackKey so each tick reads and writes the
		/// same motor; changing the radio mid-run switches both keys at the next tick.
		/// </summary>
		private string CurrentCalibrationKey
		{
			get
			{
				if(rbM1.Checked)
					return "SelfDescriptor.M1CurrentCalibration";
				else if(rbM2.Checked)
					return "SelfDescriptor.M2CurrentCalibration";
				else if(rbM3.Checked)
					return "SelfDescriptor.M3CurrentCalibration";
				else if(rbM4.Checked)
					return "SelfDescriptor.M4CurrentCalibration";
				else
					return "";
			}
		}

		public MotorCalibration()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Only the four feedback registers are handled; every other register change is ignored.
		/// </summary>
		private void _Device_RegisterChanged(object sender, RegisterChangedEventArgs e)
		{
			switch(e.Name)
			{
				case "MotorDescriptor.Motor1.CurrentFeedback":
				case "MotorDescriptor.Motor2.CurrentFeedback":
				case "MotorDescriptor.Motor3.CurrentFeedback":
				case "MotorDescriptor.Motor4.CurrentFeedback":
					// RegisterChanged can arrive off the UI thread, so the label update is
					// marshalled to it. The form may close before the delegate runs.
					this.BeginInvoke(new Action(() =>
					{
						if(IsDisposed)
							return;

						// While the timer is stopped, updates are ignored so the "READY" text
						// stays visible.
						if(timerCalibration.Enabled)
							lblCurrent.Text = e.Value.ToString() + " mA";
					}));

					break;
			}
		}

		private void btnStart_Click(object sender, EventArgs e)
		{
			// Both flags are set to 1 before any test-setting register is written.
			_Device["SystemControl.EnablePS"].Value = 1;
			_Device["SystemControl.WriteEnabled"].Value = 1;

			// The four checks are independent, but the radio buttons share groupBox1 so only one
			// block runs. Example: Motor 3 checked with PWM 100 writes 100 to Motor3.PWM and 0 to
			// the other three. The PWM field's 10–750 range fits UInt16.
			if(rbM1.Checked)
			{
				_Device["TestSettings.Motor1.PWM"].Value = (UInt16)nudPWM.Value;
				_Device["TestSettings.Motor2.PWM"].Value = 0;
				_Device["TestSettings.Motor3.PWM"].Value = 0;
				_Device["TestSettings.Motor4.PWM"].Value = 0;
			}
			if(rbM2.Checked)
			{
				_Device["TestSettings.Motor2.PWM"].Value = (UInt16)nudPWM.Value;
				_Device["TestSettings.Motor1.PWM"].Value = 0;
				_Device["TestSettings.Motor3.PWM"].Value = 0;
				_Device["TestSettings.Motor4.PWM"].Value = 0;
			}
			if(rbM3.Checked)
			{
				_Device["TestSettings.Motor3.PWM"].Value = (UInt16)nudPWM.Value;
				_Device["TestSettings.Motor1.PWM"].Value = 0;
				_Device["TestSettings.Motor2.PWM"].Value = 0;
				_Device["TestSettings.Motor4.PWM"].Value = 0;
			}
			if(rbM4.Checked)
			{
				_Device["TestSettings.Motor4.PWM"].Value = (UInt16)nudPWM.Value;
				_Device["TestSettings.Motor1.PWM"].Value = 0;
				_Device["TestSettings.Motor2.PWM"].Value = 0;
				_Device["TestSettings.Motor3.PWM"].Value = 0;
			}

			// The PWM values are written before the mode is set, so the chosen motor starts at its
			// level and the other motors stay at 0.
			_Device["SystemControl.SystemMode"].Value = (ushort)Device.SystemModes.PwmTestMode;


			// Stepping resumes from the device's stored calibration rather than the initial 130.
			_LastNumber = _Device[CurrentCalibrationKey].Value;

			// Reset to 5000 on every start because each tick lowers it to 1000; the designer's
			// 3000 is never used.
			timerCalibration.Interval = 5000;
			timerCalibration.Start();
		}

		private void btnStop_Click(object sender, EventArgs e)
		{
			timerCalibration.Stop();
			// Mode 0 is written before saving, so the motor leaves the test mode whether the stop
			// came from the button or from reaching tolerance.
			_Device["SystemControl.SystemMode"].Value = (ushort)Device.SystemModes.Idle;
			// Also reached from the tick and from FormClosing with null arguments, which this
			// handler does not read.
			_Device.SaveSettings();
		}

		private void timerCalibration_Tick(object sender, EventArgs e)
		{
			
			// Only the first tick waits the 5 s set in btnStart_Click, so the motor can settle.
			// Later corrections come every second.
			timerCalibration.Interval = 1000;
			lblCalibrationNumber.Text = _LastNumber.ToString();
			// Starts as the unchanged value; at least one branch below replaces it because the
			// difference is already outside the tolerance.
			int newCalibrationValue = _LastNumber;
			// A positive difference means the measured current is above the reference.
			double difference = _Device[CurrentFeedbackKey].Value - nudReference.Value;

			// Inside the tolerance band the loop stops and saves settings instead of stepping.
			if(Math.Abs(difference) < nudTolerance.Value)
			{
				lblCurrent.Text = "READY";
				btnStop_Click(null, null);
				return;
			}
			// The steps are checked from small to large, so a gap over 500 mA overrides the single
			// step. Example: with reference 4400 and tolerance 100, a feedback of 5000 lowers the
			// calibration by 4 and 4550 lowers it by 1.
			if(_Device[CurrentFeedbackKey].Value - nudReference.Value > nudTolerance.Value)
				newCalibrationValue = _LastNumber - 1;

			if(_Device[CurrentFeedbackKey].Value - nudReference.Value > 500)
				newCalibrationValue = _LastNumber - 4;
			if(_Device[CurrentFeedbackKey].Value - nudReference.Value < -nudTolerance.Value)
				newCalibrationValue = _LastNumber + 1;
			if(_Device[CurrentFeedbackKey].Value - nudReference.Value < -500)
				newCalibrationValue = _LastNumber + 4;
			
			_LastNumber = newCalibrationValue;
			// The next tick steps from _LastNumber and does not reread the calibration from the
			// device.
			_Device[CurrentCalibrationKey].Value = (UInt16)_LastNumber;
		}

		/// <summary>
		/// A running calibration is stopped first, so closing still sets Idle and saves settings,
		/// then the handler is detached so the device stops calling into this form.
		/// </summary>
		private void MotorCalibration_FormClosing(object sender, FormClosingEventArgs e)
		{
			if(timerCalibration.Enabled)
				btnStop_Click(null, null);
			_Device.RegisterChanged -= _Device_RegisterChanged;
		}

		private void nudPWM_ValueChanged(object sender, EventArgs e)
		{

		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Defaults: reference 4400 mA, tolerance 100 mA, PWM 100 within 10–750, Motor 1 checked;
		/// the timer stays off until Start.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			this.groupBox1 = new GroupBox();
			this.rbM4 = new RadioButton();
			this.rbM3 = new RadioButton();
			this.rbM2 = new RadioButton();
			this.rbM1 = new RadioButton();
			this.btnStop = new Button();
			this.btnStart = new Button();
			this.lblCurrent = new Label();
			this.lblCalibrationNumber = new Label();
			this.timerCalibration = new Timer(this.components);
			this.nudPWM = new NumericUpDownField();
			this.nudTolerance = new NumericUpDownField();
			this.nudReference = new NumericUpDownField();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.groupBox1.Controls.Add(this.rbM4);
			this.groupBox1.Controls.Add(this.rbM3);
			this.groupBox1.Controls.Add(this.rbM2);
			this.groupBox1.Controls.Add(this.rbM1);
			this.groupBox1.Location = new Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(401, 46);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Motor";
			// 
			// rbM4
			// 
			this.rbM4.AutoSize = true;
			this.rbM4.Location = new Point(207, 19);
			this.rbM4.Name = "rbM4";
			this.rbM4.Size = new Size(66, 17);
			this.rbM4.TabIndex = 3;
			this.rbM4.Text = "Motor 4";
			this.rbM4.UseVisualStyleBackColor = true;
			// 
			// rbM3
			// 
			this.rbM3.AutoSize = true;
			this.rbM3.Location = new Point(140, 19);
			this.rbM3.Name = "rbM3";
			this.rbM3.Size = new Size(66, 17);
			this.rbM3.TabIndex = 2;
			this.rbM3.Text = "Motor 3";
			this.rbM3.UseVisualStyleBackColor = true;
			// 
			// rbM2
			// 
			this.rbM2.AutoSize = true;
			this.rbM2.Location = new Point(73, 19);
			this.rbM2.Name = "rbM2";
			this.rbM2.Size = new Size(66, 17);
			this.rbM2.TabIndex = 1;
			this.rbM2.Text = "Motor 2";
			this.rbM2.UseVisualStyleBackColor = true;
			// 
			// rbM1
			// 
			this.rbM1.AutoSize = true;
			this.rbM1.Checked = true;
			this.rbM1.Location = new Point(6, 19);
			this.rbM1.Name = "rbM1";
			this.rbM1.Size = new Size(66, 17);
			this.rbM1.TabIndex = 0;
			this.rbM1.TabStop = true;
			this.rbM1.Text = "Motor 1";
			this.rbM1.UseVisualStyleBackColor = true;
			// 
			// btnStop
			// 
			this.btnStop.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnStop.Location = new Point(338, 247);
			this.btnStop.Name = "btnStop";
			this.btnStop.Size = new Size(75, 23);
			this.btnStop.TabIndex = 2;
			this.btnStop.Text = "Stop";
			this.btnStop.UseVisualStyleBackColor = true;
			this.btnStop.Click += new EventHandler(this.btnStop_Click);
			// 
			// btnStart
			// 
			this.btnStart.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.btnStart.Location = new Point(12, 247);
			this.btnStart.Name = "btnStart";
			this.btnStart.Size = new Size(75, 23);
			this.btnStart.TabIndex = 3;
			this.btnStart.Text = "Start";
			this.btnStart.UseVisualStyleBackColor = true;
			this.btnStart.Click += new EventHandler(this.btnStart_Click);
			// 
			// lblCurrent
			// 
			this.lblCurrent.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.lblCurrent.Font = new Font("Segoe UI", 44F, FontStyle.Bold);
			this.lblCurrent.Location = new Point(12, 156);
			this.lblCurrent.Name = "lblCurrent";
			this.lblCurrent.Size = new Size(401, 78);
			this.lblCurrent.TabIndex = 5;
			this.lblCurrent.Text = "0 mA";
			this.lblCurrent.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// lblCalibrationNumber
			// 
			this.lblCalibrationNumber.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.lblCalibrationNumber.AutoSize = true;
			this.lblCalibrationNumber.Location = new Point(189, 252);
			this.lblCalibrationNumber.Name = "lblCalibrationNumber";
			this.lblCalibrationNumber.Size = new Size(13, 13);
			this.lblCalibrationNumber.TabIndex = 6;
			this.lblCalibrationNumber.Text = "0";
			// 
			// timerCalibration
			// 
			this.timerCalibration.Interval = 3000;
			this.timerCalibration.Tick += new EventHandler(this.timerCalibration_Tick);
			// 
			// nudPWM
			// 
			this.nudPWM.BoldText = false;
			this.nudPWM.DecimalValue = 100D;
			this.nudPWM.DefaultValue = 1D;
			this.nudPWM.DoubleValue = 100D;
			this.nudPWM.FieldKey = "";
			this.nudPWM.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.nudPWM.Increment = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudPWM.Label = "PWM";
			this.nudPWM.Location = new Point(12, 120);
			this.nudPWM.Maximum = new decimal(new int[] { 750, 0, 0, 0 });
			this.nudPWM.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
			this.nudPWM.Name = "nudPWM";
			this.nudPWM.Offset = new decimal(new int[] { 0, 0, 0, 0 });
			this.nudPWM.Ratio = 1D;
			this.nudPWM.Size = new Size(393, 22);
			this.nudPWM.Step = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudPWM.TabIndex = 8;
			this.nudPWM.Unit = "";
			this.nudPWM.Value = 100;
			this.nudPWM.ValueChanged += new EventHandler(this.nudPWM_ValueChanged);
			// 
			// nudTolerance
			// 
			this.nudTolerance.BoldText = false;
			this.nudTolerance.DecimalValue = 100D;
			this.nudTolerance.DefaultValue = 1D;
			this.nudTolerance.DoubleValue = 100D;
			this.nudTolerance.FieldKey = "";
			this.nudTolerance.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.nudTolerance.Increment = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudTolerance.Label = "Tolerance";
			this.nudTolerance.Location = new Point(12, 92);
			this.nudTolerance.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
			this.nudTolerance.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
			this.nudTolerance.Name = "nudTolerance";
			this.nudTolerance.Offset = new decimal(new int[] { 0, 0, 0, 0 });
			this.nudTolerance.Ratio = 1D;
			this.nudTolerance.Size = new Size(393, 22);
			this.nudTolerance.Step = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudTolerance.TabIndex = 7;
			this.nudTolerance.Unit = "mA";
			this.nudTolerance.Value = 100;
			// 
			// nudReference
			// 
			this.nudReference.BoldText = false;
			this.nudReference.DecimalValue = 4400D;
			this.nudReference.DefaultValue = 1D;
			this.nudReference.DoubleValue = 4400D;
			this.nudReference.FieldKey = "";
			this.nudReference.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.nudReference.Increment = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudReference.Label = "Reference current";
			this.nudReference.Location = new Point(12, 64);
			this.nudReference.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
			this.nudReference.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
			this.nudReference.Name = "nudReference";
			this.nudReference.Offset = new decimal(new int[] { 0, 0, 0, 0 });
			this.nudReference.Ratio = 1D;
			this.nudReference.Size = new Size(393, 22);
			this.nudReference.Step = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudReference.TabIndex = 0;
			this.nudReference.Unit = "mA";
			this.nudReference.Value = 4400;
			// 
			// MotorCalibration
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(425, 282);
			this.Controls.Add(this.nudPWM);
			this.Controls.Add(this.nudTolerance);
			this.Controls.Add(this.lblCalibrationNumber);
			this.Controls.Add(this.lblCurrent);
			this.Controls.Add(this.btnStart);
			this.Controls.Add(this.btnStop);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.nudReference);
			this.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MotorCalibration";
			this.ShowIcon = false;
			this.Text = "Motor Calibration";
			this.FormClosing += new FormClosingEventHandler(this.MotorCalibration_FormClosing);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
