/*
 * Shows a NumericUpDown in the property grid's drop-down, limited by the property's
 * MinMaxAttribute. GetEditStyle decides whether the drop-down button appears, and EditValue runs
 * the drop-down and converts the result back to the property's type.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace RemoteHandler
{
    /// <summary>
    /// Drop-down NumericUpDown editor for properties carrying a MinMaxAttribute. Properties without
    /// one are returned unchanged.
    /// </summary>
    public class NumericUpDownTypeEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            if (context == null || context.Instance == null) return base.GetEditStyle(context);
            // Read-only properties get no editor button. All others get a drop-down.
            return context.PropertyDescriptor.IsReadOnly ? UITypeEditorEditStyle.None : UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(ITypeDescriptorContext context, System.IServiceProvider provider, object value)
        {
            try
            {
                if (context == null || context.Instance == null || provider == null) return value;
                // Without the editor service no drop-down can be shown, so the value passes
                // through unchanged.
                if (!(((IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService))) is IWindowsFormsEditorService editorService)) return value;
                MinMaxAttribute minmax = (MinMaxAttribute)context.PropertyDescriptor.Attributes[typeof(MinMaxAttribute)];
                if (minmax != null)
                {
                    // The incoming value goes through PutInRange first, because
                    // NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum to
                    // Maximum.
                    NumericUpDown upDown = new NumericUpDown
                    {
                        Size = new Size(60, 120),
                        Minimum = minmax.Min,
                        Maximum = minmax.Max,
                        Increment = minmax.Increment,
                        DecimalPlaces = minmax.DecimalPlaces,
                        Value = minmax.PutInRange(value)
                    };
                    // DropDownControl blocks until the drop-down closes, so upDown.Value then
                    // holds the user's choice.
                    editorService.DropDownControl(upDown);
                    // The change is announced even when the user leaves the value unchanged.
                    context.OnComponentChanged();
                    // NumericUpDown.Value is a decimal, so it is converted to the property's
                    // declared type.
                    return System.Convert.ChangeType(upDown.Value, context.PropertyDescriptor.PropertyType);
                }
            }
            catch { }
            // Any exception, such as a failed conversion, leaves the original value in place.
            return value;
        }
    }
}
