/*
 * Drives the parameters window from the main window's button and checks what it saves. It seeds
 * port 9001 and one address, then loads a file of unsorted, repeated addresses. It removes one
 * entry, changes the port and closes the window, then rereads the stored settings. A second pass
 * enters a non-numeric port and clears the window, which should leave port 8007 and no addresses.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using magic.Properties;
using QUATEVIA.API.PP.COMMUN.MAGIC;
using Xunit;

namespace magic.Tests
{
    public class ParamTests
    {
        private static frmParam OpenParam(Form1 main)
        {
            // Messages are pumped so the window exists before it is looked up; OpenForm returns
            // null if none is open.
            Ui.Get<ToolStripButton>(main, "butParam").PerformClick();
            Ui.Pump();
            return Ui.OpenForm<frmParam>();
        }

        [Fact]
        public void Param_ShowsEditsAndSavesPortAndAddresses()
        {
            Settings.Default.PortNumber = 9001;
            Settings.Default.ListeIpAuth.Clear();
            Settings.Default.ListeIpAuth.Add("10.0.0.9");
            string list = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            File.WriteAllLines(list, new[] { "10.0.0.2", "10.0.0.1", "10.0.0.2" });
            Form1 main = Ui.ShowMain();
            try
            {
                frmParam param = OpenParam(main);
                TextBox port = Ui.Get<TextBox>(param, "txtPort");
                ListBox addresses = Ui.Get<ListBox>(param, "lstIp");
                Assert.Equal("9001", port.Text);
                Assert.Equal(new[] { "10.0.0.9" }, addresses.Items.Cast<string>());

                Ui.Answering(() => Ui.Get<Button>(param, "btnLoad").PerformClick(), list);
                Assert.Equal(new[] { "10.0.0.1", "10.0.0.2", "10.0.0.9" }, addresses.Items.Cast<string>());
                addresses.SelectedIndex = 1;
                Ui.Get<Button>(param, "btnRemove").PerformClick();
                port.Text = "9002";
                Ui.Get<Button>(param, "btnClose").PerformClick();
                // Reload rereads the saved values, so the checks see what closing the window
                // stored and not just what is held in memory.
                Settings.Default.Reload();

                Assert.Equal(9002, Settings.Default.PortNumber);
                Assert.Equal(new[] { "10.0.0.1", "10.0.0.9" }, Settings.Default.ListeIpAuth.Cast<string>());

                param = OpenParam(main);
                Ui.Get<TextBox>(param, "txtPort").Text = "abc";
                Ui.Get<Button>(param, "btnClear").PerformClick();
                param.Close();

                Assert.Equal(8007, Settings.Default.PortNumber);
                Assert.Empty(Settings.Default.ListeIpAuth);
            }
            finally
            {
                main.Dispose();
                Settings.Default.Reset();
            }
        }
    }
}
