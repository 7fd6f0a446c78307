/*
 * Declares the wizard's steps, inside the partial LMCWizardForm class, as a nested enum with
 * explicit numbers.
 */
using System.Net.Sockets;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace RemoteHandler
{
    public partial class LMCWizardForm : Form
    {
        #region enums
        /// <summary>
        /// The numbers run without gaps from 0 to 11 in declaration order, so inserting a step
        /// means renumbering every later member.
        /// </summary>
        public enum WizardSteps
        {
            Start = 0,
            GenericSettings = 1,
            Basic = 2,
            Directions = 3,
            SensorlessMode = 4,
            DistanceSetup = 5,
            ReferenceMode = 6,
            MotorSpecificSettings = 7,
            ErrorSettings = 8,
            AdjustmentsSettings = 9,
            WifiSettings = 10,
            Finish = 11
        }
        #endregion
    }
}
