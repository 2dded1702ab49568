/*
 * Drives the main window, Form1, through the Ui helpers: the start-up display, choosing the input
 * and output files, running the anonymisation with its report, clearing the console, the About
 * window, quitting, minimising to the tray and launching the tools. The tests share
 * Settings.Default and the A: mapping. Those that rely on them set what they need first, and some
 * call Reset at the end.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DosDeviceLinks;
using magic.Properties;
using QUATEVIA.API.PP.COMMUN.MAGIC;
using QUATEVIA.API.PP.COMMUN.MAGIC.Views;
using Xunit;

namespace magic.Tests
{
    public class MainWindowTests
    {
        /// <summary>
        /// QueryDosDevice returns 0 when A: has no mapping, so a non-zero count means the disk is
        /// mounted.
        /// </summary>
        private static bool FoinMounted()
        {
            return DosDevice.QueryDosDevice("A:", new StringBuilder(256), 256) != 0;
        }

        [Fact]
        public void Start_ShowsTitleDateToolbarAndTray_AndRemountsTheFoinDisk()
        {
            Settings.Default.SimulFoin = true;
            // The mapping exists before the window opens, so the false result below shows that
            // start-up removed it.
            DosDevice.DefineDosDevice(0, "A:", "/tmp");
            Form1 form = Ui.ShowMain();
            try
            {
                string version = typeof(Form1).Assembly.GetName().Version.ToString();
                // The title is magicTitle filled with the product name and the assembly version,
                // the same text AboutForm puts in lblTitle.
                Assert.Equal(string.Format(Resources.magicTitle, "magic", version), form.Text);
                Assert.Equal(string.Format(Resources.lastExecDate, Settings.Default.DateDernTt), Ui.Get<Label>(form, "lblDateExec").Text);
                Assert.NotNull(Ui.Get<ToolStripButton>(form, "butListen").Image);
                Assert.NotNull(Ui.Get<NotifyIcon>(form, "iconNotify").Icon);
                Assert.False(FoinMounted());

                // A repaint leaves the disk mounted at start as it is.
                DosDevice.DefineDosDevice(0, "A:", "/tmp");
                form.Refresh();
                Ui.Pump();
                Assert.True(FoinMounted());
            }
            finally
            {
                form.Dispose();
            }
        }

        [Fact]
        public void OpenVide_ShowsTheChosenFileAndHandsItToMagic()
        {
            string vid = Ui.TempFile("vid-hosp.txt");
            File.WriteAllText(vid, Records.Vid(2011));
            Form1 form = Ui.ShowMain();
            try
            {
                // The path given to Ui.Answering is the file picked in the chooser that the click
                // opens.
                Ui.Answering(() => Ui.Get<Button>(form, "butOpenVide").PerformClick(), vid);

                Assert.Equal(vid, Ui.Get<TextBox>(form, "txtIN").Text);
                Assert.Equal(vid, Ui.SharedMagic().VidHospFile);
            }
            finally
            {
                form.Dispose();
            }
        }

        [Fact]
        public void OpenHosp_EmptiesTheChosenFileAndHandsItToMagic()
        {
            string ano = Ui.TempFile("ano-hosp.csv");
            // Writing content first lets the zero-length check prove that choosing the output file
            // truncates it.
            File.WriteAllText(ano, "ancien contenu");
            Form1 form = Ui.ShowMain();
            try
            {
                Ui.Answering(() => Ui.Get<Button>(form, "butOpenHosp").PerformClick(), ano);

                Assert.Equal(0, new FileInfo(ano).Length);
                Assert.Equal(ano, Ui.Get<TextBox>(form, "txtOU").Text);
                Assert.Equal(ano, Ui.SharedMagic().AnoHospFile);
            }
            finally
            {
                form.Dispose();
            }
        }

        [Fact]
        public void ExecProcess_WritesAnoHospAndReport_OrWarnsOfAMissingFile()
        {
            string vid = Ui.TempFile("vid-hosp.txt");
            // There is one record of each format, so the output lines must be 163 and 186
            // characters long, as Magic.Process lays them out.
            File.WriteAllLines(vid, new[] { Records.Vid(2011), Records.Vid(2012) });
            Form1 form = Ui.ShowMain();
            try
            {
                Magic magic = Ui.SharedMagic();
                magic.VidHospFile = vid;
                magic.AnoHospFile = Path.ChangeExtension(vid, ".csv");
                // DateDernTt must come out no earlier than one second before the click.
                DateTime before = DateTime.Now.AddSeconds(-1);

                var boxes = Ui.Answering(() => Ui.Get<Button>(form, "butExecProcess").PerformClick());

                Assert.Equal(Resources.procResult, Assert.Single(boxes).Caption);
                string[] ano = File.ReadAllLines(magic.AnoHospFile);
                Assert.Equal(new[] { 163, 186 }, new[] { ano[0].Length, ano[1].Length });
                // The PDF report in the application data folder must hold one processed-lines mark
                // per input record.
                Assert.Equal(2, ReportingTests.Count(File.ReadAllText(Path.Combine(Ui.AppData, "ReportA4.pdf")), "LIGNES TRAITEES"));
                Assert.True(Settings.Default.DateDernTt >= before);
                Assert.Equal(string.Format(Resources.lastExecDate, Settings.Default.DateDernTt), Ui.Get<Label>(form, "lblDateExec").Text);

                // A missing input file must produce a single error box whose message names the
                // path.
                magic.VidHospFile = vid + ".absent";
                boxes = Ui.Answering(() => Ui.Get<Button>(form, "butExecProcess").PerformClick());

                Assert.Equal(Resources.errorfound, Assert.Single(boxes).Caption);
                Assert.Contains("vid-hosp.txt.absent", Assert.Single(boxes).Message);
            }
            finally
            {
                form.Dispose();
            }
        }

        [Fact]
        public void Clear_EmptiesTheConsole()
        {
            Form1 form = Ui.ShowMain();
            try
            {
                // WriteInfoConsole is reached through Ui.Call to put text in the console first, so
                // an empty result shows that butClear cleared it.
                Ui.Call(form, "WriteInfoConsole", "message");
                Ui.Get<ToolStripButton>(form, "butClear").PerformClick();

                Assert.Equal("", Ui.Get<TextBox>(form, "txtConsole").Text);
            }
            finally
            {
                form.Dispose();
            }
        }

        [Fact]
        public void About_ShowsTitleAndVersion_UntilItsButtonClosesIt()
        {
            Form1 form = Ui.ShowMain();
            try
            {
                Ui.Get<ToolStripMenuItem>(form, "mnuAbout").PerformClick();
                // Pumping lets the About window open before it is looked up. After its button is
                // clicked, pumping again lets it close, so OpenForm then finds none.
                Ui.Pump();
                AboutForm about = Ui.OpenForm<AboutForm>();

                // Both texts use the same format, so the About label equals the main window's
                // title.
                Assert.Equal(form.Text, Ui.Get<Label>(about, "lblTitle").Text);
                Ui.Get<Button>(about, "butClose").PerformClick();
                Ui.Pump();
                Assert.Null(Ui.OpenForm<AboutForm>());
            }
            finally
            {
                form.Dispose();
            }
        }

        [Fact]
        public void Quit_SavesTheSettingsAndUnmountsTheFoinDisk()
        {
            Settings.Default.SimulFoin = false;
            Settings.Default.PathVirtual = "/tmp";
            Form1 form = Ui.ShowMain();
            // A: is mapped after the window opens, so only the quit path can remove it, even
            // though SimulFoin is false.
            DosDevice.DefineDosDevice(0, "A:", "/tmp");
            Settings.Default.PortNumber = 8123;

            NotifyIcon tray = Ui.Get<NotifyIcon>(form, "iconNotify");
            Ui.Get<ToolStripButton>(form, "butQuit").PerformClick();
            // Reload rereads the stored values, so 8123 surviving shows that quitting saved the
            // in-memory change.
            Settings.Default.Reload();

            Assert.True(form.IsDisposed);
            Assert.Null(tray.Icon);
            Assert.Equal(8123, Settings.Default.PortNumber);
            Assert.False(FoinMounted());
            // Reset returns the settings to their defaults for later tests.
            Settings.Default.Reset();
        }

        /// <summary>
        /// Whether the window manager shows the window, as a user sees it.
        /// </summary>
        private static bool Shown(Form form)
        {
            // xdotool lists the visible windows whose name matches, so any output means the window
            // manager shows the form.
            ProcessStartInfo xdotool = new ProcessStartInfo("xdotool", "search --onlyvisible --name " + form.Text);
            xdotool.UseShellExecute = false;
            xdotool.RedirectStandardOutput = true;
            using (Process search = Process.Start(xdotool))
            {
                string windows = search.StandardOutput.ReadToEnd();
                search.WaitForExit();
                return windows.Trim().Length > 0;
            }
        }

        [Fact]
        public void Minimise_HidesTheWindow_UntilTheTrayIconIsDoubleClicked()
        {
            Form1 form = Ui.ShowMain();
            try
            {
                // A fresh GUID as the title makes the xdotool search match only this window.
                form.Text = Guid.NewGuid().ToString();
                form.WindowState = FormWindowState.Minimized;
                Ui.Pump();
                Assert.False(Shown(form));
                Assert.Equal(magic.Resource1.off_msg, Ui.Get<NotifyIcon>(form, "iconNotify").Text);

                // The handler is invoked directly by name with a left double-click, as a tray
                // double-click would call it.
                Ui.Call(form, "iconNotify_DoubleClick", null, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                Ui.Pump();
                Assert.True(Shown(form));
                Assert.True(form.Visible);
                Assert.Equal(FormWindowState.Normal, form.WindowState);
            }
            finally
            {
                form.Dispose();
            }
        }

        [Fact]
        public void Tools_StartRamAndVfdFromTheApplicationData_WhenPresent()
        {
            Directory.CreateDirectory(Ui.AppData);
            string ram = Path.Combine(Ui.AppData, "RAM.exe");
            string vfd = Path.Combine(Ui.AppData, "vfd.exe");
            string started = Ui.TempFile("started");
            // RAM.exe is a shell script that appends a line to the started file. vfd.exe is
            // deleted, so the Virtual button finds no tool to start.
            File.WriteAllText(ram, "#!/bin/sh\necho ram >> " + started + "\n");
            File.Delete(vfd);
            // chmod makes the script executable so that it can be launched.
            Process.Start("chmod", "+x " + ram).WaitForExit();
            Form1 form = Ui.ShowMain();
            try
            {
                Ui.Get<Button>(form, "butRam").PerformClick();
                Ui.Get<Button>(form, "butVirtual").PerformClick();
                // Waits up to 50 polls of 100 ms, five seconds in all, for the script to write.
                for (int i = 0; i < 50 && !File.Exists(started); i++)
                {
                    System.Threading.Thread.Sleep(100);
                }

                Assert.Equal("ram\n", File.ReadAllText(started));
            }
            finally
            {
                File.Delete(ram);
                form.Dispose();
            }
        }
    }
}
