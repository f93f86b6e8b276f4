using System;
using System.Windows.Forms;

namespace Coordinator
{
	static class Program
	{
		/// <summary>
		/// The main entry point for the application: the Options dialog, shown modally.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			using (frmOptions options = new frmOptions())
			{
				options.ShowDialog();
			}
		}
	}
}
