using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace RemoteHandler
{
    /// <summary>
    /// One labelled field of a raw register value. The number shown is Value / Ratio + Offset.
    /// A non-empty Options list ("value=text;value=text", or plain texts numbered from 0)
    /// shows a choice list instead of the number box. ValueChanged is raised for user edits only.
    /// </summary>
    public partial class NumericUpDownField : UserControl
    {
        private int _Value = 0;
        private int _SavedValue = 0;
        private double _Ratio = 1;
        private decimal _Offset = 0;
        private decimal _Minimum = 0;
        private decimal _Maximum = 65535;
        private string _Options = "";
        private bool _Updating = false;

        public event EventHandler ValueChanged;

        public NumericUpDownField()
        {
            InitializeComponent();
        }

        public string Label { get { return lblText.Text; } set { lblText.Text = value; } }

        public string Unit { get { return lblUnit.Text; } set { lblUnit.Text = value; } }

        public string FieldKey { get; set; } = "";

        public double DefaultValue { get; set; }

        public bool BoldText
        {
            get { return lblText.Font.Bold; }
            // Without bold the label takes the control's font again (null resets it).
            set { lblText.Font = value ? new Font(Font, FontStyle.Bold) : null; }
        }

        /// <summary>Raw register value. Setting it shows the value without raising ValueChanged.</summary>
        public int Value
        {
            get { return _Value; }
            set { _Value = value; _SavedValue = value; ShowValue(); }
        }

        /// <summary>The value as shown: Value / Ratio + Offset.</summary>
        public double DoubleValue
        {
            get { return _Value / Ratio + (double)_Offset; }
            set { Value = ToRaw((decimal)value); }
        }

        public double DecimalValue { get { return DoubleValue; } set { DoubleValue = value; } }

        /// <summary>Raw counts per shown unit (for example counts per mm); 0 or no number counts as 1.</summary>
        public double Ratio
        {
            get { return _Ratio == 0 || double.IsNaN(_Ratio) || double.IsInfinity(_Ratio) ? 1 : _Ratio; }
            set { _Ratio = value; ShowValue(); }
        }

        public decimal Offset { get { return _Offset; } set { _Offset = value; ShowValue(); } }

        /// <summary>Lowest raw value.</summary>
        public decimal Minimum { get { return _Minimum; } set { _Minimum = value; ShowValue(); } }

        /// <summary>Highest raw value.</summary>
        public decimal Maximum { get { return _Maximum; } set { _Maximum = value; ShowValue(); } }

        public decimal Increment { get { return nudValue.Increment; } set { nudValue.Increment = value; } }

        public decimal Step { get { return nudValue.Increment; } set { if (value > 0) nudValue.Increment = value; } }

        public string Options
        {
            get { return _Options; }
            set
            {
                _Options = value ?? "";
                cbOptions.Items.Clear();
                int index = 0;
                foreach (string item in _Options.Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] parts = item.Split(new[] { '=' }, 2);
                    int v;
                    if (parts.Length == 2 && int.TryParse(parts[0].Trim(), out v))
                        cbOptions.Items.Add(new OptionItem { Value = v, Text = parts[1].Trim() });
                    else
                        cbOptions.Items.Add(new OptionItem { Value = index, Text = item.Trim() });
                    index++;
                }
                cbOptions.Visible = cbOptions.Items.Count > 0;
                nudValue.Visible = !cbOptions.Visible;
                ShowValue();
            }
        }

        /// <summary>Takes the current value as the saved one (a written value is no longer marked as changed).</summary>
        public void SaveValue()
        {
            _SavedValue = _Value;
            MarkChanged();
        }

        private int ToRaw(decimal shown)
        {
            return (int)Math.Round((double)(shown - _Offset) * Ratio);
        }

        private decimal ToShown(decimal raw)
        {
            return Math.Round((decimal)((double)raw / Ratio) + _Offset, nudValue.DecimalPlaces);
        }

        private void ShowValue()
        {
            _Updating = true;
            nudValue.DecimalPlaces = Ratio == 1 ? 0 : 1;
            decimal low = ToShown(_Minimum), high = ToShown(_Maximum);
            nudValue.Minimum = Math.Min(low, high);
            nudValue.Maximum = Math.Max(low, high);
            nudValue.Value = Math.Min(nudValue.Maximum, Math.Max(nudValue.Minimum, ToShown(_Value)));
            cbOptions.SelectedItem = cbOptions.Items.Cast<OptionItem>().FirstOrDefault(o => o.Value == _Value);
            _Updating = false;
            MarkChanged();
        }

        private void MarkChanged()
        {
            nudValue.BackColor = _Value == _SavedValue ? SystemColors.Window : Color.LightYellow;
        }

        private void UserEdit(int raw)
        {
            if (_Updating)
                return;
            _Value = raw;
            MarkChanged();
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        private void nudValue_ValueChanged(object sender, EventArgs e)
        {
            UserEdit(ToRaw(nudValue.Value));
        }

        private void cbOptions_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbOptions.SelectedItem is OptionItem item)
                UserEdit(item.Value);
        }

        private class OptionItem
        {
            public int Value;
            public string Text;
            public override string ToString() { return Text; }
        }
    }
}
