/*
 * Finds runtime\LorroTra.exe next to this assembly and starts it with the runtime folder as its
 * working directory, passing on each command-line argument after QuoteArgument re-quotes it. If
 * the file is missing, or any exception occurs, a message box is shown instead and nothing further
 * runs.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;

internal static class Program
{
    [STAThread]
    private static void Main(string[] args)
    {
        try
        {
            string appDir = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            string runtimeDir = Path.Combine(appDir, "runtime");
            string exe = Path.Combine(runtimeDir, "LorroTra.exe");
            if (!File.Exists(exe))
            {
                MessageBox.Show("Не найден runtime\\LorroTra.exe.\nПереустановите Nexora.", "Nexora", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            ProcessStartInfo psi = new ProcessStartInfo(exe);
            psi.WorkingDirectory = runtimeDir;
            psi.UseShellExecute = false;
            foreach (string arg in args)
            {
                // Each quoted argument is followed by a space, so the command line ends with one
                // trailing space.
                psi.Arguments += QuoteArgument(arg) + " ";
            }
            Process.Start(psi);
        }
        catch (Exception ex)
        {
            MessageBox.Show("Ошибка запуска Nexora: " + ex.Message, "Nexora", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    /// <summary>
    /// Wraps the argument in double quotes, escaping backslashes only where they precede a quote;
    /// for example, a\"b becomes "a\\\"b".
    /// </summary>
    private static string QuoteArgument(string arg)
    {
        StringBuilder sb = new StringBuilder("\"");
        int backslashes = 0;
        foreach (char ch in arg ?? string.Empty)
        {
            if (ch == '\\')
            {
                backslashes++;
                continue;
            }
            if (ch == '"')
            {
                sb.Append('\\', backslashes * 2 + 1);
            }
            else
            {
                sb.Append('\\', backslashes);
            }
            backslashes = 0;
            sb.Append(ch);
        }
        // Trailing backslashes are doubled so they cannot escape the closing quote; for example,
        // dir\ becomes "dir\\".
        sb.Append('\\', backslashes * 2);
        sb.Append('"');
        return sb.ToString();
    }
}
