using System;
using System.Windows.Forms;

static class EntryPoint
{
	[STAThread]
	static void Main (string[] args)
	{
		Program.Main (args);
	}
}
