/*
 * Drives the settings screens and the main window through their own controls. It raises protected
 * Control events by reflection, so each click, drag or press runs the same handlers that user
 * input would reach. Each test sets the shared static state it depends on (product ID, firmware
 * version, mapping and macro lists, stick and vibration values) before building a view. It then
 * hosts the view in a shown Form, pumps messages and asserts on that static state. MainWindowTests
 * writes a device description file named by the DRAVATIX_DEVICE variable and runs poll rounds so
 * that HomeController picks the screen to show.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Advance.Advances;
using Advance.AdvancesUI;
using Advance.Data;
using Advance.FunctionView;
using Advance.Hid;
using Advance.PanelView;
using Advance.Tools;
using Advance.View;
using Xunit;

namespace Advance.Tests
{
    /// <summary>
    /// The settings screens' jobs, each driven through the screen's own controls as a user
    /// drives them, in a shown window on the test display.
    /// </summary>
    public class ViewTests : IDisposable
    {
        /// <summary>
        /// Only the product ID and firmware version are put back to their none values here; each
        /// test sets the mapping, macro, stick and vibration values it reads before it builds its
        /// view.
        /// </summary>
        public void Dispose()
        {
            VIDPID.PID_Current = VIDPID.PID_None;
            HIDManage.gamePadVersion = 0;
        }

        /// <summary>
        /// Sizing the client area to the view lets the view fill the window. Show followed by
        /// DoEvents processes the pending messages, so handles and layout exist before any click.
        /// The caller disposes the returned Form with using, which also takes down the hosted view.
        /// </summary>
        static Form host(Control view)
        {
            Form form = new Form();
            form.ClientSize = view.Size;
            form.Controls.Add(view);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Looks up the protected Control method by name with the exact argument type, so a
        /// MouseEventArgs finds OnMouseDown(MouseEventArgs) and EventArgs.Empty finds
        /// OnClick(EventArgs). Invoke dispatches virtually, so a subclass's override runs. If no
        /// method matches, GetMethod returns null and the Invoke call throws.
        /// </summary>
        static void raise(Control control, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        /// <summary>
        /// Calls OnClick directly, bypassing the mouse messages a real click goes through; tests
        /// therefore check Enabled or Visible themselves instead of relying on a click being
        /// blocked.
        /// </summary>
        internal static void click(Control control)
        {
            raise(control, "OnClick", EventArgs.Empty);
        }

        /// <summary>
        /// Walks the control tree depth first, yielding each parent before its children. The later
        /// tests depend on this order, for example taking the first three PaletteColor strips as
        /// red, green and blue. The walk is lazy, so callers read results with First or ToList
        /// before clicks reshape the tree.
        /// </summary>
        internal static IEnumerable<T> all<T>(Control root) where T : Control
        {
            foreach (Control child in root.Controls)
            {
                if (child is T)
                {
                    yield return (T)child;
                }
                foreach (T inner in all<T>(child))
                {
                    yield return inner;
                }
            }
        }

        /// <summary>
        /// Searches all descendants by Name; First throws if no control has that name, which fails
        /// the test at the lookup.
        /// </summary>
        static Control named(Control root, string name)
        {
            return root.Controls.Find(name, true).First();
        }

        [Fact]
        public void RemapThroughTheSettingsPanelChangesTheKeyMappings()
        {
            // These values are set before MainFunctionView is constructed, so the view is built
            // under this device, firmware version and platform.
            VIDPID.PID_Current = VIDPID.PID_SN30Plus;
            HIDManage.gamePadVersion = 5f;
            SN30PlusAdvanceUI.Instance.platform = GAMEPAD_MODE.SWITCH_PRO_M;
            S_KeyMappings.Instance.Keymappings = new List<S_KeyMapping>();
            MainFunctionView mainView = new MainFunctionView();
            using (Form form = host(mainView))
            {
                ControllerButtonCustomizeDetailsView details = all<ControllerButtonCustomizeDetailsView>(mainView).First();
                // The row holding the A mapping; clicking its private image opens the tile panel
                // that offers target keys.
                S_KeyMappingPanel row = all<S_KeyMappingPanel>(details).First(p => p.m_KeyMapping.Type == S_Const.S_ButtonKeyType.A);
                click((Control)typeof(S_KeyMappingPanel).GetField("mappingImageView", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(row));
                S_SettingMappingPanel tiles = all<S_SettingMappingPanel>(details).First();
                Assert.True(tiles.Visible);
                click(all<S_SettingMappingButton>(tiles).First(b => b.s_key.Type == S_Const.S_ButtonKeyType.B));

                // Remapping A to B shows up as the A entry's Mapping, and choosing a tile also
                // closes the tile panel.
                Assert.Equal(S_Const.S_ButtonKeyType.B, S_KeyMappings.Instance.Keymappings.First(k => k.Type == S_Const.S_ButtonKeyType.A).Mapping);
                Assert.False(tiles.Visible);
            }
        }

        [Fact]
        public void StickRangeSlidersChangeTheStickRanges()
        {
            VIDPID.PID_Current = VIDPID.PID_SN30Plus;
            S_STICKS.LeftStart_value = 0;
            S_STICKS.LeftEnd_value = 128;
            ControllerSTICKSDetailsView details = new ControllerSTICKSDetailsView();
            // True selects the sticks section; the triggers test sets false to build the triggers
            // section of the same view.
            details.m_isSTICKS = true;
            details.Size = new Size(423, 665);
            using (Form form = host(details))
            {
                S_FillingStrip left = all<S_FillingStrip>(details).First();
                // Dragging the left handle 75 px of the 300 px track to the right moves the range
                // start to 75 / 300 of 128.
                raise(left.leftMediationButton, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 0, 20, 0));
                // The move is measured from where the press landed at x = 0, so the handle travels
                // 75 px.
                raise(left.leftMediationButton, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 1, 75, 20, 0));
                raise(left.leftMediationButton, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 75, 20, 0));

                // 75 × 128 / 300 is exactly 32, so no rounding enters. The end value stays at 128
                // because only the left handle moved.
                Assert.Equal(32, S_STICKS.LeftStart_value);
                Assert.Equal(128, S_STICKS.LeftEnd_value);
            }
        }

        [Fact]
        public void TriggersRemappedToButtonsShowTheTip()
        {
            // The Xcloud has one mapping list, the one in use: here the factory one with L2 on A.
            VIDPID.PID_Current = VIDPID.PID_Xcloud;
            S_KeyMappings.Instance.Keymappings = S_KeyMappingsTools.empty(null, false);
            // Mapping L2 onto a button is what makes the triggers screen show its tip once it is
            // built.
            S_KeyMappings.Instance.Keymappings.First(k => k.Type == S_Const.S_ButtonKeyType.L2).Mapping = S_Const.S_ButtonKeyType.A;
            ControllerSTICKSDetailsView details = new ControllerSTICKSDetailsView();
            details.m_isSTICKS = false;
            details.Size = new Size(423, 665);
            using (Form form = host(details))
            {
                Label tip = (Label)typeof(ControllerSTICKSDetailsView).GetField("triggers_Tips", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(details);
                Assert.True(tip.Visible);
                // The tip text is the mapped-string form of "* L2", naming the trigger that was
                // remapped.
                Assert.Equal(Strings.S_Strings.getMapped("* L2"), tip.Text);
            }
        }

        [Fact]
        public void VibrationLevelClickSetsTheLevel()
        {
            VIDPID.PID_Current = VIDPID.PID_SN30Plus;
            // Starting at 5 makes the change to level 2 observable.
            S_SHAKE.Left_lv_value = 5;
            ControllerSHAKEDetailsView details = new ControllerSHAKEDetailsView();
            details.Size = new Size(423, 665);
            using (Form form = host(details))
            {
                S_ShakeSettingsPanel left = all<S_ShakeSettingsPanel>(details).First();
                // The level pictures carry their level as an int Tag. The type check skips
                // pictures without one before the cast.
                click(all<PictureBox>(left).First(p => p.Tag is int && (int)p.Tag == 2));

                Assert.Equal(2, S_SHAKE.Left_lv_value);
            }
        }

        [Fact]
        public void LightBarSlidersGiveTheColour()
        {
            VIDPID.PID_Current = VIDPID.PID_USB_Ultimate;
            // Record 0 is chosen before the view is built, so the palette shows the first record.
            UltmateAdvance.Instance.read_info_record_t.cur_record_index = 0;
            ControllerPalettePS4DetailsView details = new ControllerPalettePS4DetailsView();
            details.Size = new Size(423, 665);
            using (Form form = host(details))
            {
                List<PaletteColor> strips = all<PaletteColor>(details).ToList();
                PaletteColor red = strips[0];
                // Zeroing green and blue makes the expected swatch pure red once red reaches 255.
                strips[1].setColor(0);
                strips[2].setColor(0);
                // A press at the right end of the red track gives the full channel.
                raise(red, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, red.Width - 70, red.Height / 2, 0));

                Assert.Equal(255, red.getColorValue());
                // The swatch is found as the panel with the hand cursor. Colours are compared with
                // ToArgb because Color equality also compares name and kind, not only the
                // channels.
                Panel swatch = all<Panel>(details).First(p => p.Cursor == Cursors.Hand);
                Assert.Equal(Color.FromArgb(255, 255, 0, 0).ToArgb(), swatch.BackColor.ToArgb());
            }
        }

        /// <summary>
        /// Adds a macro as the user does: add, hot key, then each step's keys (S_DefineMapKey
        /// values) and Enter, then Create.
        /// </summary>
        static void addMacro(ControllerDefineDetailsView details, S_Const.S_ButtonKeyType hotKey, params int[][] steps)
        {
            // Each Enter closes the current step; the saved key list ends each step with End, as
            // the assertion on A, B, End, Up, End shows.
            click(named(details, "addButton"));
            click(all<S_SettingMappingButton>(named(details, "hotKeyPanel")).First(b => b.s_key.Type == hotKey));
            foreach (int[] step in steps)
            {
                foreach (int key in step)
                {
                    // Step buttons are named by the S_DefineMapKey value, so 8, 9 and 1 come back
                    // as A, B and Up in the first macro test.
                    click(named(details, "step" + key));
                }
                click(named(details, "enterButton"));
            }
            click(named(details, "saveButton"));
        }

        static ControllerDefineDetailsView defineDetailsView()
        {
            VIDPID.PID_Current = VIDPID.PID_SN30Plus;
            // The macro list is cleared before the view is built, so the view starts with no
            // macros.
            S_Define.DefineDatas = new List<S_DefineData>();
            ControllerDefineDetailsView details = new ControllerDefineDetailsView();
            details.Size = new Size(423, 665);
            return details;
        }

        [Fact]
        public void MacroAddedInTheEditorShowsInTheMacros()
        {
            ControllerDefineDetailsView details = defineDetailsView();
            using (Form form = host(details))
            {
                // Step one A and B together, step two Up.
                addMacro(details, S_Const.S_ButtonKeyType.A, new int[] { 8, 9 }, new int[] { 1 });

                // Assert.Single returns the one element, so the later checks run on the saved
                // macro itself.
                S_DefineData macro = Assert.Single(S_Define.DefineDatas);
                Assert.Equal(S_Const.S_ButtonKeyType.A, macro.defineKey);
                Assert.Equal(new S_DefineData.S_DefineMapKey[] { S_DefineData.S_DefineMapKey.A, S_DefineData.S_DefineMapKey.B, S_DefineData.S_DefineMapKey.End, S_DefineData.S_DefineMapKey.Up, S_DefineData.S_DefineMapKey.End }, macro.defineMapKeys.ToArray());
                // The list row holds the same object as the saved macro, not a copy.
                Assert.Same(macro, all<S_DefineShowView>(details).Single().m_S_DefineData);
            }
        }

        [Fact]
        public void EditedMacroCancelledStaysInItsPlace()
        {
            ControllerDefineDetailsView details = defineDetailsView();
            using (Form form = host(details))
            {
                addMacro(details, S_Const.S_ButtonKeyType.A, new int[] { 8 });
                addMacro(details, S_Const.S_ButtonKeyType.B, new int[] { 9 });
                S_DefineData first = S_Define.DefineDatas[0];

                S_DefineShowView row = all<S_DefineShowView>(details).First(v => v.m_S_DefineData == first);
                click(row.editButton);
                // While a macro is being edited it is out of the list, so only the other macro
                // remains.
                Assert.Single(S_Define.DefineDatas);
                click(named(details, "step10"));
                click(named(details, "enterButton"));
                click(named(details, "cancelButton"));

                // Cancelling puts the macro back at index 0, the same object. The step added in
                // the editor never reached its keys.
                Assert.Equal(2, S_Define.DefineDatas.Count);
                Assert.Same(first, S_Define.DefineDatas[0]);
                Assert.Equal(new S_DefineData.S_DefineMapKey[] { S_DefineData.S_DefineMapKey.A, S_DefineData.S_DefineMapKey.End }, first.defineMapKeys.ToArray());
            }
        }

        [Fact]
        public void HotKeysInUseAreNotOfferedAndFourMacrosFillTheList()
        {
            ControllerDefineDetailsView details = defineDetailsView();
            using (Form form = host(details))
            {
                addMacro(details, S_Const.S_ButtonKeyType.A, new int[] { 8 });
                click(named(details, "addButton"));
                // A hot key already used by a macro is left out of the hot-key tiles offered for a
                // new one.
                Assert.DoesNotContain(all<S_SettingMappingButton>(named(details, "hotKeyPanel")), b => b.s_key.Type == S_Const.S_ButtonKeyType.A);
                // Cancel closes the editor without adding a macro, which the final count of four
                // confirms.
                click(named(details, "cancelButton"));

                addMacro(details, S_Const.S_ButtonKeyType.B, new int[] { 8 });
                addMacro(details, S_Const.S_ButtonKeyType.X, new int[] { 8 });
                addMacro(details, S_Const.S_ButtonKeyType.Y, new int[] { 8 });
                // After four macros the add button is disabled.
                Assert.False(named(details, "addButton").Enabled);
                Assert.Equal(4, S_Define.DefineDatas.Count);
            }
        }

        [Fact]
        public void ResetPutsTheShownSectionBack()
        {
            // SN30 Pro+ with old firmware keeps its own snapshot of the last read.
            VIDPID.PID_Current = VIDPID.PID_SN30Plus;
            // Version 3 is the older firmware the comment above refers to. The save below records
            // level 5 as the snapshot that reset returns to.
            HIDManage.gamePadVersion = 3f;
            S_SHAKE.Left_lv_value = 5;
            AdvanceConfigure.saveAdvanceConfigure();
            S_SHAKE.Left_lv_value = 1;
            S_SettingBarView bar = new S_SettingBarView();
            bar.Size = new Size(423, 87);
            // The undo type limits the reset to the vibration section.
            bar.undoType = (int)BasicAdvanceUIData.UNDOType.UNDOTypeShake;
            using (Form form = host(bar))
            {
                click(named(bar, "resetButton"));

                Assert.Equal(5, S_SHAKE.Left_lv_value);
            }
        }

        [Fact]
        public void CreatedProfileIsSavedUnderItsNameAndATakenOrLongNameIsRefused()
        {
            VIDPID.PID_Current = VIDPID.PID_SN30Plus;
            HIDManage.gamePadVersion = 3f;
            string dir = Directory.GetCurrentDirectory();
            string tmp = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            try
            {
                Directory.CreateDirectory(tmp);
                // Profiles are written under the relative path Config/SN30Plus, so the current
                // directory is moved to a fresh temporary folder. The finally block moves it back
                // before deleting the folder, because the folder cannot be removed while it is the
                // current directory.
                Directory.SetCurrentDirectory(tmp);
                Assert.Equal(DialogResult.OK, createProfile("Race"));
                Assert.True(File.Exists("Config/SN30Plus/Race.ini"));
                Assert.Equal("Race", S_AdvanceName.getFile_name_String());

                // DialogResult.None means the dialog refused the name and stayed open. A taken
                // name and a 16-character name are both refused.
                Assert.Equal(DialogResult.None, createProfile("Race"));
                Assert.Equal(DialogResult.None, createProfile(new string('x', 16)));
                // Only Race.ini exists, so the refused names wrote no file.
                Assert.Single(Directory.GetFiles("Config/SN30Plus"));
            }
            finally
            {
                Directory.SetCurrentDirectory(dir);
                Directory.Delete(tmp, true);
            }
        }

        static DialogResult createProfile(string name)
        {
            // Show is used instead of ShowDialog so the call does not block. DialogResult is read
            // before using disposes the dialog.
            using (S_ProFileFileDialogbox dialog = new S_ProFileFileDialogbox())
            {
                dialog.Show();
                dialog.profileNmae.Text = name;
                click(named(dialog, "createButton"));
                return dialog.DialogResult;
            }
        }
    }

    /// <summary>
    /// The main window's screens with the controller stand-in: a controller is found as the poll
    /// finds it (HIDManage.fineDevice handing the result to HomeController), the rest is clicked.
    /// </summary>
    public class MainWindowTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own folder and
        /// description file.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "advance-view-" + Guid.NewGuid().ToString("N"));
        readonly string description;
        readonly HomeController home;

        public MainWindowTests()
        {
            Directory.CreateDirectory(dir);
            description = Path.Combine(dir, "device.txt");
            // The variable points at the description file before the window is built and before
            // any poll.
            Environment.SetEnvironmentVariable("DRAVATIX_DEVICE", description);
            home = new HomeController();
            home.Show();
            // The Home screen's animation is stopped, as on closing; the update checks count as
            // done, so the firmware check does not wait for them.
            ((HomeView)typeof(HomeController).GetField("homeView", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(home)).t.Stop();
            home.isCheckforUpdate = true;
        }

        public void Dispose()
        {
            // The window is disposed first, then the statics that polling and syncing set are
            // reset and the folder is deleted.
            home.Dispose();
            UltmateAdvance.Instance.reloadMainDelegate = null;
            Environment.SetEnvironmentVariable("DRAVATIX_DEVICE", null);
            VIDPID.PID_Current = VIDPID.PID_None;
            HIDManage.isFindDevice = false;
            HIDManage.gamePadVersion = 0;
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Pumps messages every 20 ms for up to 15 seconds so UI-thread work, such as a sync
        /// finishing, can run. The final check means a condition met at the deadline still counts,
        /// and a timeout returns false instead of hanging the test.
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
        /// One round of the poll: the version read and the look-up, whose result goes to the
        /// main window.
        /// </summary>
        void poll()
        {
            HIDManage.readGamePadVersion();
            HIDManage.fineDevice(home.HIDManageDelegate);
        }

        static T find<T>(Control root) where T : Control
        {
            // FirstOrDefault gives null when no such control remains, which the unplug test uses
            // to show the settings view was removed.
            return ViewTests.all<T>(root).FirstOrDefault();
        }

        [Fact]
        public void PlatformPickedOpensTheSettingsAndSyncWritesTheRemap()
        {
            File.WriteAllText(description, "pid = 6002\nversion = 5.00\n");
            poll();
            poll();
            SelectPlatformForSN30Plus picker = find<SelectPlatformForSN30Plus>(home);
            Assert.True(picker.Visible);

            // Picking the XInput platform hides the picker, shows the settings and sets the
            // platform to XINPUT_M.
            ViewTests.click(picker.Controls.Find("platformX-input", true)[0]);
            MainFunctionView mainView = find<MainFunctionView>(home);
            Assert.True(mainView.Visible);
            Assert.False(picker.Visible);
            Assert.Equal(GAMEPAD_MODE.XINPUT_M, SN30PlusAdvanceUI.Instance.platform);

            S_KeyMappings.Instance.Keymappings.First(k => k.Type == S_Const.S_ButtonKeyType.A).Mapping = S_Const.S_ButtonKeyType.Y;
            Control sync = mainView.Controls.Find("syncButton", true)[0];
            ViewTests.click(sync);
            // The sync is awaited by pumping until the sync button's label shows the synced text.
            Assert.True(pump(() => sync.Controls.OfType<Label>().First().Text == Strings.S_Strings.getSynced()));

            // A new read returns the remap.
            S_KeyMappings.Instance.Keymappings.First(k => k.Type == S_Const.S_ButtonKeyType.A).Mapping = S_Const.S_ButtonKeyType.A;
            // The local mapping is put back to A first, so reading Y afterwards can only come from
            // the remap the sync wrote.
            Assert.True(AdvancesManage.AdvanceManage.Instance.readReadconfigure(null));
            Assert.Equal(S_Const.S_ButtonKeyType.Y, S_KeyMappings.Instance.Keymappings.First(k => k.Type == S_Const.S_ButtonKeyType.A).Mapping);
        }

        [Fact]
        public void UnpluggingBringsHomeBack()
        {
            File.WriteAllText(description, "pid = 6002\nversion = 5.00\n");
            poll();
            poll();
            ViewTests.click(find<SelectPlatformForSN30Plus>(home).Controls.Find("platformSwitch", true)[0]);
            Assert.True(find<MainFunctionView>(home).Visible);

            // Without the description file the next poll finds no controller. The settings view is
            // removed, Home is shown and the picker is hidden.
            File.Delete(description);
            poll();

            Assert.Null(find<MainFunctionView>(home));
            Assert.True(find<HomeView>(home).Visible);
            Assert.False(find<SelectPlatformForSN30Plus>(home).Visible);
        }
    }
}
