/*
 * Runs the profile jobs of the settings screen end to end under xUnit. Each test writes a device
 * description, connects through the HID layer, reads that model's settings and hosts the real
 * MainFunctionView in a shown form. It then clicks rows and answers the modal dialogs that follow,
 * comparing a flattened text snapshot of the global settings before and after. The constructor and
 * Dispose bracket every test: the current directory moves into a fresh temporary folder, so Config
 * files land there, and each static the program keeps is put back afterwards. connect must run
 * before any list, sync or import helper, since those need mainView and window.
 */
using System;
using System.Collections.Generic;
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
        /// <summary>
        /// A new folder for each test instance (xUnit builds one per test), so profiles written by
        /// one test are never seen by another.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "advance-profile-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Captured by a field initializer, which runs before the constructor body moves the
        /// current directory, so Dispose can return here.
        /// </summary>
        readonly string cwd = Directory.GetCurrentDirectory();
        readonly string description;
        /// <summary>
        /// Mode and key list as they stood before this test; tests assign a new list or change the
        /// mode, and Dispose restores both.
        /// </summary>
        readonly S_Const.E_ControllerMode mode = S_KeyMappings.Instance.ControllerMode;
        readonly List<S_KeyMapping> mappings = S_KeyMappings.Instance.Keymappings;
        /// <summary>
        /// Both stay null until connect runs, which is why Dispose checks window before disposing
        /// it.
        /// </summary>
        Form window;
        MainFunctionView mainView;

        public ProfileJobTests()
        {
            // Cleared before any device is connected, so the empty lists get rebuilt for this
            // test's model rather than the previous test's.
            forgetEmptyMappings();
            Directory.CreateDirectory(dir);
            // Config paths used by the program are relative, so from here on they resolve inside
            // the temporary folder.
            Directory.SetCurrentDirectory(dir);
            description = Path.Combine(dir, "device.txt");
            // The device lookup reads the file named by this variable; connect writes its contents
            // before each connection.
            Environment.SetEnvironmentVariable("DRAVATIX_DEVICE", description);
        }

        public void Dispose()
        {
            if (window != null)
            {
                window.Dispose();
            }
            // The directory is restored before the folder is deleted, so the delete at the end
            // never targets the current directory.
            Directory.SetCurrentDirectory(cwd);
            Environment.SetEnvironmentVariable("DRAVATIX_DEVICE", null);
            // Drops the reload callback so a later read doesn't call into this test's disposed
            // views.
            UltmateAdvance.Instance.reloadMainDelegate = null;
            AdvanceConfigure.setEmptyConfigureNOUI();
            forgetEmptyMappings();
            S_KeyMappings.Instance.ControllerMode = mode;
            S_KeyMappings.Instance.Keymappings = mappings;
            S_AdvanceName.Desc = "";
            VIDPID.PID_Current = VIDPID.PID_None;
            HIDManage.isFindDevice = false;
            HIDManage.gamePadVersion = 0;
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// AdvanceConfigure builds the empty mapping lists once, for the model connected then
        /// (the old SN30 Pro+ firmware has no Select and Start); each test starts without them.
        /// </summary>
        static void forgetEmptyMappings()
        {
            // Reflection sets the two private static fields to null; if either name changes,
            // GetField returns null and SetValue throws a NullReferenceException.
            typeof(AdvanceConfigure).GetField("m_Emptyswitch_KeyMapping", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            typeof(AdvanceConfigure).GetField("m_Emptyxinput_KeyMapping", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        /// <summary>
        /// Plugs the described device in and reads its settings as HomeController.findDevice does
        /// for its model, then shows the settings screen.
        /// </summary>
        void connect(string text)
        {
            // Rewriting the described file is how the test plugs in a different model.
            File.WriteAllText(description, text);
            Assert.True(SHid.findUltimateDevice());
            // The version is zeroed first, so the version read next comes from this description,
            // not from an earlier test.
            HIDManage.gamePadVersion = 0;
            HIDManage.readGamePadVersion();
            // Three branches follow the model: the old-HID PID_SN30Plus path in Switch mode, the
            // PID_USB_Ultimate adapter read through UltmateAdvance, and every other model through
            // AdvanceManage.
            if (VIDPID.PID_Current == VIDPID.PID_SN30Plus && HIDManage.isSN30PlusOldHid())
            {
                S_KeyMappings.Instance.ControllerMode = S_Const.E_ControllerMode.Switch;
                Assert.True(ConfidentialData.ConfidentialData.Readconfigure());
                AdvanceConfigure.saveAdvanceConfigure();
            }
            else if (VIDPID.PID_Current == VIDPID.PID_USB_Ultimate)
            {
                // Cleared so the reload that readAdvanceAndReload triggers doesn't call a delegate
                // left by another test.
                UltmateAdvance.Instance.reloadMainDelegate = null;
                UltmateAdvance.Instance.RefreshConnectStatus();
                Assert.True(UltmateAdvance.Instance.readAdvanceAndReload());
            }
            else
            {
                // Both tables are keyed by the current PID; a PID outside these three makes the
                // indexer throw KeyNotFoundException and the test fail.
                Dictionary<ushort, BasicAdvance> advances = new Dictionary<ushort, BasicAdvance> {
                    { VIDPID.PID_SN30Plus, SN30PlusAdvance.Instance }, { VIDPID.PID_Xcloud, XcloudAdvance.Instance }, { VIDPID.PID_ArcadeStick, ArcadeStickAdvance.Instance } };
                Dictionary<ushort, BasicAdvanceUIData> uis = new Dictionary<ushort, BasicAdvanceUIData> {
                    { VIDPID.PID_SN30Plus, SN30PlusAdvanceUI.Instance }, { VIDPID.PID_Xcloud, XcloudAdvanceUI.Instance }, { VIDPID.PID_ArcadeStick, ArcadeStickAdvanceUI.Instance } };
                AdvanceManage.Instance.setBasicAdvance(advances[VIDPID.PID_Current]);
                AdvanceManage.Instance.setBasicAdvanceUIData(uis[VIDPID.PID_Current]);
                Assert.True(AdvanceManage.Instance.readReadconfigure(null));
            }
            // The view sits in a shown Form so its controls are created and visible; DoEvents then
            // lets pending layout messages run before the first click.
            mainView = new MainFunctionView();
            window = new Form();
            window.ClientSize = mainView.Size;
            window.Controls.Add(mainView);
            window.Show();
            Application.DoEvents();
        }

        /// <summary>
        /// Polls done every 20 ms for up to 15 seconds, running the message loop in between so work
        /// that posts back to the UI thread can finish. done() is asked once more at the end, so a
        /// condition met right at the deadline still counts.
        /// </summary>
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
        /// Answers the next modal window of the named type the program opens: a poll asks the
        /// window's thread, inside the modal loop, to look for it. Disposing the poll drops an
        /// answer no longer wanted.
        /// </summary>
        System.Threading.Timer answer(string type, Action<Form> handle)
        {
            // Guards against a second queued callback that was posted before the timer was
            // disposed.
            bool answered = false;
            System.Threading.Timer poll = null;
            // The timer ticks on a pool thread every 50 ms, starting after 50 ms; BeginInvoke
            // queues the check on the window's thread, which the dialog's modal loop keeps
            // pumping. The lambda reads poll, which is assigned before the first tick.
            poll = new System.Threading.Timer(state => window.BeginInvoke((MethodInvoker)delegate
            {
                // Matching by type name lets the test find dialog classes it cannot name in code,
                // such as DialogForm and MessageBoxForm; LastOrDefault takes the most recently
                // opened match.
                Form modal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && f.GetType().Name == type);
                if (modal != null && !answered)
                {
                    answered = true;
                    // Disposed before the handler runs, so a handler that opens further dialogs is
                    // not answered again.
                    poll.Dispose();
                    handle(modal);
                }
            }), null, 50, 50);
            // Returned so a caller can cancel an answer that may never be needed, as importFile
            // does with message boxes.
            return poll;
        }

        /// <summary>
        /// Opens the profile list from the profile name in the menu bar, as the user does.
        /// </summary>
        ProFileDetailsView[] openList()
        {
            // Single also asserts that the main view holds exactly one ProFileView.
            ProFileView list = ViewTests.all<ProFileView>(mainView).Single();
            if (!list.Visible)
            {
                // Clicked only while hidden, so calling openList again does not close the list.
                ViewTests.click(mainView.m_MenuBar.profileNameLabel);
            }
            Assert.True(list.Visible);
            // Rows come in display order; the tests rely on it: row 0 creates a profile, the next
            // row loads one, and Skip(2) reaches the saved rows.
            return ViewTests.all<ProFileDetailsView>(list).ToArray();
        }

        ProFileDetailsView row(string name)
        {
            // Single fails the test if the name is missing or shown twice.
            return openList().Single(r => r.profileName.Text == name);
        }

        void createProfile(string name)
        {
            // The answer is registered before the click because the click blocks inside the modal
            // dialog until that dialog closes.
            answer("S_ProFileFileDialogbox", f => { ((S_ProFileFileDialogbox)f).profileNmae.Text = name; ViewTests.click(f.Controls.Find("createButton", true)[0]); });
            ViewTests.click(openList()[0]);
        }

        void sync()
        {
            // Find searches nested controls; the sync button is a container whose first Label
            // shows the sync state.
            ViewTests.click(mainView.Controls.Find("syncButton", true)[0]);
            Assert.True(synced());
        }

        /// <summary>
        /// Waits for the end of a sync and tells whether it did not fail. The bar's watcher may
        /// already have turned "Synced" back into "Sync to device".
        /// </summary>
        bool synced()
        {
            // The label is looked up once and then watched while pump waits for the text to stop
            // reading Syncing.
            Label label = mainView.Controls.Find("syncButton", true)[0].Controls.OfType<Label>().First();
            // Success is either Synced or the bar's Sync to device text; any other text makes this
            // false.
            return pump(() => label.Text != Strings.S_Strings.getSyncing())
                && (label.Text == Strings.S_Strings.getSynced() || label.Text == Strings.S_Strings.getSyncToController());
        }

        /// <summary>
        /// What a profile holds, as the screens show it.
        /// </summary>
        static string settings()
        {
            // Flattens the settings into one space-separated string; key mappings are sorted by
            // Type so list order doesn't matter. With factory values and no macros the string ends
            // in " 0 128 0 128 False False 0 255 0 255 False 5 5": sticks 0/128/0/128, both flips
            // off, triggers 0/255/0/255, flip off, shake 5 and 5.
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
            // The A to Y remap is what the tests later look for as "A=Y"; First throws if the list
            // has no A entry.
            S_KeyMappings.Instance.Keymappings.First(k => k.Type == S_Const.S_ButtonKeyType.A).Mapping = S_Const.S_ButtonKeyType.Y;
            S_STICKS.LeftStart_value = 10;
            // 100 lies inside the 0 to 128 stick interval; the import test turns it into 200 to go
            // past it.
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
            // Replaces every macro, so the snapshot holds exactly this one.
            S_Define.DefineDatas = new List<S_DefineData> { macro };
        }

        /// <summary>
        /// The hot key comes in by name and is parsed, since the last device uses AS_P1 instead of
        /// L3.
        /// </summary>
        [Theory]
        [InlineData("pid = 6002\nversion = 4.05\n", "L3")]
        [InlineData("pid = 6002\nversion = 3.02\n", "L3")]
        [InlineData("pid = 2100\nversion = 1.02\nflag = 0x20191230\n", "L3")]
        [InlineData("pid = 901a\nversion = 1.01\n", "AS_P1")]
        public void ProfileSavedAndSyncedLoadsBackTheSameSettings(string device, string hotKey)
        {
            // A pad in use: synced once, so the device holds the settings shown.
            connect(device);
            // Synced first, so the profile is created from settings the device already holds.
            sync();
            createProfile("Race");
            Assert.Equal("Race", mainView.m_MenuBar.profileNameLabel.Text);
            Assert.Single(openList(), r => r.profileName.Text == "Race");

            // The sync writes the profile file too.
            change((S_Const.S_ButtonKeyType)Enum.Parse(typeof(S_Const.S_ButtonKeyType), hotKey));
            string saved = settings();
            sync();

            // Emptying must change the snapshot; otherwise the reload below would prove nothing.
            AdvanceConfigure.setEmptyConfigure();
            Assert.NotEqual(saved, settings());
            ViewTests.click(row("Race"));
            Assert.Equal(saved, settings());
        }

        [Theory]
        [InlineData("pid = 6002\nversion = 4.05\n")]
        [InlineData("pid = 2100\nversion = 1.02\nflag = 0x20191230\n")]
        [InlineData("pid = 3100\nversion = 2.05\npad = ds4\nlastpad = ds4\nplatform = windows\nlastplatform = windows\n")]
        public void EditIsUnsyncedAndResetPutsBackOnlyItsSection(string device)
        {
            // A new pad: nothing was ever written to it.
            connect(device);
            // Right after connecting, nothing differs from the device; two edits make the compare
            // report a change.
            Assert.False(AdvanceConfigure.ConfigureCompare());
            S_SHAKE.Left_lv_value = 2;
            S_STICKS.LeftStart_value = 10;
            Assert.True(AdvanceConfigure.ConfigureCompare());

            // The shake reset puts back only the shake value (5, the factory value) and leaves the
            // stick edit, so the whole configuration still differs.
            Assert.True(AdvanceConfigure.UNDOCompare((int)BasicAdvanceUIData.UNDOType.UNDOTypeShake));
            AdvanceConfigure.SETUNDO((int)BasicAdvanceUIData.UNDOType.UNDOTypeShake);
            Assert.Equal(5, S_SHAKE.Left_lv_value);
            Assert.False(AdvanceConfigure.UNDOCompare((int)BasicAdvanceUIData.UNDOType.UNDOTypeShake));
            Assert.Equal(10, S_STICKS.LeftStart_value);
            Assert.True(AdvanceConfigure.ConfigureCompare());

            // Sticks and triggers share the feature word: each keeps the other's bits.
            S_STICKS.isLeftX_Flip = true;
            S_TRIGGER.isLR_Filp = true;
            // Both flips were set, but the trigger reset clears only the trigger flip.
            AdvanceConfigure.SETUNDO((int)BasicAdvanceUIData.UNDOType.UNDOTypeTrigger);
            Assert.False(S_TRIGGER.isLR_Filp);
            Assert.True(S_STICKS.isLeftX_Flip);
        }

        /// <summary>
        /// isRS_Triggers and isMotion_Enhance are not part of settings(), so they are checked on
        /// their own at the end.
        /// </summary>
        [Fact]
        public void ProfileReadIntoAPlatformNeverWrittenKeepsItsValues()
        {
            // A new SN30 Pro+: nothing was ever written to the platform's slot.
            connect("pid = 6002\nversion = 4.05\n");
            change(S_Const.S_ButtonKeyType.L3);
            S_STICKS.isRS_Triggers = true;
            S_SHAKE.isMotion_Enhance = true;
            createProfile("Race");
            string saved = settings();

            AdvanceConfigure.setEmptyConfigure();
            ViewTests.click(row("Race"));
            Assert.Equal(saved, settings());
            Assert.Equal("Race", mainView.m_MenuBar.profileNameLabel.Text);
            Assert.True(S_STICKS.isRS_Triggers && S_SHAKE.isMotion_Enhance);
        }

        [Fact]
        public void SyncOfANeverWrittenArcadeStickKeepsHomeAndTheDpad()
        {
            // As at the program's start: no key list yet, and a stick never written to.
            S_KeyMappings.Instance.Keymappings = new List<S_KeyMapping>();
            connect("pid = 901a\nversion = 1.01\n");
            sync();
            // Superset passes when these five entries are present, whatever other mappings exist.
            Assert.Superset(new HashSet<string> { "Home=switchHome", "Up=Up", "Down=Down", "Left=Left", "Right=Right" },
                new HashSet<string>(S_KeyMappings.Instance.Keymappings.Select(k => k.Type + "=" + k.Mapping)));
        }

        [Fact]
        public void AdapterSlotWithANameIsKeptAsAProfileAndReadBack()
        {
            // The adapter's list holds its slots, not files: a slot that carries a name is
            // written to its file at each sync, and read back as ProFileView reads a file.
            connect("pid = 3100\nversion = 2.05\npad = ds4\nlastpad = ds4\nplatform = windows\nlastplatform = windows\n");
            // The last character of the name has a zero low byte.
            S_AdvanceName.unicodeFileName("Race\u4e00");
            // The remap is made after the slot is named, so the sync writes it to that name's
            // file.
            change(S_Const.S_ButtonKeyType.L3);
            sync();
            string saved = settings();
            Assert.Contains("A=Y", saved);

            AdvanceConfigure.setEmptyConfigure();
            // Reads the file directly by its path, the profile name plus ".ini", in the model's
            // Config folder.
            S_INI.readConfigANDRefreshUI(S_File.getGamePadTypePath() + "/Race\u4e00.ini");
            Assert.Equal(saved, settings());
        }

        [Theory]
        [InlineData("pid = 6002\nversion = 4.05\n")]
        [InlineData("pid = 6002\nversion = 3.02\n")]
        [InlineData("pid = 2100\nversion = 1.02\nflag = 0x20191230\n")]
        public void DefaultProfilePutsTheFactorySettingsBack(string device)
        {
            connect(device);
            change(S_Const.S_ButtonKeyType.L3);
            sync();

            // The default row is found by the name constant the list shows for it.
            ViewTests.click(row(S_AdvanceName.S_AdvanceDefaultNameNOINI));
            // The spaces around the entry stop it from matching inside another entry.
            Assert.Contains(" A=A ", settings());
            Assert.EndsWith(" 0 128 0 128 False False 0 255 0 255 False 5 5", settings());
        }

        [Theory]
        [InlineData("pid = 6002\nversion = 4.05\n")]
        [InlineData("pid = 901a\nversion = 1.01\n")]
        public void ProfileOfThisModelIsImportedAndLoaded(string device)
        {
            connect(device);
            sync();
            change(S_Const.S_ButtonKeyType.L3);
            createProfile("Race");
            string saved = settings();
            string shared = Path.Combine(dir, "Shared.ini");
            // Profile files are named after the profile, so "Race" is saved as Race.ini in the
            // model's folder.
            File.Copy(S_File.getGamePadTypePath() + "/Race.ini", shared);

            AdvanceConfigure.setEmptyConfigure();
            // An empty list means no message box appeared during the import.
            Assert.Empty(importFile(shared));
            Assert.Equal(saved, settings());
            // The imported profile takes the file's name without its extension.
            Assert.Equal("Shared", mainView.m_MenuBar.profileNameLabel.Text);
            Assert.Single(openList(), r => r.profileName.Text == "Shared");

            // A stick end past its range is not applied, and a macro whose hot key names no button
            // is left out.
            File.WriteAllText(Path.Combine(dir, "Wide.ini"), File.ReadAllText(shared).Replace("L_End=100", "L_End=200"));
            Assert.Equal(new[] { "Can't find [Sticks]  key : L_End value : 200 is invalid. (Interval: 0 - 128 )" }, importFile(Path.Combine(dir, "Wide.ini")));
            Assert.Equal(saved, settings());
            // Every HotKey entry is rewritten, so the one macro is dropped and the macro list ends
            // up empty.
            File.WriteAllText(Path.Combine(dir, "Hot.ini"), System.Text.RegularExpressions.Regex.Replace(File.ReadAllText(shared), "HotKey=\\w+", "HotKey=Bogus"));
            Assert.Equal(new[] { "Can't find [Macros 0]  key : HotKey  value: is invalid" }, importFile(Path.Combine(dir, "Hot.ini")));
            Assert.Empty(S_Define.DefineDatas);
        }

        [Fact]
        public void ProfileOfAnotherModelOrPlatformIsRefused()
        {
            connect("pid = 6002\nversion = 4.05\n");
            string other = Path.Combine(dir, "Xcloud.ini");
            // Minimal INI files that carry only a header: one with another model's PID, one with
            // this model's PID but the MAC_M platform.
            File.WriteAllText(other, "[Config]\nVersion=1\nPID=" + VIDPID.PID_Xcloud + "\n");
            string platform = Path.Combine(dir, "Mac.ini");
            File.WriteAllText(platform, "[Config]\nVersion=1\nPlatform=" + (int)GAMEPAD_MODE.MAC_M + "\nPID=" + VIDPID.PID_SN30Plus + "\n");

            Assert.Equal(new[] { Strings.S_Strings.getLoadedfiledoesnotmatchusage() }, importFile(other));
            Assert.Equal(new[] { Strings.S_Strings.getLoadedfiledoesnotmatchusage() }, importFile(platform));
            // Nothing was copied: after the create and load rows, only the default one.
            Assert.Equal(new[] { S_AdvanceName.S_AdvanceDefaultNameNOINI }, openList().Skip(2).Select(r => r.profileName.Text));
        }

        /// <summary>
        /// Imports a file through the list's load row and its file dialog, and gives the messages
        /// shown.
        /// </summary>
        List<string> importFile(string path)
        {
            List<string> messages = new List<string>();
            // Mono's file dialog opens in the folder it last showed, or on a Desktop this machine
            // lacks, which it reports in a message box of its own.
            typeof(Form).Assembly.GetType("System.Windows.Forms.MWFConfig").GetMethod("SetValue").Invoke(null, new object[] { "FileDialog", "LastFolder", dir });
            // DialogForm is the modal window; its owner field holds the file dialog. The path is
            // typed into the name box and the dialog's own Open handler, declared on its base
            // type, is invoked before OK closes the window.
            answer("DialogForm", f =>
            {
                object dialog = field(f, "owner");
                ((ComboBox)field(dialog, "fileNameComboBox")).Text = path;
                dialog.GetType().BaseType.GetMethod("OnClickOpenSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { null, EventArgs.Empty });
                f.DialogResult = DialogResult.OK;
            });
            // Each message box shown during the import is recorded and closed with OK.
            System.Threading.Timer message = answer("MessageBoxForm", m => { messages.Add((string)field(m, "msgbox_text")); m.DialogResult = DialogResult.OK; });
            ViewTests.click(row(Strings.S_Strings.getLoadProfile()));
            // Disposed after the click returns, so an unused poll stops before it can answer
            // another test's box.
            message.Dispose();
            return messages;
        }

        static object field(object o, string name)
        {
            // Walks up the base types because a NonPublic lookup on a type doesn't return private
            // fields declared on its base classes; if no type has the field, MissingFieldException
            // is thrown.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
                if (f != null)
                {
                    return f.GetValue(o);
                }
            }
            throw new MissingFieldException(name);
        }

        [Fact]
        public void RenamedProfileKeepsItsSettingsAndDeletedOneIsGone()
        {
            connect("pid = 6002\nversion = 4.05\n");
            sync();
            change(S_Const.S_ButtonKeyType.L3);
            createProfile("Race");
            string saved = settings();

            // The answer fills the rename dialog's name box and presses OK.
            answer("S_ProFileRenameDialogbox", f => { ((S_ProFileRenameDialogbox)f).profileNmae.Text = "Rally"; ViewTests.click(f.Controls.Find("okButton", true)[0]); });
            ViewTests.click(row("Race").renameProFilePictureBox);
            Assert.Equal("Rally", mainView.m_MenuBar.profileNameLabel.Text);
            // The relative path resolves inside the test folder, so this checks that the old file
            // is gone.
            Assert.False(File.Exists("Config/SN30Plus/Race.ini"));
            AdvanceConfigure.setEmptyConfigure();
            ViewTests.click(row("Rally"));
            Assert.Equal(saved, settings());

            // The profile in use is deleted: its file goes, and the emptied settings are synced.
            answer("S_Dialogbox", f => ViewTests.click(f.Controls.Find("okButton", true)[0]));
            ViewTests.click(row("Rally").deleteProFilePictureBox);
            Assert.False(File.Exists("Config/SN30Plus/Rally.ini"));
            Assert.DoesNotContain(openList(), r => r.profileName.Text == "Rally");
            Assert.True(synced());
            Assert.Equal(S_AdvanceName.S_AdvanceDefaultNameNOINI, mainView.m_MenuBar.profileNameLabel.Text);
            Assert.EndsWith(" 0 128 0 128 False False 0 255 0 255 False 5 5", settings());
        }

        [Fact]
        public void AdapterSlotChosenInTheListIsTheDevicesSlotAndADeletedSlotIsCleared()
        {
            connect("pid = 3100\nversion = 2.05\npad = ds4\nlastpad = ds4\nplatform = windows\nlastplatform = windows\n");
            // The adapter lists its four slots as rows, and row 2 selects slot 2 on the device; a
            // fresh read still reports index 2.
            ProFileDetailsView[] slots = openList();
            Assert.Equal(4, slots.Length);
            ViewTests.click(slots[2]);
            Assert.Equal(2, UltmateAdvance.Instance.read_info_record_t.cur_record_index);
            Assert.True(UltmateAdvance.Instance.readAdvance(null));
            Assert.Equal(2, UltmateAdvance.Instance.read_info_record_t.cur_record_index);

            change(S_Const.S_ButtonKeyType.L3);
            sync();
            answer("S_Dialogbox", f => ViewTests.click(f.Controls.Find("okButton", true)[0]));
            // Deleting the slot with the A to Y remap clears it, so a fresh read no longer shows
            // "A=Y".
            ViewTests.click(openList()[2].deleteProFilePictureBox);
            Assert.True(synced());
            Assert.True(AdvanceManage.Instance.readReadconfigure(null));
            Assert.DoesNotContain("A=Y", settings());
        }

        [Fact]
        public void AdapterSlotChosenInTheListShowsThatSlotsOwnSettings()
        {
            connect("pid = 3100\nversion = 2.05\npad = ds4\nlastpad = ds4\nplatform = windows\nlastplatform = windows\n");
            ViewTests.click(openList()[2]);
            change(S_Const.S_ButtonKeyType.L3);
            sync();
            string saved = settings();

            // Slot 1 must not show slot 2's remap, and going back to slot 2 must show what was
            // synced there.
            ViewTests.click(openList()[1]);
            Assert.DoesNotContain("A=Y", settings());
            ViewTests.click(openList()[2]);
            Assert.Equal(saved, settings());
        }
    }
}
