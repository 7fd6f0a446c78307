/*
 * Starts the service application: enables visual styles, then runs MainForm's message loop until
 * that form closes.
 */
global using AppInfo = LTCWizard.AppInfo;
using System;
using System.Windows.Forms;

namespace ServiceApplication
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			// Must run before any window is created, so it stays ahead of constructing MainForm.
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new MainForm());
		}
	}
}
