using System.ComponentModel;

namespace RemoteHandler
{
    public partial class WizardForm
    {
        /// <summary>
        /// Wizard pages. Each page other than Start is one bit of the 16-bit access mask kept in
        /// GenericSettings.WizardAccess (or ModbusPass3) and in the licence; a mask of 0 or 0xFFFF
        /// shows every page. Start is 0 and so is always shown.
        /// </summary>
        public enum WizardSteps
        {
            [Description("Start")]
            Start = 0,
            [Description("Basic settings")]
            Basic = 0x0001,
            [Description("Travel settings")]
            Directions = 0x0002,
            [Description("Distance setup")]
            DistanceSetup = 0x0004,
            [Description("Reference mode")]
            ReferenceMode = 0x0008,
            [Description("Table specific settings")]
            TableSpecificSettings = 0x0010,
            [Description("Generic settings")]
            GenericSettings = 0x0020,
            [Description("User settings")]
            UserSettings = 0x0040,
            [Description("I2t settings")]
            I2tSettings = 0x0080,
            [Description("Collision settings")]
            CollisionSettings = 0x0100,
            [Description("Error settings")]
            ErrorSettings = 0x0200,
            [Description("Safety settings")]
            SafetySettings = 0x0400,
            [Description("Adjustments")]
            AdjustmentsSettings = 0x0800,
            [Description("Wi-Fi settings")]
            WifiSettings = 0x1000,
            [Description("Admin page")]
            AdminPage = 0x2000,
            [Description("Finish")]
            Finish = 0x4000
        }
    }
}
