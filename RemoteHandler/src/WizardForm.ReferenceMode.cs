/*
 * Maps the wizard's reference-mode controls onto `_Device` settings, addressed by string key
 * through its indexer. The radio buttons each write a pair of reference-mode values, and two
 * checkboxes are combined into one keyboard request-mode bit mask. Activating the form refreshes
 * the controls, and disposal releases `components`.
 */
using System;
using System.Windows.Forms;

namespace RemoteHandler
{
    public partial class WizardForm : System.Windows.Forms.Form
    {
        private void RbRefRun_CheckedChanged(object sender, EventArgs e)
        {
            // While `_FireEvent` is false, the change is ignored and `_Device` is left untouched.
            if (!_FireEvent) return;

            RadioButton rb = sender as RadioButton;
            string rbValue = rb.Tag.ToString();
            // The button's Tag picks the value pair; for example, "2" writes Direction 0 and
            // TwoWayReference 1. A Tag outside "0" to "3" writes nothing.
            switch (rbValue)
            {
                case "0":
                    _Device["ReferenceModeSettings.Direction"].Value = 0;
                    _Device["ReferenceModeSettings.TwoWayReference"].Value = 0;
                    break;
                case "1":
                    _Device["ReferenceModeSettings.Direction"].Value = 1;
                    _Device["ReferenceModeSettings.TwoWayReference"].Value = 0;
                    break;
                case "2":
                    _Device["ReferenceModeSettings.Direction"].Value = 0;
                    _Device["ReferenceModeSettings.TwoWayReference"].Value = 1;
                    break;
                case "3":
                    _Device["ReferenceModeSettings.Direction"].Value = 0;
                    _Device["ReferenceModeSettings.TwoWayReference"].Value = 2;
                    break;
            }
        }
                        
        private void WizardForm_Activated(object sender, EventArgs e)
        {
            UpdateControls();
        }

        private void chkRefMode_Click(object sender, EventArgs e)
        {
            int i = int.Parse((sender as CheckBox).Tag.ToString());
            // The mask is rebuilt from both boxes, whichever one was clicked: both checked gives
            // 0x0006, and neither gives 0.
            ushort final = 0;
            if (chkRefMode2.Checked) final |= 0x0002;
            if (chkRefMode4.Checked) final |= 0x0004;
            _Device["KeyboardSettings.ReferenceRequestMode"].Value = final;
        }
        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
