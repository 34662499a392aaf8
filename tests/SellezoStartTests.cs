/*
 * Starts the real menu form in the program's own folder, with no server, and checks its panes,
 * label table and first status message. Also checks the ini reader against a temporary file. Then
 * it drives the form's TCP link against a local listener, to show that a line split across two
 * reads is rebuilt and that a closed peer moves the form to the disconnected state.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using sellezo;
using Xunit;

namespace Tests
{
    public class SellezoStartTests
    {
        // The program starts where Labels/Labels.csv is found, beside its main code.
        static sellezoMenu StartForm()
        {
            // The path is relative to the test binaries, so the form reads Labels/Labels.csv and
            // its settings from the sellezo folder.
            Directory.SetCurrentDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../sellezo"));
            return new sellezoMenu();
        }

        [Fact]
        public void MainWindowHasPanesAndLabelTable()
        {
            using (sellezoMenu form = StartForm())
            {
                Assert.Equal(2, form.myUCtrlTx429.Count);
                // Two lines of the file do not become table rows, so the row count is the line
                // count minus two.
                Assert.Equal(File.ReadAllLines("Labels/Labels.csv").Length - 2, form.lbldeftable.Rows.Count);
                // The Labels Definition grid lists the table's rows.
                Assert.Equal(form.lbldeftable.Rows.Count, ((BindingSource)((DataGridView)form.tabPageLbls.Controls[0]).DataSource).Count);
                Assert.StartsWith("Connecting to Server <localhost, 2050>", form.txtMessage.Text);
            }
        }

        [Fact]
        public void IniFileReadsKeyOfItsSection()
        {
            string path = Path.GetTempFileName();
            File.WriteAllLines(path, new[] { "[Server]", "IP Address = 10.1.2.3", "Port Number=2051", "[Company]", "Name = ACME Avionics" });

            IniFile ini = new IniFile();
            Assert.Equal("10.1.2.3", ini.IniReadValue("Server", "IP Address", path));
            Assert.Equal("2051", ini.IniReadValue("Server", "Port Number", path));
            Assert.Equal("ACME Avionics", ini.IniReadValue("Company", "Name", path));
            // Port Number exists only under Server, so reading it under Company gives an empty
            // string. Lookups are scoped to a section, and spaces around "=" make no difference.
            Assert.Equal("", ini.IniReadValue("Company", "Port Number", path));
            File.Delete(path);
        }

        [Fact]
        public void ReceivedLinesFillTheRingAcrossReads()
        {
            using (sellezoMenu form = StartForm())
            {
                // Port 0 lets the system pick a free port, which is then read back from
                // LocalEndpoint.
                TcpListener server = new TcpListener(IPAddress.Loopback, 0);
                server.Start();
                sellezoTCP link = form.conversationHandle;
                link.ipAddress = "127.0.0.1";
                link.portNumber = ((IPEndPoint)server.LocalEndpoint).Port;
                // connectToTCPServer replaces sClient, so clientTCPRead must come after it to read
                // from the new client.
                Assert.True(link.connectToTCPServer());
                link.clientTCPRead();
                TcpClient peer = server.AcceptTcpClient();

                // The second line is cut by the end of the first read and completed by the next.
                byte[] first = Encoding.ASCII.GetBytes("USB = PASS\r\nUUT = ");
                peer.GetStream().Write(first, 0, first.Length);
                // Waiting here keeps the two writes in separate reads. The first read keeps "UUT =
                // " as the unfinished part and puts only "USB = PASS" in slot 0.
                Assert.True(link.doInterpret.WaitOne(5000));
                byte[] second = Encoding.ASCII.GetBytes("PASS\r\n");
                peer.GetStream().Write(second, 0, second.Length);
                Assert.True(link.doInterpret.WaitOne(5000));

                Assert.Equal(new[] { "USB = PASS" }, link.bufferSplit[0]);
                Assert.Equal(new[] { "UUT = PASS" }, link.bufferSplit[1]);
                // After the second read, "UUT = " plus "PASS" fills slot 1 and ptrWrite moves from
                // 1 to 2.
                Assert.Equal(2, link.ptrWrite);

                // A closed link puts the form in the disconnected state.
                peer.Close();
                // ReceiveLines sets the state on its own thread once Read returns 0, so this polls
                // for up to 50 × 100 ms = 5 s.
                for (int i = 0; i < 50 && form.consolesystemState != statemachineStates.serverdisconnectState; i++) Thread.Sleep(100);
                Assert.Equal(statemachineStates.serverdisconnectState, form.consolesystemState);
                server.Stop();
            }
        }
    }
}
