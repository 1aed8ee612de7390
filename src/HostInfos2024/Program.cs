using System;
using System.Windows.Forms;

namespace HostInfos2024
{
	static class Program
	{
		/// <summary>
		/// Entry point: the criteria can be edited only in dev mode.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new Form_hostinfo(Services.is_dev_mode()));
		}
	}
}
