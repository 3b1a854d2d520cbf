using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ExcelHost;
using QuadaLio;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QuadaLio.Tests
{
    /// <summary>
    /// Starts the add-in the way the host does, in an AppData folder of its own (the templates
    /// installed there as the README's start command does), and drives its windows.
    /// </summary>
    static class Harness
    {
        public static readonly string AppData = Path.Combine(Path.GetTempPath(), "quadalio-tests-" + Process.GetCurrentProcess().Id);

        static Harness()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", AppData);
            Directory.CreateDirectory(Path.Combine(AppData, "ICAPXL", "Templates"));
            File.Copy(Path.Combine(Path.GetDirectoryName(typeof(ThisAddIn).Assembly.Location), "Template.xml"),
                Path.Combine(AppData, "ICAPXL", "Templates", "Template.xml"), true);
        }

        public static string ConnectionsFile
        {
            get { return Path.Combine(AppData, "ICAPXL", "Connections.xml"); }
        }

        /// <summary>A new host, with the saved connections given as XML (none when null).</summary>
        public static HostForm StartHost(string connectionsXml = null)
        {
            File.Delete(ConnectionsFile);
            if (connectionsXml != null)
                File.WriteAllText(ConnectionsFile, "<configuration>" + connectionsXml + "</configuration>");
            HostForm host = new HostForm();
            host.Show();
            Pump(() => false, 100);
            return host;
        }

        public static string Connection(string alias, string type, bool autoLogin, string user = "trader")
        {
            return "<connection><alias>" + alias + "</alias><userid>" + user + "</userid><password>pw</password><host>localhost</host>" +
                "<port>7001</port><type>" + type + "</type><autologin>" + autoLogin.ToString().ToLower() + "</autologin></connection>";
        }

        /// <summary>Presses the ribbon button with this label.</summary>
        public static void Press(HostForm host, string label)
        {
            host.Ribbon.Controls.Cast<Button>().Single(b => b.Text == label).PerformClick();
        }

        /// <summary>Presses a ribbon button and returns the window that it opened, shown.</summary>
        public static T Open<T>(HostForm host, string label) where T : Form
        {
            Press(host, label);
            T form = Application.OpenForms.OfType<T>().Last();
            Pump(() => false, 200);
            return form;
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static void Click(Form form, string button)
        {
            Field<Button>(form, button).PerformClick();
        }

        /// <summary>Runs the message loop until the condition holds or the time is up.</summary>
        public static bool Pump(Func<bool> until, int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                if (until())
                    return true;
                System.Threading.Thread.Sleep(20);
            }
            return until();
        }

        public static string Cell(HostForm host, int row, int col)
        {
            return Convert.ToString(host.Grid[col, row].Value);
        }
    }
}
