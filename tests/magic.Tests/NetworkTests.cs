/*
 * Tests the main window's listen button over real TCP. It picks a free port, authorises only this
 * machine's first address, and starts listening. It then checks that the tray icon and status bar
 * show the on message, and that a client sending a VID-HOSP record gets back the same ANO-HOSP a
 * local Magic computes, followed by '\0'. Once the authorised list is emptied, the same client
 * gets nothing and a denial is logged. Settings are reset afterwards so the next test starts from
 * defaults.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using magic.Properties;
using QUATEVIA.API.PP.COMMUN.MAGIC;
using Xunit;

namespace magic.Tests
{
    public class NetworkTests
    {
        /// <summary>
        /// Sends one record to the service as a client does, and reads the reply up to '\0'.
        /// </summary>
        private static string Send(IPAddress address, int port, string record)
        {
            using (TcpClient client = new TcpClient())
            {
                client.Connect(address, port);
                // If the service never closes the socket, the 10 s receive timeout makes the read
                // below throw rather than hang the test.
                client.ReceiveTimeout = 10000;
                NetworkStream stream = client.GetStream();
                // The service reads and writes with the system encoding, so the client does too.
                byte[] bytes = Encoding.Default.GetBytes(record);
                stream.Write(bytes, 0, bytes.Length);
                // ReadToEnd returns only when the service closes the connection, so a refused
                // client yields an empty string.
                return new System.IO.StreamReader(stream, Encoding.Default).ReadToEnd();
            }
        }

        private static void WaitUntil(Func<bool> condition)
        {
            // Each Ui.Pump runs about 20 message-loop passes with 10 ms sleeps, so this gives up
            // after roughly 20 s without failing; the assertion that follows reports the failure.
            for (int i = 0; i < 100 && !condition(); i++)
            {
                Ui.Pump();
            }
        }

        [Fact]
        public void Listen_AnswersAnAuthorisedClientOnly_AndShowsOnOff()
        {
            // Binding port 0 lets the system choose a free port; stopping at once releases it for
            // the service to bind.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            // The service listens on the first address of this machine's name, and sees a local
            // client coming from it.
            IPAddress address = Dns.GetHostEntry(Dns.GetHostName()).AddressList[0];
            Settings.Default.PortNumber = port;
            Settings.Default.ListeIpAuth.Clear();
            Settings.Default.ListeIpAuth.Add(address.ToString());
            Form1 form = Ui.ShowMain();
            ToolStripButton listen = Ui.Get<ToolStripButton>(form, "butListen");
            TextBox console = Ui.Get<TextBox>(form, "txtConsole");
            try
            {
                listen.PerformClick();
                Assert.Equal(string.Format(Resource1.on_msg, port), Ui.Get<NotifyIcon>(form, "iconNotify").Text);
                Assert.Equal(Ui.Get<NotifyIcon>(form, "iconNotify").Text, Ui.Get<ToolStripStatusLabel>(form, "sbPanel1").Text);
                System.Threading.Thread.Sleep(500);

                // The expected reply comes from running the same record through a separate Magic,
                // initialised before Process.
                string record = Records.Vid(2011);
                Magic magic = new Magic();
                magic.Init();
                magic.VidHosp = record;
                magic.Process();
                // The console lines name the client by both its address and this resolved host
                // name.
                string host = Dns.GetHostEntry(address).HostName;
                Assert.Equal(magic.AnoHosp + '\0', Send(address, port, record));
                // The disconnect line is awaited first, then the request and accept lines are
                // checked in the same console text.
                WaitUntil(() => console.Text.Contains(string.Format(Resource1.deconnect_msg, address, host)));
                Assert.Contains(string.Format(Resource1.connect_req, address, host), console.Text);
                Assert.Contains(string.Format(Resource1.connect_accept, address, host), console.Text);

                // Accented letters reach Magic as the client wrote them.
                magic.VidHosp = Records.Vid(2011, stay: "SÉJOUR é            ");
                magic.Process();
                Assert.Equal(magic.AnoHosp + '\0', Send(address, port, magic.VidHosp));

                // Clearing the list while the service is still listening makes the next connection
                // refused.
                Settings.Default.ListeIpAuth.Clear();
                Assert.Equal("", Send(address, port, record));
                WaitUntil(() => console.Text.Contains(string.Format(Resource1.connect_denied, address, host)));
                Assert.Contains(string.Format(Resource1.connect_denied, address, host), console.Text);

                // A second click on the same button stops listening.
                listen.PerformClick();
                Assert.Equal(Resource1.off_msg, Ui.Get<ToolStripStatusLabel>(form, "sbPanel1").Text);
            }
            finally
            {
                form.Dispose();
                Settings.Default.Reset();
            }
        }
    }
}
