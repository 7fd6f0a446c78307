/*
 * Drives the device through repeated phases by sending key presses, with a one-second timer on the
 * UI thread counting the length of each phase. Next sends a key, sets the step and resets the
 * second counter. StopTest ends a run by stopping the timer, sending Stop and unchecking the run
 * button. Device register events update the position label and end a run on a nonzero error, both
 * posted to the UI thread. DUT is used unchecked by starting and closing, so it has to be set
 * first.
 */
using RemoteHandler;
using System;
using System.Windows.Forms;

namespace ServiceApplication
{
    /// <summary>
    /// Long-term test of an LTC (the DUT): holds the up key for the up time, waits, holds the down
    /// key for the down time, waits, and counts the cycles until the cycle count is reached (0 runs
    /// until stopped) or the DUT reports an error.
    /// </summary>
    public class LongTermTest : Form
    {
        /// <summary>
        /// Idle means no run. The other steps are the phases the timer measures.
        /// </summary>
        private enum Steps { Idle, Up, WaitTop, Down, WaitBottom }

        private Device _DUT;
        private Steps _Step = Steps.Idle;
        /// <summary>
        /// Seconds spent in the current step, counted by timer ticks and reset by Next.
        /// </summary>
        private int _Seconds;
        private int _Cycles;

        public Device DUT
        {
            get { return _DUT; }
            set
            {
                _DUT = value;
                // Each set adds a handler, but closing removes it only from the device held at
                // that time.
                _DUT.RegisterChanged += _DUT_RegisterChanged;
            }
        }

        public LongTermTest()
        {
            InitializeComponent();
        }

        private void Log(string text)
        {
            txtLog.AppendText(DateTime.Now.ToString("HH:mm:ss ") + text + "\r\n");
        }

        private void Next(Steps step, Device.Buttons key)
        {
            // The key goes out before the step changes, so the state label names the step whose
            // key was just sent.
            _DUT.KeyPress(key);
            _Step = step;
            _Seconds = 0;
            lblState.Text = step.ToString();
        }

        private void StopTest(string reason)
        {
            testTimer.Stop();
            // Sends Stop to halt motion and leaves the step at Idle.
            Next(Steps.Idle, Device.Buttons.Stop);
            Log(reason);
            // Unchecking raises CheckedChanged again. Since the step is already Idle, that call
            // only relabels the button and does not stop twice.
            chkRun.Checked = false;
        }

        private void chkRun_CheckedChanged(object sender, EventArgs e)
        {
            chkRun.Text = chkRun.Checked ? "Stop" : "Start";
            if (chkRun.Checked)
            {
                _Cycles = 0;
                lblCycles.Text = "Cycles: 0";
                Log("Test started");
                // The first phase begins at once; the timer only measures how long it lasts.
                Next(Steps.Up, Device.Buttons.Up);
                testTimer.Start();
            }
            else if (_Step != Steps.Idle)
                StopTest("Test stopped");
        }

        private void testTimer_Tick(object sender, EventArgs e)
        {
            // The count goes up before the check, so a phase of N seconds ends on the Nth tick:
            // with an up time of 20, Stop goes out about 20 s after Up.
            _Seconds++;
            switch (_Step)
            {
                case Steps.Up:
                    if (_Seconds >= nudUpTime.Value) Next(Steps.WaitTop, Device.Buttons.Stop);
                    break;
                case Steps.WaitTop:
                    // The wait time can be 0, and the wait then ends on the first tick, after
                    // about one second.
                    if (_Seconds >= nudWaitTime.Value) Next(Steps.Down, Device.Buttons.Down);
                    break;
                case Steps.Down:
                    if (_Seconds >= nudDownTime.Value) Next(Steps.WaitBottom, Device.Buttons.Stop);
                    break;
                case Steps.WaitBottom:
                    if (_Seconds < nudWaitTime.Value) break;
                    // A cycle counts only when the wait at the bottom ends.
                    lblCycles.Text = "Cycles: " + ++_Cycles;
                    // A cycle limit of 0 never matches, so such a run goes on until stopped or
                    // until an error.
                    if (nudCycles.Value > 0 && _Cycles >= nudCycles.Value)
                        StopTest("Test finished after " + _Cycles + " cycles");
                    else
                        Next(Steps.Up, Device.Buttons.Up);
                    break;
            }
        }

        private void _DUT_RegisterChanged(object sender, LTCDevice.Register.RegisterChangedEventArgs e)
        {
            // Without a window handle there is nowhere to post, so such events are dropped.
            if (!IsHandleCreated) return;
            // The position label shows this event's value. On an error the Idle check is repeated
            // on the UI thread because a stop may come between event and post, and the message
            // reads the device's current ErrorType, not the event value.
            if (e.Name == "Keyboard.PositionInfo")
                BeginInvoke(new Action(() => lblPosition.Text = "Position: " + e.Value));
            else if (e.Name == "SystemStatus.ErrorType" && e.Value != 0)
                BeginInvoke(new Action(() => { if (_Step != Steps.Idle) StopTest("Error: " + Device.GetNiceValue(_DUT["SystemStatus.ErrorType"]) + " after " + _Cycles + " cycles"); }));
        }

        private void LongTermTest_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops motion if a run is active, then unsubscribes so the device no longer calls
            // into the closed form.
            if (_Step != Steps.Idle) StopTest("Test stopped");
            _DUT.RegisterChanged -= _DUT_RegisterChanged;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Owns the test timer, so Dispose frees it together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown nudUpTime;
        private System.Windows.Forms.NumericUpDown nudDownTime;
        private System.Windows.Forms.NumericUpDown nudWaitTime;
        private System.Windows.Forms.NumericUpDown nudCycles;
        private System.Windows.Forms.CheckBox chkRun;
        private System.Windows.Forms.Label lblState;
        private System.Windows.Forms.Label lblCycles;
        private System.Windows.Forms.Label lblPosition;
        private System.Windows.Forms.TextBox txtLog;
        private System.Windows.Forms.Timer testTimer;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.nudUpTime = new System.Windows.Forms.NumericUpDown();
            this.nudDownTime = new System.Windows.Forms.NumericUpDown();
            this.nudWaitTime = new System.Windows.Forms.NumericUpDown();
            this.nudCycles = new System.Windows.Forms.NumericUpDown();
            this.chkRun = new System.Windows.Forms.CheckBox();
            this.lblState = new System.Windows.Forms.Label();
            this.lblCycles = new System.Windows.Forms.Label();
            this.lblPosition = new System.Windows.Forms.Label();
            this.txtLog = new System.Windows.Forms.TextBox();
            this.testTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.nudUpTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDownTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWaitTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCycles)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 14);
            this.label1.Size = new System.Drawing.Size(110, 20);
            this.label1.Text = "Up time [s]";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 40);
            this.label2.Size = new System.Drawing.Size(110, 20);
            this.label2.Text = "Down time [s]";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 66);
            this.label3.Size = new System.Drawing.Size(110, 20);
            this.label3.Text = "Wait time [s]";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 92);
            this.label4.Size = new System.Drawing.Size(110, 20);
            this.label4.Text = "Cycles (0 = endless)";
            // 
            // nudUpTime
            // 
            this.nudUpTime.Location = new System.Drawing.Point(128, 12);
            this.nudUpTime.Maximum = new decimal(new int[] { 600, 0, 0, 0 });
            this.nudUpTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudUpTime.Name = "nudUpTime";
            this.nudUpTime.Size = new System.Drawing.Size(80, 20);
            this.nudUpTime.Value = new decimal(new int[] { 20, 0, 0, 0 });
            // 
            // nudDownTime
            // 
            this.nudDownTime.Location = new System.Drawing.Point(128, 38);
            this.nudDownTime.Maximum = new decimal(new int[] { 600, 0, 0, 0 });
            this.nudDownTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudDownTime.Name = "nudDownTime";
            this.nudDownTime.Size = new System.Drawing.Size(80, 20);
            this.nudDownTime.Value = new decimal(new int[] { 20, 0, 0, 0 });
            // 
            // nudWaitTime
            // 
            this.nudWaitTime.Location = new System.Drawing.Point(128, 64);
            this.nudWaitTime.Maximum = new decimal(new int[] { 3600, 0, 0, 0 });
            this.nudWaitTime.Name = "nudWaitTime";
            this.nudWaitTime.Size = new System.Drawing.Size(80, 20);
            this.nudWaitTime.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // nudCycles
            // 
            this.nudCycles.Location = new System.Drawing.Point(128, 90);
            this.nudCycles.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.nudCycles.Name = "nudCycles";
            this.nudCycles.Size = new System.Drawing.Size(80, 20);
            // 
            // chkRun
            // 
            this.chkRun.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkRun.Location = new System.Drawing.Point(230, 12);
            this.chkRun.Name = "chkRun";
            this.chkRun.Size = new System.Drawing.Size(100, 46);
            this.chkRun.Text = "Start";
            this.chkRun.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkRun.CheckedChanged += new System.EventHandler(this.chkRun_CheckedChanged);
            // 
            // lblState
            // 
            this.lblState.Location = new System.Drawing.Point(230, 66);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(100, 20);
            this.lblState.Text = "Idle";
            // 
            // lblCycles
            // 
            this.lblCycles.Location = new System.Drawing.Point(230, 92);
            this.lblCycles.Name = "lblCycles";
            this.lblCycles.Size = new System.Drawing.Size(100, 20);
            this.lblCycles.Text = "Cycles: 0";
            // 
            // lblPosition
            // 
            this.lblPosition.Location = new System.Drawing.Point(340, 92);
            this.lblPosition.Name = "lblPosition";
            this.lblPosition.Size = new System.Drawing.Size(120, 20);
            // 
            // txtLog
            // 
            this.txtLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtLog.Location = new System.Drawing.Point(12, 120);
            this.txtLog.Multiline = true;
            this.txtLog.Name = "txtLog";
            this.txtLog.ReadOnly = true;
            this.txtLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtLog.Size = new System.Drawing.Size(460, 180);
            // 
            // testTimer
            // 
            this.testTimer.Interval = 1000;
            this.testTimer.Tick += new System.EventHandler(this.testTimer_Tick);
            // 
            // LongTermTest
            // 
            this.ClientSize = new System.Drawing.Size(484, 311);
            this.Controls.Add(this.txtLog);
            this.Controls.Add(this.lblPosition);
            this.Controls.Add(this.lblCycles);
            this.Controls.Add(this.lblState);
            this.Controls.Add(this.chkRun);
            this.Controls.Add(this.nudCycles);
            this.Controls.Add(this.nudWaitTime);
            this.Controls.Add(this.nudDownTime);
            this.Controls.Add(this.nudUpTime);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "LongTermTest";
            this.Text = "Long term test";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LongTermTest_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.nudUpTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDownTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWaitTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCycles)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
