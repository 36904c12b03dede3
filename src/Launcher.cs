using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

internal static class Launcher
{
    [STAThread]
    static int Main()
    {
        string psPath = null;
        try
        {
            string dir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            // Time-stamped and tagged with the process id, so no two launchers share one file.
            psPath = Path.Combine(Path.GetTempPath(), "PCDNS-jalrevia-" + DateTime.Now.ToString("HHmmssfff") + "-" + Process.GetCurrentProcess().Id + ".ps1");

            using (Stream resource = Assembly.GetExecutingAssembly().GetManifestResourceStream("PCDNS.ps1"))
            {
                // A missing resource falls through to the dialog and exit code 1.
                if (resource == null) throw new Exception("Embedded script not found");
                using (var output = File.Create(psPath))
                    resource.CopyTo(output);
            }

            // Set before Process.Start so the child inherits it, since a started process copies
            // this process's environment and later changes don't reach it.
            Environment.SetEnvironmentVariable("LORMENIA_DNS_TOOL_DIR", dir);
            var psi = new ProcessStartInfo("powershell.exe");
            psi.Arguments = "-NoProfile -STA -ExecutionPolicy Bypass -WindowStyle Hidden -File " + Quote(psPath);
            psi.UseShellExecute = false;
            psi.CreateNoWindow = true;
            using (Process p = Process.Start(psi))
            {
                p.WaitForExit();
                // The script's exit code becomes this launcher's.
                return p.ExitCode;
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message, "JalreVia Nornelix 商店", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return 1;
        }
        finally
        {
            if (File.Exists(psPath)) File.Delete(psPath);
        }
    }

    static string Quote(string s) { return "\"" + s.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\""; }
}
