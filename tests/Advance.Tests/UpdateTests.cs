/*
 * Runs the program's update checks against a local Python update server under xUnit. UpdateServer
 * starts the server on a port it chooses and sends the program's HTTP traffic through it as a
 * proxy, both in process and for child processes. It counts answered requests from the server's
 * stderr lines. xUnit shares one UpdateServer across all UpdateTests, while each test builds a
 * fresh HomeController and resets HID state and the catalogue in Dispose. Tests wait on the
 * request count and pump the message loop, since the program handles answers on its UI thread.
 */
using Advance.Data;
using Advance.Hid;
using Advance.Properties;
using Advance.Strings;
using Advance.View;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Advance.Tests
{
    /// <summary>
    /// The update-server stand-in on a free port, serving a copy of the sample catalogue that a test
    /// may rewrite; the program reaches it through its proxy setting, as a run does with http_proxy.
    /// </summary>
    public class UpdateServer : IDisposable
    {
        /// <summary>
        /// Holds the catalogue copy and the device description files the tests write.
        /// </summary>
        public readonly string folder = Path.Combine(Path.GetTempPath(), "advance-update-" + Guid.NewGuid().ToString("N"));

        public readonly string proxy;

        public readonly string catalogue;

        public readonly string sample;

        /// <summary>
        /// Incremented on the stderr reader thread through Interlocked; tests compare it with an
        /// earlier count to know the server has answered.
        /// </summary>
        public int requests;

        private Process server;

        /// <summary>
        /// Captured before the constructor replaces it, so Dispose can restore it.
        /// </summary>
        private IWebProxy systemProxy = WebRequest.DefaultWebProxy;

        public UpdateServer()
        {
            // Climbs five folders from the test assembly's output folder to the server files,
            // which are copied so a test can rewrite the catalogue without touching them.
            string stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/update-server"));
            Directory.CreateDirectory(folder);
            foreach (string file in Directory.GetFiles(stubs))
            {
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
            }
            catalogue = Path.Combine(folder, "catalogue.json");
            sample = File.ReadAllText(catalogue);
            // Port 0 lets the server pick a free port; it serves the copied catalogue.
            ProcessStartInfo info = new ProcessStartInfo("python3", string.Format("\"{0}\" --port 0 --catalogue \"{1}\"", Path.Combine(stubs, "update_server.py"), catalogue));
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            server = Process.Start(info);
            // The server logs each answered request on stderr.
            server.ErrorDataReceived += (sender, e) => Interlocked.Increment(ref requests);
            server.BeginErrorReadLine();
            // Blocks until the server prints its first line; the text after its last space is
            // taken as host:port for the proxy address.
            string line = server.StandardOutput.ReadLine();
            proxy = "http://" + line.Substring(line.LastIndexOf(' ') + 1);
            Environment.SetEnvironmentVariable("http_proxy", proxy);
            // As the start command does: Mono looks for Process.Start's bare "Autoupdate.exe" on PATH.
            Environment.SetEnvironmentVariable("PATH", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data") + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            // Covers requests made inside the test process; http_proxy covers processes the
            // program starts.
            WebRequest.DefaultWebProxy = new WebProxy(proxy);
        }

        public void Dispose()
        {
            // Waits for the server to exit before its folder is deleted.
            server.Kill();
            server.WaitForExit();
            Directory.Delete(folder, true);
            Environment.SetEnvironmentVariable("http_proxy", null);
            WebRequest.DefaultWebProxy = systemProxy;
        }
    }

    /// <summary>
    /// The update jobs against the server stand-in: the program's own check at start, the
    /// firmware check after a controller connects, the beta setting of the About box and the
    /// updater's download check.
    /// </summary>
    public class UpdateTests : IClassFixture<UpdateServer>, IDisposable
    {
        private UpdateServer server;

        private HomeController home;

        public UpdateTests(UpdateServer server)
        {
            this.server = server;
            home = new HomeController();
            // Reading Handle creates the window handle without showing the form.
            IntPtr handle = home.Handle;
            // The Home screen's animation waits for a window that a main window never shown
            // doesn't give it; as on closing, it is stopped.
            ((HomeView)typeof(HomeController).GetField("homeView", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(home)).t.Stop();
            // Baseline for each test: firmware 4.0 with beta off on the PID_SN30Plus model.
            HIDManage.gamePadVersion = 4.0f;
            HIDManage.beta = 0;
            VIDPID.PID_Current = VIDPID.PID_SN30Plus;
        }

        public void Dispose()
        {
            // Copied with ToList because closing a form changes OpenForms during the loop.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (form is S_ControllerUpdaterView)
                {
                    form.Close();
                }
            }
            home.Dispose();
            Environment.SetEnvironmentVariable("DRAVATIX_DEVICE", null);
            HIDManage.isFindDevice = false;
            HIDManage.gamePadVersion = 0;
            VIDPID.PID_Current = VIDPID.PID_None;
            // Restores the catalogue so a rewrite in one test doesn't reach the next.
            File.WriteAllText(server.catalogue, server.sample);
        }

        /// <summary>
        /// Describes a controller to the controller stand-in and finds it as the poll does.
        /// </summary>
        void plug(string text)
        {
            string description = Path.Combine(server.folder, "device-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(description, text);
            Environment.SetEnvironmentVariable("DRAVATIX_DEVICE", description);
            Assert.True(SHid.findUltimateDevice());
            // Marked as found, as the poll does after finding a device.
            HIDManage.isFindDevice = true;
            HIDManage.gamePadVersion = 0;
            HIDManage.readGamePadVersion();
        }

        static Control find(Form form, string name)
        {
            // Searches direct children only; the first match is taken, and a missing name throws.
            return form.Controls.Find(name, false)[0];
        }

        /// <summary>
        /// Like the profile tests' pump, but with an adjustable wait in seconds.
        /// </summary>
        static bool pump(Func<bool> done, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return done();
        }

        /// <summary>
        /// Runs the firmware check as the About box's return does, and pumps until the server has
        /// answered and the answer is handled.
        /// </summary>
        void loadNew()
        {
            int before = server.requests;
            home.isCheckforUpdate = true;
            home.loadNew();
            // At least one new request must reach the server; the following wait of up to one
            // second for an updater window may run out, and its result is ignored.
            Assert.True(pump(() => server.requests > before));
            pump(() => updater() != null, 1);
        }

        static S_ControllerUpdaterView updater()
        {
            return Application.OpenForms.OfType<S_ControllerUpdaterView>().FirstOrDefault();
        }

        void checkToolUpdate()
        {
            // The private method runs on its own thread, invoked through reflection; the wait ends
            // once isCheckforUpdate is true and that thread has finished.
            Thread thread = new Thread(() => typeof(HomeController).GetMethod("checkToolUpdate", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(home, null));
            thread.Start();
            Assert.True(pump(() => home.isCheckforUpdate && !thread.IsAlive));
        }

        [Fact]
        public void NewerProgramStartsTheUpdater()
        {
            int before = server.requests;
            checkToolUpdate();

            Assert.False(home.isAppLastVersion);
            // The updater stand-in asked the server too; it is done once the server answered it.
            Assert.True(pump(() => server.requests == before + 2));
            Thread.Sleep(500);
            // The program told the updater which version it runs.
            Assert.Equal(130, BitConverter.ToInt32(File.ReadAllBytes(Path.Combine(Application.StartupPath, "data", "versions.txt")), 0));
        }

        [Fact]
        public void NothingNewerShowsNothing()
        {
            // Both offered versions are lowered to the installed ones, so neither the program
            // check nor the firmware check finds anything newer.
            File.WriteAllText(server.catalogue, server.sample.Replace("\"version\": 131", "\"version\": 130").Replace("\"version\": 4.05", "\"version\": 4.0"));

            checkToolUpdate();
            loadNew();

            Assert.True(home.isAppLastVersion);
            Assert.Null(updater());
        }

        [Fact]
        public void NewerFirmwareIsOfferedForTheControllersType()
        {
            VIDPID.PID_Current = VIDPID.PID_USB_Ultimate;

            loadNew();

            S_ControllerUpdaterView view = updater();
            Assert.NotNull(view);
            Assert.True(view.TopMost);
            Firmware firmware = Assert.Single(view.newVersion_message.list);
            Assert.Equal(29, firmware.type);
            Assert.Equal(4.05f, firmware.version);
            // The offer must match the controller's type; the label shows the version with a
            // leading "v".
            Assert.Contains("v4.05", find(view, "versionLabel").Text);
        }

        [Fact]
        public void BetaSettingOffersBetaFirmware()
        {
            // The installed version already equals the released firmware, so without beta nothing
            // is offered.
            HIDManage.gamePadVersion = 4.05f;
            Settings.Default.isLoadBeta = false;
            home.changeserver();
            loadNew();
            Assert.Null(updater());
            home.isCheckforUpdate = true;
            int before = server.requests;
            // A Forms timer ticks on the UI thread even while the About box runs; it ticks the
            // beta box and closes the box, whose return runs the firmware check again.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                AboutDialogbox about = Application.OpenForms.OfType<AboutDialogbox>().FirstOrDefault();
                if (about != null && about.Visible)
                {
                    timer.Stop();
                    ((CheckBox)find(about, "betaCheckBox")).Checked = true;
                    about.Close();
                }
            };
            try
            {
                timer.Start();
                typeof(HomeController).GetMethod("pictureBox5_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(home, new object[] { null, null });
                Assert.True(pump(() => updater() != null));
            }
            finally
            {
                timer.Dispose();
                // Reset and saved so the stored setting doesn't carry beta into later runs.
                Settings.Default.isLoadBeta = false;
                Settings.Default.Save();
            }

            Assert.Equal("1", updater().newVersion_message.list[0].beta);
            Assert.Equal(4.06f, updater().newVersion_message.list[0].version);
        }

        [Fact]
        public void UnreachableServerLeavesTheProgramRunning()
        {
            // Binding port 0 gets a free port, which is released at once, so the proxy address
            // points at a port where nothing listens.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
            try
            {
                checkToolUpdate();
                // Not waited on by request count, since no request reaches the server.
                home.loadNew();
                pump(() => updater() != null, 2);
            }
            finally
            {
                WebRequest.DefaultWebProxy = proxy;
            }

            Assert.True(home.isAppLastVersion);
            Assert.Null(updater());
            Assert.False(home.IsDisposed);
        }

        [Fact]
        public void DamagedDownloadIsNotWritten()
        {
            // Rewrites one value of the sample catalogue so the downloaded firmware is treated as
            // damaged, as the assertions below check.
            File.WriteAllText(server.catalogue, server.sample.Replace("8c70849493f04ec42aa63917a43ff364", "00000000000000000000000000000000"));
            plug("pid = 6002\nversion = 4.00\n");
            loadNew();
            S_ControllerUpdaterView view = updater();

            ((Button)find(view, "updateButton")).PerformClick();
            // Waits for the update to end, then for Later to come back; Update is enabled again,
            // ready for another try.
            Assert.True(pump(() => !S_Boot.isUpdateing));
            Assert.True(pump(() => find(view, "laterButton").Enabled));

            Assert.False(view.isClickUpdate);
            Assert.True(find(view, "updateButton").Enabled);
            // Nothing reached the controller: it still answers with its old version.
            HIDManage.gamePadVersion = 0;
            HIDManage.readGamePadVersion();
            Assert.Equal(4.0f, HIDManage.gamePadVersion);
        }

        [Fact]
        public void FirmwareUpdateIsWrittenAndThePollReadsTheNewVersion()
        {
            plug("pid = 6002\nversion = 4.00\n");
            Assert.Equal(4.0f, HIDManage.gamePadVersion);
            loadNew();
            S_ControllerUpdaterView view = updater();

            ((Button)find(view, "updateButton")).PerformClick();
            Assert.True(pump(() => !S_Boot.isUpdateing));
            Assert.True(pump(() => find(view, "laterButton").Enabled));

            Assert.False(find(view, "updateButton").Enabled);
            // After a written update the version reads 0 until the poll reads it again, which then
            // gives the new 4.05.
            Assert.Equal(0f, HIDManage.gamePadVersion);
            HIDManage.readGamePadVersion();
            Assert.Equal(4.05f, HIDManage.gamePadVersion);
        }

        [Fact]
        public void CalibrationStartsAndEndsFromTheAboutBox()
        {
            plug("pid = 6002\nversion = 4.05\n");
            AboutDialogbox about = new AboutDialogbox();
            about.home = home;
            about.Show();
            try
            {
                Button button = (Button)find(about, "calibrationButton");
                Assert.True(button.Enabled);

                // The first click starts calibration (flag 1) and relabels the button; the second
                // ends it (flag 0) and sets the state label.
                button.PerformClick();
                Assert.Equal(1, S_Const.Calibration);
                Assert.Equal(S_Strings.getcalibrationdone(), button.Text);
                button.PerformClick();

                Assert.Equal(0, S_Const.Calibration);
                Assert.Equal(S_Strings.getcalibration(), button.Text);
                Assert.Equal(S_Strings.getrecalibration(), find(about, "calibrationStateLabel").Text);
            }
            finally
            {
                about.Close();
            }
        }
    }
}
