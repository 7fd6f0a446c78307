/*
 * Pairs a slider with a number box that show one integer, keeps the two in step, and raises
 * ValueChanged when either side moves. A slider change goes through HandleValue, which copies the
 * value into the box. A box change copies the value onto the slider. Each side detaches the
 * other's handler while it writes, so one user change does not bounce back. Minimum and Maximum
 * set both ranges together, Restore puts back OriginalValue, and FieldKey and FieldKeys are only
 * stored for callers and the designer.
 */
namespace RemoteHandler
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class SliderControl : UserControl
    {
        private NumericUpDown nudValue;
        private Label lblText;
        private TrackBar tbControl;
        private Button btnRestore;
        private ToolTip toolTipControl;
        /// <summary>
        /// Backing delegate for the ValueChanged add and remove accessors.
        /// </summary>
        private EventHandler onValueChanged = null;
        private string _FieldKey = "";
        private List<string> _FieldKeys = new List<string>();
        /// <summary>
        /// The value that Restore returns to. Only its property setter changes it.
        /// </summary>
        private int _OriginalValue = 0;
        private IContainer components = null;

        public event EventHandler ValueChanged
        {
            add => this.onValueChanged += value;
            remove => this.onValueChanged -= value;
        }

        protected virtual void OnValueChanged(EventArgs e)
        {
            // Copied to a local so that a handler removed between the check and the call cannot
            // leave a null delegate to invoke.
            EventHandler onValueChanged = this.onValueChanged;
            if (onValueChanged != null)
            {
                onValueChanged(this, e);
            }
        }

        [
            DisplayName("FieldKey"), 
            Category("Field"), 
            Description("FieldKey"), 
            Browsable(true), 
            EditorBrowsable(EditorBrowsableState.Always), 
            Bindable(true), 
            DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
        ]
        public string FieldKey
        {
            get => 
                this._FieldKey;
            set => 
                this._FieldKey = value;
        }

        /// <summary>
        /// Content serialization makes the designer write the list's items, and the string
        /// collection editor lets them be typed in the property grid.
        /// </summary>
        [
            DisplayName("FieldKeys"), 
            Category("Field"), 
            Description("FieldKeys"), 
            Browsable(true), 
            EditorBrowsable(EditorBrowsableState.Always), 
            Bindable(true), 
            Editor("System.Windows.Forms.Design.StringCollectionEditor,System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(System.Drawing.Design.UITypeEditor)), 
            DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
        ]
        public List<string> FieldKeys
        {
            get => 
                this._FieldKeys;
            set => 
                this._FieldKeys = value;
        }

        [
            DisplayName("Label"), 
            Category("Field"), 
            Description("Label"), 
            Browsable(true), 
            EditorBrowsable(EditorBrowsableState.Always), 
            Bindable(true), 
            DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
        ]
        public string Label
        {
            get => 
                this.lblText.Text;
            set => 
                this.lblText.Text = value;
        }

        [
            DisplayName("Original Value"), 
            Category("Field"), 
            Description("OriginalValue"), 
            Browsable(true), 
            EditorBrowsable(EditorBrowsableState.Always), 
            Bindable(true), 
            DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
        ]
        public int OriginalValue
        {
            get => 
                this._OriginalValue;
            set => 
                this._OriginalValue = value;
        }

        [
            DisplayName("Value"), 
            Category("Field"), 
            Description("Value"), 
            Browsable(true), 
            EditorBrowsable(EditorBrowsableState.Always), 
            Bindable(true), 
            DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
        ]
        public int Value
        {
            get => 
                this.tbControl.Value;
            set
            {
                // Out-of-range values are ignored without an error. With a range of 0 to 100,
                // setting 150 leaves the value as it was.
                if ((value >= this.tbControl.Minimum) && (value <= this.tbControl.Maximum))
                {
                    // Writing the slider runs tbControl_ValueChanged, which already copies the
                    // value into the box and raises ValueChanged. The next line then finds the box
                    // holding that value.
                    this.tbControl.Value = value;
                    this.nudValue.Value = value;
                }
            }
        }

        [
            DisplayName("DoubleValue"), 
            Category("Field"), 
            Description("DoubleValue"), 
            Browsable(true), 
            EditorBrowsable(EditorBrowsableState.Always), 
            Bindable(true), 
            DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
        ]
        public ushort DecimalValue
        {
            // The cast wraps outside 0 to 65535. With a negative Minimum, a slider value of -1
            // reads as 65535.
            get => 
                ((ushort) this.tbControl.Value);
            // Unlike Value, there is no range check here, so a value outside Minimum and Maximum
            // makes the TrackBar throw. The slider's change handler still updates the box.
            set => 
                this.tbControl.Value = value;
        }

        [
            DisplayName("Minimum"), 
            Category("Field"), 
            Description("Minimum"), 
            Browsable(true), 
            EditorBrowsable(EditorBrowsableState.Always), 
            Bindable(true), 
            DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
        ]
        public int Minimum
        {
            get => 
                this.tbControl.Minimum;
            set
            {
                // Both controls get the same bounds, so a value accepted by one fits the other.
                this.tbControl.Minimum = value;
                this.nudValue.Minimum = value;
            }
        }

        [
            DisplayName("Maximum"), 
            Category("Field"), 
            Description("Maximum"), 
            Browsable(true), 
            EditorBrowsable(EditorBrowsableState.Always), 
            Bindable(true), 
            DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
        ]
        public int Maximum
        {
            get => 
                this.tbControl.Maximum;
            set
            {
                this.tbControl.Maximum = value;
                this.nudValue.Maximum = value;
                // Tick spacing follows the range: above 1000 (for example 65535) a tick every 100,
                // above 100 one every 10, otherwise one every 1.
                if (this.tbControl.Maximum > 0x3e8)
                {
                    this.tbControl.TickFrequency = 100;
                    return;
                }
                if (this.tbControl.Maximum > 100)
                {
                    this.tbControl.TickFrequency = 10;
                    return;
                }
                this.tbControl.TickFrequency = 1;
                // SmallChange is set to 1 only for ranges up to 100. Larger ranges keep whatever
                // step the slider already has.
                this.tbControl.SmallChange = 1;
            }
        }

        public SliderControl()
        {
            this.InitializeComponent();
            // The wheel handler is not wired in InitializeComponent, so it is added here.
            this.tbControl.MouseWheel += new MouseEventHandler(this.tbControl_MouseWheel);
        }

        private void tbControl_MouseWheel(object sender, MouseEventArgs e)
        {
            // Marking the wheel event as handled keeps the mouse wheel from changing the slider's
            // value.
            if (e is HandledMouseEventArgs)
            {
                (e as HandledMouseEventArgs).Handled = true;
            }
        }

        public void Restore()
        {
            // Goes through Value, so an OriginalValue outside the current range is ignored.
            this.Value = this.OriginalValue;
        }

        /// <summary>
        /// Runs on the slider's ValueChanged, MouseUp and KeyUp. One drag or key press can
        /// therefore raise ValueChanged more than once, with the last call after the release.
        /// </summary>
        private void HandleValue()
        {
            // The number box handler is detached while the box is written. Otherwise
            // nudValue_ValueChanged would write the slider back and raise ValueChanged a second
            // time.
            this.nudValue.ValueChanged -= new EventHandler(this.nudValue_ValueChanged);
            this.nudValue.Value = this.tbControl.Value;
            this.nudValue.ValueChanged += new EventHandler(this.nudValue_ValueChanged);
            this.OnValueChanged(EventArgs.Empty);
        }

        private void tbControl_ValueChanged(object sender, EventArgs e)
        {
            this.HandleValue();
        }

        private void btnRestore_Click(object sender, EventArgs e)
        {
            this.Restore();
        }

        private void tbControl_MouseUp(object sender, MouseEventArgs e)
        {
            this.HandleValue();
        }

        private void tbControl_KeyUp(object sender, KeyEventArgs e)
        {
            this.HandleValue();
        }

        private void nudValue_ValueChanged(object sender, EventArgs e)
        {
            // The slider handler is detached while the slider is written, so HandleValue does not
            // write the box back and raise the event a second time.
            this.tbControl.ValueChanged -= new EventHandler(this.tbControl_ValueChanged);
            this.tbControl.Value = (int) this.nudValue.Value;
            this.tbControl.ValueChanged += new EventHandler(this.tbControl_ValueChanged);
            this.OnValueChanged(EventArgs.Empty);
        }

        private void TbControl_Scroll(object sender, EventArgs e)
        {
            // While dragging, the tooltip shows the slider's current number.
            this.toolTipControl.SetToolTip(this.tbControl, this.tbControl.Value.ToString());
        }

        private void SliderControl_Load(object sender, EventArgs e)
        {
            // Matches the box background to the control's own, replacing the Window colour set in
            // InitializeComponent.
            this.nudValue.BackColor = base.BackColor;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                // components owns the tooltip, so it is disposed with the control.
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both controls start with a range of 0 to 65535. The box starts at 100 and the slider at
        /// its default of 0 until a value is written. The slider's Scroll, ValueChanged, KeyUp and
        /// MouseUp handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.nudValue = new NumericUpDown();
            this.lblText = new Label();
            this.tbControl = new TrackBar();
            this.btnRestore = new Button();
            this.toolTipControl = new ToolTip(this.components);
            ((ISupportInitialize) this.nudValue).BeginInit();
            ((ISupportInitialize) this.tbControl).BeginInit();
            base.SuspendLayout();
            this.nudValue.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.nudValue.BackColor = SystemColors.Window;
            this.nudValue.BorderStyle = BorderStyle.None;
            this.nudValue.Font = new Font("Microsoft Sans Serif", 6.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.nudValue.Location = new Point(353, 7);
            this.nudValue.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nudValue.Name = "nudValue";
            this.nudValue.Size = new Size(78, 14);
            this.nudValue.TabIndex = 35;
            this.nudValue.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudValue.ValueChanged += new EventHandler(this.nudValue_ValueChanged);
            this.lblText.AutoSize = true;
            this.lblText.Location = new Point(3, 7);
            this.lblText.Name = "lblText";
            this.lblText.Size = new Size(27, 13);
            this.lblText.TabIndex = 34;
            this.lblText.Text = "Title";
            this.tbControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tbControl.Location = new Point(143, 1);
            this.tbControl.Maximum = 65535;
            this.tbControl.Name = "tbControl";
            this.tbControl.Size = new Size(204, 45);
            this.tbControl.TabIndex = 33;
            this.tbControl.Scroll += new EventHandler(this.TbControl_Scroll);
            this.tbControl.ValueChanged += new EventHandler(this.tbControl_ValueChanged);
            this.tbControl.KeyUp += new KeyEventHandler(this.tbControl_KeyUp);
            this.tbControl.MouseUp += new MouseEventHandler(this.tbControl_MouseUp);
            this.btnRestore.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnRestore.Location = new Point(434, 3);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Size = new Size(58, 23);
            this.btnRestore.TabIndex = 36;
            this.btnRestore.Text = "Restore";
            this.btnRestore.UseVisualStyleBackColor = true;
            this.btnRestore.Click += new EventHandler(this.btnRestore_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.btnRestore);
            base.Controls.Add(this.nudValue);
            base.Controls.Add(this.lblText);
            base.Controls.Add(this.tbControl);
            this.MinimumSize = new Size(380, 25);
            base.Name = "SliderControl";
            base.Size = new Size(495, 28);
            base.Load += new EventHandler(this.SliderControl_Load);
            ((ISupportInitialize) this.nudValue).EndInit();
            ((ISupportInitialize) this.tbControl).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
