using System;
using System.Windows.Forms;

namespace Serial_Port
{
	static class Program
	{
		/// <summary>
		/// The start: opens the main window.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new Serial_Port());
		}
	}
}
