/*
 * Drives the wizard's motor-group and keyboard-layout page, where radio buttons and picture boxes
 * choose the motor channel count and the digital and analog keyboard layouts. UpdateGroupControls
 * turns the current choice into the visibility and enabled state of controls, and into two device
 * settings. It first derives a group range from the group contents and loop count still stored on
 * _Device, then overwrites the loop count from the channel radio button, so its range check uses
 * the prior value. Picture-box clicks forward to the radio button with the same Tag, and the
 * checked-change handlers do nothing while _FireEvent is false.
 */
using System;
using System.Windows.Forms;

namespace RemoteHandler
{
    public partial class LMCV4WizardForm : Form
    {
        /// <summary>
        /// Recomputes the whole page from the radio buttons. Range is the number of groups the
        /// device currently uses, and NonAnalog is the number of groups the chosen keyboard layouts
        /// claim. KB collects keyboard-type flags from each checked layout. Both counts are
        /// compared at the end to show or hide the group warning.
        /// </summary>
        private void UpdateGroupControls()
        {
            Device.KEYBOARD_TYPE KB = Device.KEYBOARD_TYPE.KT_NONE;
            // Starts at 1 for group 0, which is counted even when it holds no items.
            UInt16 Range = 1;
            // Stays 0 when no keyboard layout is checked.
            UInt16 NonAnalog = 0;

            UpdateGroups();

            // Groups 1 to 3 each add one when they hold items and the stored loop count exceeds
            // their index; with items in groups 1 and 2 and a loop count of 3, Range becomes 3.
            if (_Device.GroupItems.Count > 0)
            {
                if (_Device.GroupItems[1].Count > 0)
                {
                    // Reads the loop count before the channel branch below overwrites it, so a
                    // change of channel count is reflected in Range only on the next call.
                    if (_Device["GenericSettings.MotorControlLoopCount"].Value > 1)
                    {
                        Range++;
                    }
                }
                if (_Device.GroupItems[2].Count > 0)
                {
                    if (_Device["GenericSettings.MotorControlLoopCount"].Value > 2)
                    {
                        Range++;
                    }
                }
                if (_Device.GroupItems[3].Count > 0)
                {
                    if (_Device["GenericSettings.MotorControlLoopCount"].Value > 3)
                    {
                        Range++;
                    }
                }
            }
            // Each channel count shows the group boxes up to that count and enables only the
            // checkboxes that put a motor into a group both of which exist.
            if (rbLMC4CH.Checked)
            {
                _Device["GenericSettings.MotorControlLoopCount"].Value = 4;
                grpLMC2GRP.Visible = true;
                grpLMC3GRP.Visible = true;
                grpLMC4GRP.Visible = true;

                chkGrp0M2.Enabled = true;
                chkGrp0M3.Enabled = true;
                chkGrp0M4.Enabled = true;

                chkGrp1M2.Enabled = true;
                chkGrp1M3.Enabled = true;
                chkGrp1M4.Enabled = true;

                chkGrp2M3.Enabled = true;
                chkGrp2M4.Enabled = true;

                chkGrp3M4.Enabled = true;
                rbLD63d.Enabled = true;
                rbLD62m2d.Enabled = true;
            }
            else if (rbLMC3CH.Checked)
            {
                _Device["GenericSettings.MotorControlLoopCount"].Value = 3;
                grpLMC2GRP.Visible = true;
                grpLMC3GRP.Visible = true;
                grpLMC4GRP.Visible = false;
                chkGrp0M2.Enabled = true;
                chkGrp0M3.Enabled = true;
                chkGrp0M4.Enabled = false;
                chkGrp1M2.Enabled = true;
                chkGrp1M3.Enabled = true;
                chkGrp1M4.Enabled = false;
                chkGrp2M3.Enabled = true;
                chkGrp2M4.Enabled = false;
                chkGrp3M4.Enabled = false;
                rbLD63d.Enabled = true;
                rbLD62m2d.Enabled = true;
            }
            else if (rbLMC2CH.Checked)
            {
                _Device["GenericSettings.MotorControlLoopCount"].Value = 2;
                grpLMC2GRP.Visible = true;
                grpLMC3GRP.Visible = false;
                grpLMC4GRP.Visible = false;
                chkGrp0M2.Enabled = true;
                chkGrp0M3.Enabled = false;
                chkGrp0M4.Enabled = false;
                chkGrp1M2.Enabled = true;
                chkGrp1M3.Enabled = false;
                chkGrp1M4.Enabled = false;
                chkGrp2M3.Enabled = false;
                chkGrp2M4.Enabled = false;
                chkGrp3M4.Enabled = false;
                // The three-digital layout needs more than two channels, so it is disabled and
                // unchecked here so that its flag cannot enter KB.
                rbLD63d.Enabled = false;
                rbLD62m2d.Enabled = true;
                rbLD63d.Checked = false;
            }
            else if (rbLMC1CH.Checked)
            {
                _Device["GenericSettings.MotorControlLoopCount"].Value = 1;
                grpLMC2GRP.Visible = false;
                grpLMC3GRP.Visible = false;
                grpLMC4GRP.Visible = false;
                chkGrp0M2.Enabled = false;
                chkGrp0M3.Enabled = false;
                chkGrp0M4.Enabled = false;
                chkGrp1M2.Enabled = false;
                chkGrp1M3.Enabled = false;
                chkGrp1M4.Enabled = false;
                chkGrp2M3.Enabled = false;
                chkGrp2M4.Enabled = false;
                chkGrp3M4.Enabled = false;
                rbLD63d.Enabled = false;
                rbLD62m2d.Enabled = false;
            }

            // Analog choices are re-enabled each time so that a restriction applied on an earlier
            // call does not persist after the digital layout changes.
            grpAnalog.Enabled = true;
            rbLM21d.Enabled = true;
            rbLM42m1d.Enabled = true;
            rbLM42d.Enabled = true;
            // The labels tell which groups the analog layouts will occupy, based on how many
            // groups the digital layout takes first.
            if (rbLD2.Checked)
            {
                NonAnalog = 1;
                KB |= Device.KEYBOARD_TYPE.KT_LD2_1D;
                if (rbLMC1CH.Checked)
                {
                    lblLM21dGroup.Text = "";
                    lblLM42m1dGroup.Text = "";
                    lblLM42dGroup.Text = "";
                    grpAnalog.Enabled = false;
                }
                else
                {
                    lblLM21dGroup.Text = "Group 2";
                    lblLM42m1dGroup.Text = "Group 2";
                    lblLM42dGroup.Text = "Group 2 & Group 3";
                }
            }
            else if (rbLD64m1d.Checked)
            {
                // Claims every group in Range, so checking any analog layout as well makes
                // NonAnalog exceed Range and shows the warning.
                NonAnalog = Range;
                KB |= Device.KEYBOARD_TYPE.KT_LD6_4M_1D;
                if (rbLMC1CH.Checked)
                {
                    lblLM21dGroup.Text = "";
                    lblLM42m1dGroup.Text = "";
                    lblLM42dGroup.Text = "";
                    grpAnalog.Enabled = false;
                }
                else if (rbLMC2CH.Checked)
                {
                    // With two channels, no two-group analog layout fits beside this digital
                    // layout.
                    rbLM42d.Checked = false;
                    rbLM42d.Enabled = false;
                }
                else if (rbLMC3CH.Checked)
                {
                }
                else
                {
                    lblLM21dGroup.Text = "Group 3";
                    lblLM42m1dGroup.Text = "Group 3";
                    lblLM42dGroup.Text = "Group 3 & Group 4";
                }
            }
            else if (rbLD62m2d.Checked)
            {
                // This layout takes two groups, leaving room only for a one-group analog layout on
                // three channels.
                NonAnalog = 2;
                KB |= Device.KEYBOARD_TYPE.KT_LD6_2M_2D;
                if (rbLMC2CH.Checked)
                {
                    grpAnalog.Enabled = false;
                    rbLM21d.Checked = false;
                    rbLM42m1d.Checked = false;
                    rbLM42d.Checked = false;
                    lblLM21dGroup.Text = "";
                    lblLM42m1dGroup.Text = "";
                    lblLM42dGroup.Text = "";
                }
                else if (rbLMC3CH.Checked)
                {
                    grpAnalog.Enabled = true;
                    rbLM42d.Checked = false;
                    rbLM42d.Enabled = false;
                    lblLM21dGroup.Text = "Group 3";
                    lblLM42m1dGroup.Text = "Group 3";
                    lblLM42dGroup.Text = "";
                }
                else
                {
                    lblLM21dGroup.Text = "Group 3";
                    lblLM42m1dGroup.Text = "Group 3";
                    lblLM42dGroup.Text = "Group 3 & Group 4";
                }
            }
            else if (rbLD63d.Checked)
            {
                NonAnalog = 3;
                KB |= Device.KEYBOARD_TYPE.KT_LD6_3D;
                lblLM21dGroup.Text = "Group 4";
                lblLM42m1dGroup.Text = "Group 4";
                lblLM42dGroup.Text = "";

                // A two-group analog layout does not fit beside three digital groups.
                rbLM42d.Enabled = false;
                if (rbLMC3CH.Checked)
                {
                    grpAnalog.Enabled = false;
                    rbLM21d.Checked = false;
                    rbLM42m1d.Checked = false;
                    rbLM42d.Checked = false;
                }
                if (rbLMC4CH.Checked)
                {
                    // On four channels, an existing two-group analog choice is moved to the
                    // one-group layout rather than dropped.
                    if (rbLM42d.Checked == true)
                    {
                        rbLM21d.Checked = true;
                    }
                    grpAnalog.Enabled = true;
                    rbLM42d.Enabled = false;
                }
            }
            // Both branches add one: 0 becomes 1 and n becomes n+1.
            if (rbLM21d.Checked)
            {
                if (NonAnalog == 0)
                {
                    NonAnalog = 1;
                }
                else
                {
                    NonAnalog++;
                }
                KB |= Device.KEYBOARD_TYPE.KT_LM2_1D;
            }
            if (rbLM42m1d.Checked)
            {
                if (NonAnalog == 0)
                {
                    NonAnalog = 1;
                }
                else
                {
                    NonAnalog++;
                }
                KB |= Device.KEYBOARD_TYPE.KT_LM4_2M_1D;
            }
            // This layout takes two groups, so both branches add two.
            if (rbLM42d.Checked)
            {
                if (NonAnalog == 0)
                {
                    NonAnalog = 2;
                }
                else
                {
                    NonAnalog += 2;
                }
                KB |= Device.KEYBOARD_TYPE.KT_LM4_2D;
            }
            // Example: with four channels and Range 4, the LD6_2M_2D layout (2) plus the LM4_2D
            // layout (+2) gives 4 and hides the warning; choosing LM2_1D instead gives 3 and shows
            // it. With no group items, the label keeps its previous state.
            if (_Device.GroupItems.Count > 0)
            {
                if (Range != NonAnalog)
                {
                    lblGrouWarning.Visible = true;
                }
                else
                {
                    lblGrouWarning.Visible = false;
                }
            }
            // The combined KEYBOARD_TYPE flags are stored as one 16-bit value.
            _Device["KeyboardSettings.KeyboardType"].Value = (UInt16)KB;
        }

        /// <summary>
        /// Resets the group assignment so that motor n+1 goes into group n. It clears the digital
        /// and analog layout choices and then recomputes the page.
        /// </summary>
        private void RbLMC2CH_CheckedChanged(object sender, EventArgs e)
        {
            if (!_FireEvent)
            {
                return;
            }
            // Group 0 gets motor 1, group 1 gets motor 2, and so on.
            chkGrp0M1.Checked = true;
            chkGrp1M2.Checked = true;
            chkGrp2M3.Checked = true;
            chkGrp3M4.Checked = true;
            rbNodigital.Checked = true;
            rbNoAnalog.Checked = true;
            UpdateGroupControls();
        }

        /// <summary>
        /// Picks the radio button in the clicked picture's GroupBox whose Tag matches the picture's
        /// Tag, but only if the device reports at least that many motors.
        /// </summary>
        private void PbMOT_Click(object sender, EventArgs e)
        {
            PictureBox pb = sender as PictureBox;

            // Tag must hold integer text, or int.Parse throws.
            int tag = int.Parse(pb.Tag.ToString());

            GroupBox gb = pb.Parent as GroupBox;

            // Only RadioButton children are checked, and each one's Tag must also parse as an
            // integer.
            foreach (Control control in gb.Controls)
            {
                if (control is RadioButton)
                {
                    RadioButton rb = control as RadioButton;
                    int buttonTag = int.Parse(rb.Tag.ToString());

                    if (buttonTag == tag && _Device["SelfDescriptor.MaxMotorCount"].Value >= tag)
                    {
                        // Returns at once, so the reset below runs only when no matching button
                        // was found.
                        rb.Checked = true;
                        return;
                    }
                }
            }
            // Runs the reset directly, with placeholder arguments; it still returns early while
            // _FireEvent is false.
            RbLMC2CH_CheckedChanged(EventArgs.Empty, EventArgs.Empty);
        }

        /// <summary>
        /// Same lookup as PbMOT_Click, but it skips disabled buttons so that a layout
        /// UpdateGroupControls has ruled out cannot be chosen, and it recomputes the page itself.
        /// When nothing matches, nothing happens.
        /// </summary>
        private void PbLD_Click(object sender, EventArgs e)
        {
            PictureBox pb = sender as PictureBox;

            int tag = int.Parse(pb.Tag.ToString());

            GroupBox gb = pb.Parent as GroupBox;

            foreach (Control control in gb.Controls)
            {
                if (control is RadioButton)
                {
                    RadioButton rb = control as RadioButton;
                    int buttonTag = int.Parse(rb.Tag.ToString());

                    if (buttonTag == tag && rb.Enabled)
                    {
                        rb.Checked = true;
                        UpdateGroupControls();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Shared handler for the layout radio buttons, which recomputes the page only when events
        /// are enabled.
        /// </summary>
        private void RbLD_CheckedChanged(object sender, EventArgs e)
        {
            if (!_FireEvent)
            {
                return;
            }
            UpdateGroupControls();
        }

        private void BtnResetPosition_Click(object sender, EventArgs e)
        {
            // Writes 1 to the ResetPosition register under the MotorControl name prefix.
            _Device.SetGroupRegister(MotorControl + "ResetPosition", 1);
        }

        private void btnMoveALittleBit_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Releases the components container only on explicit disposal, then lets Form release the
        /// rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
