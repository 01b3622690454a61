/*
 * Starts the Windows Forms message loop with frmTest as main window.
 */
using System;
using System.Windows.Forms;

namespace UMS
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new frmTest());
		}
	}
}
