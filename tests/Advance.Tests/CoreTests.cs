/*
 * Unit tests drive the shared UI-data singletons and static settings classes directly and check
 * their round trips. Button maps are encoded into per-model slot arrays and decoded back, macros
 * are packed into fixed record arrays, and feature flags are packed into one word. Profile files
 * are listed under the current directory, and the controller mode is found from a described
 * device. The tests change globals such as VIDPID.PID_Current, S_Define.DefineDatas, the current
 * directory, S_ChangeModeTools.changeModeType and DRAVATIX_DEVICE, so each saves what it touches
 * and restores it in finally. The assembly turns off parallel test runs, which this shared state
 * needs.
 */
using Advance.Advances;
using Advance.AdvancesUI;
using Advance.Data;
using Advance.Hid;
using Advance.Tools;
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace Advance.Tests
{
    /// <summary>
    /// Rules the core classes carry: how the UI data is encoded into the device records and read
    /// back, the feature bits, record copies and the profile folders.
    /// </summary>
    public class CoreTests
    {
        /// <summary>
        /// Builds one mapping entry. Type is the physical button and Mapping is what it sends,
        /// which is how the decoding checks below read the pairs back.
        /// </summary>
        static S_KeyMapping map(S_Const.S_ButtonKeyType type, S_Const.S_ButtonKeyType mapping)
        {
            S_KeyMapping m = new S_KeyMapping();
            m.Type = type;
            m.Mapping = mapping;
            return m;
        }

        [Fact]
        public void KeyMapGoesToTheDeviceSlotsAndBack()
        {
            // The current model is a global that sets the slot count and layout, so it is saved
            // here and restored in finally for the tests that follow.
            ushort pid = VIDPID.PID_Current;
            try
            {
                // Ultimate_PC has 20 slots and keeps A/B and X/Y exchanged in its record.
                VIDPID.PID_Current = VIDPID.PID_Ultimate_PC;
                // The SN30Plus instance serves only as a BasicAdvanceUIData. The encoding follows
                // VIDPID.PID_Current, not the instance: the same object gives 20 slots here and 18
                // further down.
                BasicAdvanceUIData ui = SN30PlusAdvanceUI.Instance;
                List<S_KeyMapping> list = new List<S_KeyMapping> {
                    map(S_Const.S_ButtonKeyType.A, S_Const.S_ButtonKeyType.X),
                    map(S_Const.S_ButtonKeyType.B, S_Const.S_ButtonKeyType.B),
                    map(S_Const.S_ButtonKeyType.L, S_Const.S_ButtonKeyType.R2),
                    map(S_Const.S_ButtonKeyType.Share, S_Const.S_ButtonKeyType.turbo),
                    map(S_Const.S_ButtonKeyType.Home, S_Const.S_ButtonKeyType.Home),
                    map(S_Const.S_ButtonKeyType.Up, S_Const.S_ButtonKeyType.Down),
                    map(S_Const.S_ButtonKeyType.AS_P2, S_Const.S_ButtonKeyType.Swap) };

                // Slots are indexed by position. Mapping A to X puts KEY_X_MAP in slot 1, and B
                // mapped to itself puts KEY_B_MAP in slot 0, which is the exchanged layout of this
                // model.
                uint[] keys = ui.readkey_map(list);

                Assert.Equal(20, keys.Length);
                Assert.Equal(ui.KEY_X_MAP, keys[1]);
                Assert.Equal(ui.KEY_B_MAP, keys[0]);
                Assert.Equal(ui.KEY_SWAP_MAP, keys[19]);
                // A button missing from the list is marked 0xFF.
                Assert.Equal(0xFFu, keys[11]);

                // swtichData decodes the slot array into entries. Keying a dictionary by Type lets
                // each check look up one button whatever order the entries come back in.
                List<S_KeyMapping> back = ui.swtichData(keys);
                Dictionary<S_Const.S_ButtonKeyType, S_Const.S_ButtonKeyType> got = new Dictionary<S_Const.S_ButtonKeyType, S_Const.S_ButtonKeyType>();
                foreach (S_KeyMapping m in back)
                {
                    got[m.Type] = m.Mapping;
                }
                Assert.Equal(S_Const.S_ButtonKeyType.X, got[S_Const.S_ButtonKeyType.A]);
                Assert.Equal(S_Const.S_ButtonKeyType.B, got[S_Const.S_ButtonKeyType.B]);
                Assert.Equal(S_Const.S_ButtonKeyType.R2, got[S_Const.S_ButtonKeyType.L]);
                Assert.Equal(S_Const.S_ButtonKeyType.turbo, got[S_Const.S_ButtonKeyType.Share]);
                // Home does not come back unchanged: it decodes as switchHome, so a round trip is
                // not an identity for every button.
                Assert.Equal(S_Const.S_ButtonKeyType.switchHome, got[S_Const.S_ButtonKeyType.Home]);
                Assert.Equal(S_Const.S_ButtonKeyType.Down, got[S_Const.S_ButtonKeyType.Up]);
                Assert.Equal(S_Const.S_ButtonKeyType.Swap, got[S_Const.S_ButtonKeyType.AS_P2]);
                // START was left out of the list, so its slot holds the 0xFF mark, and decoding
                // turns that mark into a mapping of N.
                Assert.Equal(S_Const.S_ButtonKeyType.N, got[S_Const.S_ButtonKeyType.START]);

                // The SN30Plus record has 18 slots and no exchange.
                VIDPID.PID_Current = VIDPID.PID_SN30Plus;
                // When the same list is re-encoded for this model, A's mapping X moves from slot 1
                // to slot 0.
                keys = ui.readkey_map(list);
                Assert.Equal(18, keys.Length);
                Assert.Equal(ui.KEY_X_MAP, keys[0]);
            }
            finally
            {
                VIDPID.PID_Current = pid;
            }
        }

        [Fact]
        public void MacrosGoToTheRecordsAndBack()
        {
            ushort pid = VIDPID.PID_Current;
            // Handle_Macros reads the global S_Define.DefineDatas, so the test swaps in its own
            // one-macro list and puts the original back in finally.
            List<S_DefineData> saved = S_Define.DefineDatas;
            try
            {
                VIDPID.PID_Current = VIDPID.PID_SN30Plus;
                BasicAdvanceUIData ui = SN30PlusAdvanceUI.Instance;
                S_DefineData macro = new S_DefineData();
                macro.defineKey = S_Const.S_ButtonKeyType.L;
                // The macro has two steps, each closed by End. The first is Up plus A; the second
                // is a Timer followed by B, and the timer list supplies that one Timer value.
                macro.defineMapKeys = new List<S_DefineData.S_DefineMapKey> {
                    S_DefineData.S_DefineMapKey.Up, S_DefineData.S_DefineMapKey.A, S_DefineData.S_DefineMapKey.End,
                    S_DefineData.S_DefineMapKey.Timer, S_DefineData.S_DefineMapKey.B, S_DefineData.S_DefineMapKey.End };
                macro.timer = new List<int> { 50 };
                S_Define.DefineDatas = new List<S_DefineData> { macro };

                // The result has a fixed length of four records however many macros are defined.
                // Records with no macro come out with max_index 0.
                macro_key_record_t[] records = ui.Handle_Macros();

                Assert.Equal(4, records.Length);
                Assert.Equal(2, records[0].max_index);
                // Keys within one step are OR-ed into a single key_index word, so Up and A give
                // DIR_UP_MAP | KEY_A_MAP.
                Assert.Equal((ushort)(ui.DIR_UP_MAP | ui.KEY_A_MAP), records[0].key_index[0]);
                Assert.Equal(50, records[0].interval_time_index[0]);
                Assert.Equal(S_Define.time_index * 10 + 1, records[0].interval_time_index[1]);
                Assert.Equal(0, records[1].max_index);

                // switchdefineData rebuilds a macro from one record. The trigger key, the step
                // list with its End and Timer markers, and the timer values all match what was
                // encoded.
                S_DefineData back = ui.switchdefineData(records[0]);
                Assert.Equal(S_Const.S_ButtonKeyType.L, back.defineKey);
                Assert.Equal(macro.defineMapKeys, back.defineMapKeys);
                Assert.Equal(macro.timer, back.timer);

                // Pro2 steps carry the stick directions in their own byte.
                macro.defineMapKeys = new List<S_DefineData.S_DefineMapKey> {
                    S_DefineData.S_DefineMapKey.LS_Up, S_DefineData.S_DefineMapKey.RS_Right_Down,
                    S_DefineData.S_DefineMapKey.A, S_DefineData.S_DefineMapKey.End };
                // The Pro2 case has no Timer step, so its timer list is emptied.
                macro.timer = new List<int>();
                macro_key_record_t_Pro2[] pro2 = ui.Handle_Macros_Pro2();
                // Pro2 stores both stick directions of the first step in digtal_joy[0] (0xA1 for
                // LS_Up with RS_Right_Down) and keeps only the A button in key_index.
                Assert.Equal(0xA1, pro2[0].digtal_joy[0]);
                Assert.Equal((ushort)ui.KEY_A_MAP, pro2[0].key_index[0]);
                Assert.Equal(macro.defineMapKeys, ui.switchdefineData_Pro2(pro2[0]).defineMapKeys);

                // The arcade stick holds two macros, for P1 and P2.
                VIDPID.PID_Current = VIDPID.PID_ArcadeStick;
                // The record count follows the model: the arcade stick gives two records where
                // SN30Plus gave four.
                Assert.Equal(2, ui.Handle_Macros().Length);
            }
            finally
            {
                VIDPID.PID_Current = pid;
                S_Define.DefineDatas = saved;
            }
        }

        [Fact]
        public void FeatureBitsGoToTheRecordAndBack()
        {
            // The feature flags are static fields on S_STICKS, S_TRIGGER and S_SHAKE. Decoding 0
            // first clears them, so only the four flags set below feed the encoded word.
            BasicAdvanceUIData ui = SN30PlusAdvanceUI.Instance;
            ui.switchSpecial_feature(0);
            S_STICKS.isLeftY_Flip = true;
            S_TRIGGER.isAndroid_File = true;
            S_SHAKE.isMotion_Enhance = true;
            S_STICKS.isFour = true;

            // HandleSpecial_feature is static and packs the current flags into one word. These
            // four flags together give 0x2A02.
            uint feature = BasicAdvanceUIData.HandleSpecial_feature();
            Assert.Equal(0x2A02u, feature);

            // Decoding 0x1490 turns on a different group of flags and turns off the four set
            // above. Decoding therefore assigns the flags from the word instead of only switching
            // bits on.
            ui.switchSpecial_feature(0x1490);
            Assert.False(S_STICKS.isLeftY_Flip || S_TRIGGER.isAndroid_File || S_SHAKE.isMotion_Enhance || S_STICKS.isFour);
            Assert.True(S_STICKS.isLR_Filp && S_TRIGGER.isLR_Filp && S_STICKS.isRS_Triggers && S_STICKS.isDEADZORE);

            // Decoding the earlier word and encoding it again gives the same value, so this set of
            // flags survives a round trip.
            ui.switchSpecial_feature(feature);
            Assert.True(S_STICKS.isLeftY_Flip && S_TRIGGER.isAndroid_File && S_SHAKE.isMotion_Enhance && S_STICKS.isFour);
            Assert.Equal(feature, BasicAdvanceUIData.HandleSpecial_feature());
            // The flags are shared static state read by other tests, so they are cleared again
            // here.
            ui.switchSpecial_feature(0);
        }

        [Fact]
        public void ProfilesLiveInOneFolderPerControllerType()
        {
            ushort pid = VIDPID.PID_Current;
            string dir = Directory.GetCurrentDirectory();
            // Profile paths are relative to the current directory. The test therefore works in a
            // new random temporary folder and restores the directory and the model afterwards.
            string tmp = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            try
            {
                Directory.CreateDirectory(tmp);
                Directory.SetCurrentDirectory(tmp);
                VIDPID.PID_Current = VIDPID.PID_USB_Ultimate2;
                // The folder comes from the model: PID_USB_Ultimate2 maps to
                // ./Config/USB_Ultimate, with no 2 in the name.
                Assert.Equal("./Config/USB_Ultimate", S_File.getGamePadTypePath());
                VIDPID.PID_Current = VIDPID.PID_Xcloud;
                string path = S_File.getGamePadTypePath();
                // A folder that does not exist yet lists as empty instead of failing.
                Assert.Empty(S_File.S_File_LoadFile(path));

                Directory.CreateDirectory(path);
                File.WriteAllText(path + "/b.ini", "");
                File.WriteAllText(path + "/a.ini", "");
                File.WriteAllText(path + "/notes.txt", "");
                // Only .ini files are listed, by name without the extension and in sorted order.
                // b.ini was written first but still comes after a.ini, and notes.txt is left out.
                Assert.Equal(new List<string> { "a", "b" }, S_File.S_File_LoadFile(path));

                S_File.S_FileDeleteFileName(path + "/a.ini");
                Assert.False(S_File.S_File_FileNameExists(path + "/a.ini"));
            }
            finally
            {
                VIDPID.PID_Current = pid;
                Directory.SetCurrentDirectory(dir);
                Directory.Delete(tmp, true);
            }
        }

        [Fact]
        public void PadFoundInAnotherModeIsKeptAsTheModeToRestore()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string description = Path.Combine(dir, "device.txt");
            // Mode detection reads the device described in the file named by DRAVATIX_DEVICE and
            // stores what it finds in the static changeModeType. That value is saved and restored.
            int mode = S_ChangeModeTools.changeModeType;
            try
            {
                Directory.CreateDirectory(dir);
                Environment.SetEnvironmentVariable("DRAVATIX_DEVICE", description);
                S_ChangeModeTools.changeModeType = 1;
                // With this description, Xinput.start and DS4.AutoDinput leave the mode at the
                // preset 1. Switch.AutoDinput then changes it to 4, so only the matching detector
                // writes a mode.
                File.WriteAllText(description, "vid = 057e\npid = 2009\n");
                Xinput.start(null);
                DS4.AutoDinput();
                Assert.Equal(1, S_ChangeModeTools.changeModeType);
                Switch.AutoDinput();
                Assert.Equal(4, S_ChangeModeTools.changeModeType);

                File.WriteAllText(description, "vid = 045e\npid = 028e\n");
                // Xinput.start takes null here and still detects from the description file. With
                // the second device it sets the mode to 2.
                Xinput.start(null);
                Assert.Equal(2, S_ChangeModeTools.changeModeType);
            }
            finally
            {
                // The variable is cleared so later tests do not pick up this description.
                Environment.SetEnvironmentVariable("DRAVATIX_DEVICE", null);
                S_ChangeModeTools.changeModeType = mode;
                Directory.Delete(dir, true);
            }
        }
    }
}
