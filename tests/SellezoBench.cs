using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using sellezo;

namespace Tests
{
    /// <summary>
    /// The MADAC server stand-in on a free port, and the real program started in a folder of its
    /// own whose madac.ini points it at that port, as a user would run them.
    /// </summary>
    sealed class SellezoBench : IDisposable
    {
        private sellezoMenu form;
        public sellezoMenu Form { get { return form; } }
        public readonly int Port;
        private string Folder;
        private Process server;

        public SellezoBench()
        {
            // Above 32767, as a bench may set it, and below the ports handed out for outgoing links.
            Port = 61000 + Process.GetCurrentProcess().Id % 4000;
            StartServer();
            try
            {
                Start();
            }
            catch
            {
                StopServer();
                throw;
            }
        }

        private void Start()
        {

            string main = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../sellezo"));
            Folder = Path.Combine(Path.GetTempPath(), "sellezo" + Port);
            Directory.CreateDirectory(Path.Combine(Folder, "Labels"));
            File.Copy(Path.Combine(main, "Labels/Labels.csv"), Path.Combine(Folder, "Labels/Labels.csv"), true);
            File.WriteAllLines(Path.Combine(Folder, "madac.ini"),
                new[] { "[Server]", "IP Address = localhost", "Port Number = " + Port, "[Company]", "Name = Test Bench" });
            Directory.SetCurrentDirectory(Folder);

            form = new sellezoMenu();
            Form.Show();
            if (!Pump(() => Form.myTxChannels.Count > 0 && Form.myRxChannels.Count > 0, 20000))
                throw new TimeoutException("the program did not connect to the stand-in");
        }

        public void StartServer()
        {
            ProcessStartInfo start = new ProcessStartInfo("mono", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MadacServer.exe") + " " + Port);
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.RedirectStandardError = true;
            server = Process.Start(start);
            server.StandardOutput.ReadLine(); // "listening on ..."
        }

        public void StopServer()
        {
            server.Kill();
            server.WaitForExit();
        }

        /// <summary>Runs the program's message loop until the condition holds or the time is up.</summary>
        public bool Pump(Func<bool> until, int milliseconds = 10000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                if (until()) return true;
                Thread.Sleep(10);
            }
            return until();
        }

        /// <summary>Runs the program's message loop for a while.</summary>
        public void Wait(int milliseconds)
        {
            Pump(() => false, milliseconds);
        }

        /// <summary>Asks the stand-in directly, as a second client, and returns its reply lines.</summary>
        public string[] Ask(string line)
        {
            using (TcpClient client = new TcpClient("localhost", Port))
            {
                NetworkStream stream = client.GetStream();
                byte[] bytes = Encoding.ASCII.GetBytes(line + "\r\n");
                stream.Write(bytes, 0, bytes.Length);
                stream.ReadTimeout = 500;
                StringBuilder reply = new StringBuilder();
                byte[] buffer = new byte[4096];
                try
                {
                    int n;
                    while ((n = stream.Read(buffer, 0, buffer.Length)) > 0)
                        reply.Append(Encoding.ASCII.GetString(buffer, 0, n));
                }
                catch (IOException) { }
                return reply.ToString().Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            }
        }

        /// <summary>
        /// Clicks the button with this text on the next message box the program shows; the timer
        /// returned stops once it has.
        /// </summary>
        public System.Windows.Forms.Timer AnswerMessageBox(string button)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box == null) return;
                timer.Stop();
                box.Controls.OfType<Button>().First(b => b.Text == button).PerformClick();
            };
            timer.Start();
            return timer;
        }

        /// <summary>Types this path into the next file dialog the program shows and clicks Open or Save.</summary>
        public void AnswerFileDialog(string path)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm");
                if (box == null) return;
                timer.Stop();
                // Mono's dialog opens in the folder it remembers from the last use, and refuses any
                // name while that folder is gone: the Personal button first goes to the home folder.
                Control personal = box.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).First(c => c.Text == "Personal");
                personal.GetType().GetMethod("PerformClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic).Invoke(personal, null);
                box.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                box.Controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
            };
            timer.Start();
        }

        /// <summary>The server goes first, so the program sees the link close while its window is there.</summary>
        public void Dispose()
        {
            if (!server.HasExited) StopServer();
            Pump(() => form.consolesystemState == statemachineStates.serverdisconnectState, 5000);
            form.enableContConnOptMnu.Checked = false;
            form.Dispose();
        }
    }
}
