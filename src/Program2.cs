using System;
using System.Windows.Forms;

static class Program2
{
	[STAThread]
	static void Main (string[] args)
	{
		Program.Main (args);
	}
}
