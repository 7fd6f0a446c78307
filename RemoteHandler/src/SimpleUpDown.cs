/*
 * Implements a user control that shows a position, per-motor speed, power, current and I2t
 * readings for four motors plus a PS I2t value, and state and mode text, and turns its buttons
 * into events. Callers push readings in through write-only properties, each of which only formats
 * its value into one label; Position also keeps the raw value so it can be read back. Pressing Up
 * or Down raises ButtonEvent with that direction, and releasing either button raises Stop, so
 * motion lasts only while the button is held. The reset button raises CommandEvent with a fixed
 * command name.
 */
using System;
using System.Windows.Forms;

namespace RemoteHandler
{
    public partial class SimpleUpDown : UserControl
    {
        public SimpleUpDown()
        {
            InitializeComponent();
        }

        #region Properties
        public ushort Position
        {
            get
            {
                return this._Position;
            }
            set
            {
                // Shows the value in mm, then converted to inches and rounded to one decimal; for
                // example 100 gives 100 / 25.4 = 3.937, shown as "100 / 3.9", and 254 gives "254 /
                // 10".
                this.lblPosition.Text = value.ToString() + " / " + Math.Round(value / 25.4, 1).ToString();
                this._Position = value;
            }
        }
        /// <summary>
        /// "N1" uses the current culture with group separators and one decimal, so 1234.56 shows as
        /// "1,234.6" under en-US.
        /// </summary>
        public double SpeedM1 { set { this.lblSpeedM1.Text = value.ToString("N1"); } }
        public double SpeedM2 { set { this.lblSpeedM2.Text = value.ToString("N1"); } }
        public double SpeedM3 { set { this.lblSpeedM3.Text = value.ToString("N1"); } }
        public double SpeedM4 { set { this.lblSpeedM4.Text = value.ToString("N1"); } }
        public ushort PowerM1 { set { this.lblPowerM1.Text = value.ToString(); } }
        public ushort PowerM2 { set { this.lblPowerM2.Text = value.ToString(); } }
        public ushort PowerM3 { set { this.lblPowerM3.Text = value.ToString(); } }
        public ushort PowerM4 { set { this.lblPowerM4.Text = value.ToString(); } }
        public ushort CurrentM1 { set { this.lblCurrentM1.Text = value.ToString(); } }
        public ushort CurrentM2 { set { this.lblCurrentM2.Text = value.ToString(); } }
        public ushort CurrentM3 { set { this.lblCurrentM3.Text = value.ToString(); } }
        public ushort CurrentM4 { set { this.lblCurrentM4.Text = value.ToString(); } }
        public ushort I2tM1 { set { this.lblI2tM1.Text = value.ToString(); } }
        public ushort I2tM2 { set { this.lblI2tM2.Text = value.ToString(); } }
        public ushort I2tM3 { set { this.lblI2tM3.Text = value.ToString(); } }
        public ushort I2tM4 { set { this.lblI2tM4.Text = value.ToString(); } }
        public ushort I2tPS { set { this.lblI2tPS.Text = value.ToString(); } }
        public string State { set { this.lblState.Text = value; } }
        public string Mode { set { this.lblMode.Text = value; } }
        public string Unit { set { this._Unit = value; } }
        #endregion

        private ushort _Position = 0;
        private string _Unit = "mm";

        // Events
        public delegate void ButtonEventDelegate(Device.Buttons button);
        public virtual event ButtonEventDelegate ButtonEvent;
        public delegate void CommandEventDelegate(string command, ushort value);
        public virtual event CommandEventDelegate CommandEvent;

        // Button Click functions
        private void btnSimpleUp_MouseDown(object sender, MouseEventArgs e)
        {
            if (ButtonEvent != null) ButtonEvent(Device.Buttons.Up);
        }

        /// <summary>
        /// Both buttons send Stop on release; without it the drive would keep the last direction
        /// after the button is let go.
        /// </summary>
        private void btnSimpleUp_MouseUp(object sender, MouseEventArgs e)
        {
            if (ButtonEvent != null) ButtonEvent(Device.Buttons.Stop);
        }

        private void btnSimpleDown_MouseDown(object sender, MouseEventArgs e)
        {
            if (ButtonEvent != null) ButtonEvent(Device.Buttons.Down);
        }

        private void btnSimpleDown_MouseUp(object sender, MouseEventArgs e)
        {
            if (ButtonEvent != null) ButtonEvent(Device.Buttons.Stop);
        }

        private void SimpleUpDown_Load(object sender, EventArgs e)
        {

        }

        private void btnErrorReset_Click(object sender, EventArgs e)
        {
            // Sends value 1 under this fixed command name.
            if (CommandEvent != null) CommandEvent("MotorControl.Mx.ErrorAcknowledgment", 1);
        }
    }
}
