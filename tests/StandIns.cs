using DevExpress.XtraGrid;
using DXApplication3.LIB;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace DXApplication3.Tests
{
    /// <summary>
    /// The SQL Server stand-in on a free port of 127.0.0.1, with the main categories given; Calls
    /// holds the procedure calls that it has received.
    /// </summary>
    sealed class SqlServerProcess : IDisposable
    {
        public readonly string Port = FreePort();
        private readonly List<string> lines = new List<string>();
        private readonly Process process;

        public SqlServerProcess(params string[] basics)
        {
            string file = Path.GetTempFileName();
            File.WriteAllLines(file, basics);
            var start = new ProcessStartInfo("mono", string.Format("SqlServer.exe {0} \"{1}\"", Port, file))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
            };
            process = new Process { StartInfo = start };
            process.OutputDataReceived += (sender, e) => { if (e.Data != null) lock (lines) lines.Add(e.Data); };
            process.Start();
            process.BeginOutputReadLine();
            WaitFor("listening");
        }

        public string[] Calls
        {
            get { lock (lines) return lines.Where(l => l.StartsWith("RPC ")).ToArray(); }
        }

        /// <summary>
        /// Waits until the stand-in has written a line that starts with the text given.
        /// </summary>
        public void WaitFor(string start)
        {
            for (int i = 0; i < 200; i++, Thread.Sleep(50))
                lock (lines)
                    if (lines.Any(l => l.StartsWith(start))) return;
            throw new TimeoutException("The SQL Server stand-in wrote no line starting with " + start);
        }

        public static string FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port.ToString();
        }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
        }
    }

    /// <summary>
    /// Starts the Basic screen as Program.Main does, on an Env.ini that points at the port given,
    /// in a shown window. Each message box that the screen opens is closed, and its text kept.
    /// </summary>
    sealed class BasicWindow : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        private readonly Form form = new Form();
        private readonly System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 50 };
        private readonly Basic basic;

        public BasicWindow(string port)
        {
            Settings.UseEnvIni("[DB]\nIP=127.0.0.1\nPORT=" + port + "\nID=sa\nPWD=\nNAME=DXApplication3\n");
            closer.Tick += CloseMessageBoxes;
            closer.Start();
            login.GetIni();
            basic = new Basic { Dock = DockStyle.Fill };
            form.ClientSize = basic.Size;
            form.Controls.Add(basic);
            form.Show();
            Application.DoEvents();
        }

        private void CloseMessageBoxes(object sender, EventArgs e)
        {
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
            {
                // Mono's message box keeps its text in this field.
                Messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                box.Close();
            }
        }

        public Control Find(string name)
        {
            return basic.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// The texts that the grid named shows in its one visible column.
        /// </summary>
        public string[] Shown(string grid)
        {
            Application.DoEvents();
            return Grid(grid).Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).ToArray();
        }

        public void ClickRow(string grid, int row)
        {
            var click = new DataGridViewCellMouseEventArgs(0, row, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            typeof(DataGridView).GetMethod("OnCellMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Grid(grid), new object[] { click });
            Application.DoEvents();
        }

        public void Click(string button)
        {
            ((Button)Find(button)).PerformClick();
            Application.DoEvents();
        }

        private DataGridView Grid(string name)
        {
            return (DataGridView)((GridControl)Find(name)).Controls[0];
        }

        public void Dispose()
        {
            closer.Dispose();
            form.Dispose();
        }
    }
}
