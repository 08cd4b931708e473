using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Security.Principal;

internal static class Program
{
    static string newLine = Environment.NewLine;
    [STAThread]
    internal static void Main(string[] _args)
    {
        // Both handlers are attached before any form or dialog is created, so a failure in the
        // notice dialog or the elevation check is still reported and written to the crash file.
        AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(Application_UnhandledException);
        Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_UIThreadException);
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        Check();
        bool _elevated = isElevated();
        if (_elevated)
        {
            // Only the first argument is passed to the main form; any further arguments are
            // ignored.
            if (_args.Length != 0)
                Application.Run(new MainForm(_args[0]));
            else
                Application.Run(new MainForm());
        }
        else
            MessageBox.Show("Please Run as Administrator/Elevate", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
    }
    /// <summary>
    /// Shows the notice dialog until it is accepted once for "0.35"; any result other than OK kills
    /// the process at once, before the elevation check runs.
    /// </summary>
    static void Check()
    {
        string _value = InstallPathRegistry.ReadInstallPath();
        if (_value != "0.35")
        {
            FileViewerForm _msgbx = new FileViewerForm();
            if (_msgbx.ShowDialog() == DialogResult.OK)
            {
                // Recorded only after OK, so a cancelled or closed dialog makes it appear again on
                // the next start.
                InstallPathRegistry.WriteInstallPath("0.35");
            }
            else
            {
                Process.GetCurrentProcess().Kill();
            }
        }
    }

    static bool isElevated()
    {
        WindowsPrincipal principal = new WindowsPrincipal(WindowsIdentity.GetCurrent());
        return principal.IsInRole(WindowsBuiltInRole.Administrator);
    }
    /// <summary>
    /// Non-UI exceptions cannot be recovered here, so the app exits even if writing the report or
    /// showing it throws.
    /// </summary>
    public static void Application_UnhandledException(object sender, UnhandledExceptionEventArgs e)
    {
        try
        {
            string _crash = WriteCrashReport((Exception)e.ExceptionObject);
            MessageBox.Show(_crash, "Visual Bcd - Unhandled Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        finally
        {
            Application.Exit();
        }
    }
    public static void Application_UIThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
    {
        // Starts as Abort so that if writing the report throws, the finally block still exits the
        // app.
        DialogResult _res = DialogResult.Abort;
        try
        {
            string _crash = WriteCrashReport(e.Exception);
            _res = MessageBox.Show(_crash, "Visual Bcd - Application Exception", MessageBoxButtons.AbortRetryIgnore, MessageBoxIcon.Error);
        }
        finally
        {
            // Retry and Ignore both continue running; only Abort ends the app.
            if (_res == DialogResult.Abort)
                Application.Exit();
        }
    }
    static string WriteCrashReport(Exception e)
    { 
        string _path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        _path += @"\VisualBcd_crash.txt";
        string _report = newLine + "-------" + newLine + "Crash" + newLine + "-------" + _path + "-------" +
        newLine + "System Info:" + newLine + StringTable.DecodeString(234149129) + newLine + newLine + StringTable.DecodeString(234149146) + Application.ProductName + " version: " + Application.ProductVersion + newLine +
  e.Message + newLine + e.StackTrace + newLine;
        // Opened in append mode, so each crash adds a block to the same file in Documents instead
        // of overwriting earlier reports.
        StreamWriter _sw = new StreamWriter(_path, true);
        _sw.Write(_report);
        _sw.Flush();
        _sw.Close();
        return _report;
    }
}
