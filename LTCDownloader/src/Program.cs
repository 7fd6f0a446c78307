using System;
using System.Windows.Forms;

namespace LTCDownloader
{
	/// <summary>
	/// Entry point. STAThread is required by Windows Forms for its message loop, clipboard and
	/// dialogs. The arguments are read by MainForm through Environment.GetCommandLineArgs.
	/// </summary>
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new MainForm());
		}
	}
}
