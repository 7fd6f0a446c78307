/*
 * Connects to a device by address, lets the user pick one of four motors and drives that motor
 * from an on-screen keypad. Connect starts the base-class connection and builds an LMC Device
 * whose register changes update the keypad display. Key presses and releases become "#CMD" strings
 * in PollData, tagged with the motor index chosen by the radio buttons.
 */
using static RemoteHandler.LTCDevice;
using System;
using System.Net.Sockets;
using System.Windows.Forms;

namespace RemoteHandler
{
    public partial class LMCWifiControl : WifiControlBase
    {
        public LMCWifiControl() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// All four motor radio buttons share this handler; each Tag holds a zero-based index, so
        /// Tag "2" sets CurrentMotor to 2 and shows HMITable.M3.Position.
        /// </summary>
        private void rbM1_CheckedChanged(object sender, EventArgs e)
        {
            CurrentMotor = int.Parse((sender as RadioButton).Tag.ToString());
            keyboardControl1.DisplayNumber = _Device["HMITable.M" + (CurrentMotor + 1).ToString() + ".Position"].Value;
        }

        private void btnConnect_Click( object sender, EventArgs e )
        {
            // An empty address is ignored, and the Connect button stays visible.
            if (txtAddress.Text == "") return;
            btnConnect.Visible = false;
            Connect( txtAddress.Text, 15000 );

            _Device = new Device( Device.WhoAmIs.LMC, 3 );
            _Device.RegisterChanged += new EventHandler<Register.RegisterChangedEventArgs>( LMCWifiControl_RegisterChanged );
        }

        protected override void DeviceDisconnectedEvent(ClientConnection dev)
        {
            grpMotors.Visible = false;
            btnDisconnect.Visible = false;
            keyboardControl1.Visible = false;
            btnConnect.Visible = true;
            base.DeviceDisconnectedEvent( dev );
        }

        protected override void DeviceConnectedEvent(ClientConnection dev)
        {
            grpMotors.Visible = true;
            btnDisconnect.Visible = true;
            keyboardControl1.Visible = true;
            base.DeviceConnectedEvent( dev );
        }
        protected override void DeviceFailedToConnectEvent(ClientConnection dev)
        {
            MessageBox.Show("Unable to connect to " + txtAddress.Text + "!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            base.DeviceFailedToConnectEvent( dev );
        }

        /// <summary>
        /// Only the selected motor's position is shown; BeginInvoke queues the update on the
        /// control's thread, so this handler may run on any thread.
        /// </summary>
        void LMCWifiControl_RegisterChanged(object sender, Register.RegisterChangedEventArgs e)
        {
            if( e.Name == "HMITable.M" + ( CurrentMotor + 1 ).ToString() + ".Position" )
            {
                BeginInvoke( (Action)(() => { keyboardControl1.DisplayNumber = e.Value; }) );
            }
        }

        private void keyboardControl1_KeyPressEvent( Device.Buttons button )
        {
            switch( button )
            {
                // With Motor 2 selected, Down sets "#CMD down 1"; favourites send the button's
                // numeric enum value, and other buttons leave PollData unchanged.
                case Device.Buttons.Down: PollData = "#CMD down " + CurrentMotor.ToString(); break;
                case Device.Buttons.Up: PollData = "#CMD up " + CurrentMotor.ToString(); break;
                case Device.Buttons.Favorite1:
                case Device.Buttons.Favorite2:
                case Device.Buttons.Favorite3:
                case Device.Buttons.Favorite4:
                    PollData = "#CMD " + ((int)button).ToString() + " " + CurrentMotor.ToString(); break;
            }
        }

        private void keyboardControl1_KeyReleaseEvent( Device.Buttons button )
        {
            // Any release sends idle for the current motor, whichever button was pressed.
            PollData = "#CMD idle " + CurrentMotor.ToString();
        }

        private void btnDisconnect_Click( object sender, EventArgs e )
        {
            // Only DeviceDisconnectedEvent hides the motor group and keypad.
            CloseConnection();
            btnConnect.Visible = true;
            btnDisconnect.Visible = false;
        }
    }
}
