/*
 * Declares, inside the partial form class, a nested enumeration naming the wizard's steps from
 * Start to Finish.
 */
using System.Management;
using System.Net.Sockets;
using System.Windows.Forms;
using Microsoft.Win32;
using RemoteHandler.Properties;

namespace RemoteHandler
{
	public partial class LMCV4WizardForm : Form
	{
		/// <summary>
		/// No explicit values are given, so members number 0 to 12 in declared order: Start is 0,
		/// Finish is 12.
		/// </summary>
		public enum WizardSteps
		{
			Start,
			Groups,
			GenericSettings,
			Basic,
			Directions,
			SensorlessMode,
			DistanceSetup,
			ReferenceMode,
			MotorSpecificSettings,
			ErrorSettings,
			AdjustmentsSettings,
			WifiSettings,
			Finish,
		}
	}
}
