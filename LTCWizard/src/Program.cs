/*
 * Sets visual styles and default text rendering, then runs MainForm's message loop until it
 * closes.
 */
using System;
using System.Windows.Forms;
using RemoteHandler;

namespace LTCWizard
{
	static class Program
	{        
		/// <summary>
		/// Der Haupteinstiegspunkt für die Anwendung.
		/// </summary>
		[STAThread]
		static void Main()
		{            
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new MainForm());			
		}
	}		
}
