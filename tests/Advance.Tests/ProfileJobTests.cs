using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Advance.Advances;
using Advance.AdvancesManage;
using Advance.AdvancesUI;
using Advance.Data;
using Advance.Hid;
using Advance.PanelView;
using Advance.Tools;
using Advance.View;
using Xunit;

namespace Advance.Tests
{
    /// <summary>
    /// The profile jobs as the user runs them from the profile list of the settings screen, with
    /// the controller stand-in: the connected model's settings are made, saved as a profile,
    /// synced, loaded back, imported, renamed and deleted. The program keeps its profiles under
    /// ./Config of the current directory, here a temporary folder.
    /// </summary>
    public class ProfileJobTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "advance-profile-" + Guid.NewGuid().ToString("N"));
        readonly string cwd = Directory.GetCurrentDirectory();
        readonly string description;
        Form window;
        MainFunctionView mainView;

        public ProfileJobTests()
        {
            Directory.CreateDirectory(dir);
            Directory.SetCurrentDirectory(dir);
            description = Path.Combine(dir, "device.txt");
            Environment.SetEnvironmentVariable("DRAVATIX_DEVICE", description);
        }

        public void Dispose()
        {
            if (window != null)
            {
                window.Dispose();
            }
            Directory.SetCurrentDirectory(cwd);
            Environment.SetEnvironmentVariable("DRAVATIX_DEVICE", null);
            UltmateAdvance.Instance.reloadMainDelegate = null;
            AdvanceConfigure.setEmptyConfigureNOUI();
            S_AdvanceName.Desc = "";
            VIDPID.PID_Current = VIDPID.PID_None;
            HIDManage.isFindDevice = false;
            HIDManage.gamePadVersion = 0;
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Plugs the described device in and reads its settings as HomeController.findDevice does
        /// for its model, then shows the settings screen.
        /// </summary>
        void connect(string text)
        {
            File.WriteAllText(description, text);
            Assert.True(SHid.findUltimateDevice());
            HIDManage.gamePadVersion = 0;
            HIDManage.readGamePadVersion();
            if (VIDPID.PID_Current == VIDPID.PID_SN30Plus && HIDManage.isSN30PlusOldHid())
            {
                S_KeyMappings.Instance.ControllerMode = S_Const.E_ControllerMode.Switch;
                Assert.True(ConfidentialData.ConfidentialData.Readconfigure());
                AdvanceConfigure.saveAdvanceConfigure();
            }
            else if (VIDPID.PID_Current == VIDPID.PID_USB_Ultimate)
            {
                UltmateAdvance.Instance.reloadMainDelegate = null;
                UltmateAdvance.Instance.RefreshConnectStatus();
                Assert.True(UltmateAdvance.Instance.readAdvanceAndReload());
            }
            else
            {
                Dictionary<ushort, BasicAdvance> advances = new Dictionary<ushort, BasicAdvance> {
                    { VIDPID.PID_SN30Plus, SN30PlusAdvance.Instance }, { VIDPID.PID_Xcloud, XcloudAdvance.Instance }, { VIDPID.PID_ArcadeStick, ArcadeStickAdvance.Instance } };
                Dictionary<ushort, BasicAdvanceUIData> uis = new Dictionary<ushort, BasicAdvanceUIData> {
                    { VIDPID.PID_SN30Plus, SN30PlusAdvanceUI.Instance }, { VIDPID.PID_Xcloud, XcloudAdvanceUI.Instance }, { VIDPID.PID_ArcadeStick, ArcadeStickAdvanceUI.Instance } };
                AdvanceManage.Instance.setBasicAdvance(advances[VIDPID.PID_Current]);
                AdvanceManage.Instance.setBasicAdvanceUIData(uis[VIDPID.PID_Current]);
                Assert.True(AdvanceManage.Instance.readReadconfigure(null));
            }
            mainView = new MainFunctionView();
            window = new Form();
            window.ClientSize = mainView.Size;
            window.Controls.Add(mainView);
            window.Show();
            Application.DoEvents();
        }

        static bool pump(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(15);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return done();
        }

        /// <summary>
        /// Answers the next modal window the program opens, from inside its modal loop.
        /// </summary>
        static void answer(Action<Form> handle)
        {
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += (s, e) =>
            {
                Form modal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (modal == null)
                {
                    return;
                }
                timer.Stop();
                timer.Dispose();
                handle(modal);
            };
            timer.Start();
        }

        /// <summary>
        /// Opens the profile list from the profile name in the menu bar, as the user does.
        /// </summary>
        ProFileDetailsView[] openList()
        {
            ViewTests.click(mainView.m_MenuBar.profileNameLabel);
            ProFileView list = ViewTests.all<ProFileView>(mainView).Single();
            Assert.True(list.Visible);
            return ViewTests.all<ProFileDetailsView>(list).ToArray();
        }

        ProFileDetailsView row(string name)
        {
            return openList().Single(r => r.profileName.Text == name);
        }

        void createProfile(string name)
        {
            answer(f => { ((S_ProFileFileDialogbox)f).profileNmae.Text = name; ViewTests.click(f.Controls.Find("createButton", true)[0]); });
            ViewTests.click(openList()[0]);
        }

        void sync()
        {
            Control button = mainView.Controls.Find("syncButton", true)[0];
            ViewTests.click(button);
            bool ok = pump(() => button.Controls.OfType<Label>().First().Text == Strings.S_Strings.getSynced());
            Console.WriteLine("SYNC " + button.Controls.OfType<Label>().First().Text);
            Assert.True(ok);
        }

        /// <summary>
        /// What a profile holds, as the screens show it.
        /// </summary>
        static string settings()
        {
            List<object> all = new List<object>();
            all.AddRange(S_KeyMappings.Instance.Keymappings.OrderBy(k => k.Type).Select(k => k.Type + "=" + k.Mapping));
            all.AddRange(new object[] { S_STICKS.LeftStart_value, S_STICKS.LeftEnd_value, S_STICKS.RightStart_value, S_STICKS.RightEnd_value, S_STICKS.isLeftX_Flip, S_STICKS.isLR_Filp });
            all.AddRange(new object[] { S_TRIGGER.LeftStart_value, S_TRIGGER.LeftEnd_value, S_TRIGGER.RightStart_value, S_TRIGGER.RightEnd_value, S_TRIGGER.isLR_Filp });
            all.AddRange(new object[] { S_SHAKE.Left_lv_value, S_SHAKE.Right_lv_value });
            all.AddRange(S_Define.DefineDatas.Select(d => d.defineKey + ":" + string.Join(",", d.defineMapKeys) + "/" + string.Join(",", d.timer)));
            return string.Join(" ", all);
        }

        static void change(S_Const.S_ButtonKeyType hotKey)
        {
            S_KeyMappings.Instance.Keymappings.First(k => k.Type == S_Const.S_ButtonKeyType.A).Mapping = S_Const.S_ButtonKeyType.Y;
            S_STICKS.LeftStart_value = 10;
            S_STICKS.LeftEnd_value = 100;
            S_STICKS.RightEnd_value = 120;
            S_STICKS.isLeftX_Flip = true;
            S_TRIGGER.LeftStart_value = 20;
            S_TRIGGER.RightEnd_value = 200;
            S_TRIGGER.isLR_Filp = true;
            S_SHAKE.Left_lv_value = 2;
            S_SHAKE.Right_lv_value = 3;
            S_DefineData macro = new S_DefineData();
            macro.defineKey = hotKey;
            macro.defineName = S_Define.hotKeyNameWith(hotKey);
            macro.defineMapKeys = new List<S_DefineData.S_DefineMapKey> { S_DefineData.S_DefineMapKey.A, S_DefineData.S_DefineMapKey.B, S_DefineData.S_DefineMapKey.End, S_DefineData.S_DefineMapKey.Up, S_DefineData.S_DefineMapKey.End };
            S_Define.DefineDatas = new List<S_DefineData> { macro };
        }

        [Theory]
        [InlineData("pid = 6002\nversion = 4.05\n", "L3")]
        [InlineData("pid = 6002\nversion = 3.02\n", "L3")]
        [InlineData("pid = 2100\nversion = 1.02\nflag = 0x20191230\n", "L3")]
        [InlineData("pid = 901a\nversion = 1.01\n", "AS_P1")]
        public void ProfileSavedAndSyncedLoadsBackTheSameSettings(string device, string hotKey)
        {
            connect(device);
            createProfile("Race");
            Assert.Equal("Race", mainView.m_MenuBar.profileNameLabel.Text);

            change((S_Const.S_ButtonKeyType)Enum.Parse(typeof(S_Const.S_ButtonKeyType), hotKey));
            sync();
            string saved = settings();
            Console.WriteLine(saved);

            AdvanceConfigure.setEmptyConfigure();
            Assert.NotEqual(saved, settings());
            ViewTests.click(row("Race"));
            Console.WriteLine(File.ReadAllText(Directory.GetFiles("Config", "Race.ini", SearchOption.AllDirectories)[0]));
            Assert.Equal(saved, settings());
        }
    }
}
