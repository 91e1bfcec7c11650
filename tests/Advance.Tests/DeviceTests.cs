/*
 * Tests run discovery, firmware version reads, configuration reads and writes, and mode switching
 * against a device described by a text file of key = value lines. Each test instance puts that
 * file's path in DRAVATIX_DEVICE. Writing, touching or deleting the file between calls changes
 * what the next poll or read sees, which is how the tests plug in, unplug, swap pads and
 * reconnect. Dispose clears the variable and resets the static discovery state, so the next test
 * starts with no device. xUnit creates a new instance for each test, so each test gets its own
 * folder.
 */
using Advance.Advances;
using Advance.AdvancesManage;
using Advance.AdvancesUI;
using Advance.ConfidentialData;
using Advance.Data;
using Advance.Hid;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace Advance.Tests
{
    /// <summary>
    /// Device jobs through the program's own code, with the controller stand-in
    /// (stubs/dravaTixAdvance) loaded and a device described in a temporary folder.
    /// </summary>
    public class DeviceTests : IDisposable
    {
        /// <summary>
        /// A GUID makes the folder unique per instance, so one test's files never mix with
        /// another's.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "advance-device-" + Guid.NewGuid().ToString("N"));
        readonly string description;

        public DeviceTests()
        {
            Directory.CreateDirectory(dir);
            description = Path.Combine(dir, "device.txt");
            // The variable is set before any test body runs, so every test reads from this path.
            // The file exists only once a test writes it, which leaves the no-device test with
            // nothing to find.
            Environment.SetEnvironmentVariable("DRAVATIX_DEVICE", description);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("DRAVATIX_DEVICE", null);
            // Without these resets, the static discovery state would carry the last test's device,
            // found flag and firmware version into the next test.
            VIDPID.PID_Current = VIDPID.PID_None;
            HIDManage.isFindDevice = false;
            HIDManage.gamePadVersion = 0;
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Describes the device and finds it as the poll does, with its firmware version read.
        /// </summary>
        void plug(string text)
        {
            // Finding the device takes the PID from the description. gamePadVersion is reset to 0
            // before it is read, so the version comes from this description and not from an
            // earlier test.
            File.WriteAllText(description, text);
            Assert.True(SHid.findUltimateDevice());
            HIDManage.gamePadVersion = 0;
            HIDManage.readGamePadVersion();
        }

        static S_Const.S_ButtonKeyType mappingOf(S_Const.S_ButtonKeyType type)
        {
            // First throws when no entry has the button, so a missing mapping fails the test
            // instead of being passed over.
            return S_KeyMappings.Instance.Keymappings.First(k => k.Type == type).Mapping;
        }

        static void remap(S_Const.S_ButtonKeyType type, S_Const.S_ButtonKeyType mapping)
        {
            // This changes the live entry in the shared S_KeyMappings singleton, which is what a
            // write sends and a read overwrites.
            S_KeyMappings.Instance.Keymappings.First(k => k.Type == type).Mapping = mapping;
        }

        [Fact]
        public void DescribedDeviceIsFoundWithItsVersionAndLostWhenTheFileGoes()
        {
            List<HIDManage.HIDManageCallback> calls = new List<HIDManage.HIDManageCallback>();
            File.WriteAllText(description, "pid = 6002\nversion = 3.02\nbeta = 2\n");

            // The first round finds the PID, the next reads the version, then success is reported.
            HIDManage.fineDevice(calls.Add);
            // Reading the version between the two polls is what lets the second poll report. The
            // list then holds exactly one Success and nothing from the first round.
            HIDManage.readGamePadVersion();
            HIDManage.fineDevice(calls.Add);
            Assert.Equal(new[] { HIDManage.HIDManageCallback.HIDManageCallbackSuccess }, calls.ToArray());
            Assert.Equal(VIDPID.PID_SN30Plus, VIDPID.PID_Current);
            Assert.Equal(3.02f, HIDManage.gamePadVersion);
            Assert.Equal(2, HIDManage.beta);
            // Version 3.02 makes isSN30PlusOldHid true. The OldSN30PlusFirmware tests below use
            // the same version.
            Assert.True(HIDManage.isSN30PlusOldHid());

            // Deleting the description unplugs the device: the next poll reports Error and resets
            // the PID and the version.
            File.Delete(description);
            HIDManage.fineDevice(calls.Add);
            Assert.Equal(HIDManage.HIDManageCallback.HIDManageCallbackError, calls.Last());
            Assert.Equal(VIDPID.PID_None, VIDPID.PID_Current);
            Assert.Equal(0, HIDManage.gamePadVersion);
        }

        /// <summary>
        /// Each case describes one model. The PID found in it picks the matching device and UI
        /// singletons from the dictionaries, and a PID outside them would throw
        /// KeyNotFoundException.
        /// </summary>
        [Theory]
        [InlineData("pid = 6002\nversion = 4.05\n")]
        [InlineData("pid = 2100\nversion = 1.02\n")]
        [InlineData("pid = 3100\nversion = 2.05\npad = ds4\nlastpad = ds4\nplatform = windows\nlastplatform = windows\n")]
        [InlineData("pid = 901a\nversion = 1.01\n")]
        public void RemapWrittenToEachRoutedModelIsReadBack(string text)
        {
            plug(text);
            Dictionary<ushort, BasicAdvance> advances = new Dictionary<ushort, BasicAdvance> {
                { VIDPID.PID_SN30Plus, SN30PlusAdvance.Instance }, { VIDPID.PID_Xcloud, XcloudAdvance.Instance },
                { VIDPID.PID_USB_Ultimate, UltmateAdvance.Instance }, { VIDPID.PID_ArcadeStick, ArcadeStickAdvance.Instance } };
            Dictionary<ushort, BasicAdvanceUIData> uis = new Dictionary<ushort, BasicAdvanceUIData> {
                { VIDPID.PID_SN30Plus, SN30PlusAdvanceUI.Instance }, { VIDPID.PID_Xcloud, XcloudAdvanceUI.Instance },
                { VIDPID.PID_USB_Ultimate, UltmateAdvanceUI.Instance }, { VIDPID.PID_ArcadeStick, ArcadeStickAdvanceUI.Instance } };
            // AdvanceManage sends readReadconfigure and writeReadconfigure to whichever pair is
            // set here.
            AdvanceManage.Instance.setBasicAdvance(advances[VIDPID.PID_Current]);
            AdvanceManage.Instance.setBasicAdvanceUIData(uis[VIDPID.PID_Current]);
            // The adapter's connection state is refreshed from the description in every case
            // before the first read.
            UltmateAdvance.Instance.RefreshConnectStatus();
            // No main window here to show the adapter's settings after its read.
            UltmateAdvance.Instance.reloadMainDelegate = null;

            // A remap of the empty device is written, undone here, and read back.
            Assert.True(AdvanceManage.Instance.readReadconfigure(null));
            // A is mapped to Y, written, then set back to A locally. Only a read that returns the
            // device's stored mapping can turn it into Y again, so the final check proves the
            // write reached the device.
            remap(S_Const.S_ButtonKeyType.A, S_Const.S_ButtonKeyType.Y);
            Assert.True(AdvanceManage.Instance.writeReadconfigure(null));
            remap(S_Const.S_ButtonKeyType.A, S_Const.S_ButtonKeyType.A);
            Assert.True(AdvanceManage.Instance.readReadconfigure(null));
            Assert.Equal(S_Const.S_ButtonKeyType.Y, mappingOf(S_Const.S_ButtonKeyType.A));
        }

        [Fact]
        public void ExitLeavesTheSN30PlusInTheChosenPlatform()
        {
            plug("pid = 6002\nversion = 4.05\n");
            // setChangePlatform followed by DinputHid.AutoDinput with the mode it computed
            // switches the pad. The platform is then set to SWITCH_PRO_M, so XINPUT_M afterwards
            // can only come from the read.
            SN30PlusAdvanceUI.Instance.platform = GAMEPAD_MODE.XINPUT_M;
            SN30PlusAdvanceUI.Instance.setChangePlatform();
            DinputHid.AutoDinput(S_ChangeModeTools.changeModeType);

            // The pad now runs in X-input mode, and its record says so.
            AdvanceManage.Instance.setBasicAdvance(SN30PlusAdvance.Instance);
            AdvanceManage.Instance.setBasicAdvanceUIData(SN30PlusAdvanceUI.Instance);
            SN30PlusAdvanceUI.Instance.platform = GAMEPAD_MODE.SWITCH_PRO_M;
            Assert.True(AdvanceManage.Instance.readReadconfigure(null));
            Assert.Equal(GAMEPAD_MODE.XINPUT_M, SN30PlusAdvanceUI.Instance.platform);
        }

        [Fact]
        public void OldSN30PlusFirmwareReadsEmptyThenKeepsWhatOpenWrites()
        {
            plug("pid = 6002\nversion = 3.02\n");
            // ControllerMode selects which key set is read and written. The next test covers the
            // Switch and X-input sets separately.
            S_KeyMappings.Instance.ControllerMode = S_Const.E_ControllerMode.Switch;

            // Nothing stored yet: the empty configuration.
            S_STICKS.LeftEnd_value = 5;
            Assert.True(ConfidentialData.ConfidentialData.Readconfigure());
            Assert.Equal(128, S_STICKS.LeftEnd_value);

            remap(S_Const.S_ButtonKeyType.A, S_Const.S_ButtonKeyType.Y);
            S_STICKS.LeftEnd_value = 100;
            List<AdvanceCallbackDelegateState> states = new List<AdvanceCallbackDelegateState>();
            // open writes the current settings and reports Success and then Refresh through the
            // callback, in that order.
            ConfidentialData.ConfidentialData.open(states.Add);
            Assert.Equal(new[] { AdvanceCallbackDelegateState.AdvanceCallbackDelegateState_Success, AdvanceCallbackDelegateState.AdvanceCallbackDelegateState_Refresh }, states.ToArray());

            // Both values are changed locally before the read, so Y and 100 coming back show that
            // open stored them.
            remap(S_Const.S_ButtonKeyType.A, S_Const.S_ButtonKeyType.A);
            S_STICKS.LeftEnd_value = 0;
            Assert.True(ConfidentialData.ConfidentialData.Readconfigure());
            Assert.Equal(S_Const.S_ButtonKeyType.Y, mappingOf(S_Const.S_ButtonKeyType.A));
            Assert.Equal(100, S_STICKS.LeftEnd_value);
        }

        [Fact]
        public void OldSN30PlusFirmwareKeepsTheUntouchedShareOfBothSetsAsItsFactoryValue()
        {
            plug("pid = 6002\nversion = 3.02\n");
            S_KeyMappings.Instance.ControllerMode = S_Const.E_ControllerMode.Switch;
            // This read starts the Switch set from the empty configuration, which open then writes
            // back unchanged.
            Assert.True(ConfidentialData.ConfidentialData.Readconfigure());

            // Written and read back untouched: the Switch set's factory Share is screenshot.
            ConfidentialData.ConfidentialData.open(state => { });
            Assert.Equal(S_Const.S_ButtonKeyType.screenshot, mappingOf(S_Const.S_ButtonKeyType.Share));

            // The X-input set's Share, written and read back untouched, equals its factory value.
            S_KeyMappings.Instance.ControllerMode = S_Const.E_ControllerMode.Xinput;
            Assert.True(ConfidentialData.ConfidentialData.Readconfigure());
            ConfidentialData.ConfidentialData.open(state => { });
            // getEmptyxinputKeyMapping gives the factory X-input mappings, and its Share entry is
            // the expected value.
            Assert.Equal(Advance.Tools.AdvanceConfigure.getEmptyxinputKeyMapping().First(k => k.Type == S_Const.S_ButtonKeyType.Share).Mapping, mappingOf(S_Const.S_ButtonKeyType.Share));
        }

        [Fact]
        public void AdapterPadDropsAndComesBackAndPlatformAndSlotChange()
        {
            // The pad line puts a pad of the GAMEPAD_PS4 type on the adapter, as the paired-type
            // check below confirms.
            plug("pid = 3100\nversion = 2.05\npad = ds4\n");
            UltmateAdvance adapter = UltmateAdvance.Instance;
            byte ds4 = UltmateAdvanceUI.Instance.GAMEPAD_PS4;

            // A new adapter has no platform yet, so the wizard runs; choosing one pairs the pad.
            adapter.RefreshConnectStatus();
            Assert.True(adapter.isFirstLoad());
            // setPlatform refuses the Android platform value and accepts Windows. Only the
            // accepted choice ends the first-load state, after which the stored platform reads as
            // 1.
            Assert.False(adapter.setPlatform((byte)UltmateAdvanceUI.USB_GAMEPAD_MODE.USB_GAMEPAD_MODE_ANDROID_PLATFORM));
            Assert.True(adapter.setPlatform((byte)UltmateAdvanceUI.USB_GAMEPAD_MODE.USB_GAMEPAD_MODE_WINDOWS));
            adapter.RefreshConnectStatus();
            Assert.False(adapter.isFirstLoad());
            Assert.Equal(1, adapter.getConnectingGamepad().platform);
            Assert.Equal(ds4, adapter.getConnectingGamepad().gamepad_type_lastconnect);

            // After disConnect, refreshes show no pad until the description's write time changes.
            // The later time makes the next refresh see the pad again.
            adapter.disConnect();
            adapter.RefreshConnectStatus();
            Assert.False(adapter.ishasGamePadConnecting());
            // Pressing the pad's Home button again: the description is touched.
            File.SetLastWriteTimeUtc(description, DateTime.UtcNow.AddSeconds(1));
            adapter.RefreshConnectStatus();
            Assert.Equal(ds4, adapter.getConnectingGamepad().gamepad_type_connecting);

            // Choosing slot 3 and reading makes the record report index 3 together with the paired
            // pad's type.
            UltmateAdvanceUI.Instance.changeUSBUltimateindex(3);
            Assert.True(adapter.readAdvance(null));
            Assert.Equal(3, adapter.read_info_record_t.cur_record_index);
            Assert.Equal(ds4, adapter.read_info_record_t.gamepad_type);
        }

        [Fact]
        public void UnsupportedPadOnTheAdapterIsNotTakenAndNoPadFailsTheRead()
        {
            plug("pid = 3100\nversion = 2.05\npad = ds4\n");
            UltmateAdvance adapter = UltmateAdvance.Instance;
            adapter.RefreshConnectStatus();

            // The pad type written here counts as connected but not as supported. getUserGamePad
            // still returns the PS4 pad paired earlier.
            File.WriteAllText(description, "pid = 3100\nversion = 2.05\npad = 0x05\n");
            adapter.RefreshConnectStatus();
            Assert.True(adapter.ishasGamePadConnecting());
            Assert.False(adapter.isUltmateSupportedGamepad(adapter.getConnectingGamepad().gamepad_type_connecting));
            Assert.Equal(UltmateAdvanceUI.Instance.GAMEPAD_PS4, adapter.getUserGamePad());

            // No pad on it and none paired before: nothing to read.
            File.WriteAllText(description, "pid = 3100\nversion = 2.05\n");
            adapter.RefreshConnectStatus();
            // With no pad line, readAdvance returns false instead of reading.
            Assert.False(adapter.readAdvance(null));
        }

        [Fact]
        public void WithoutADeviceNothingIsFoundReadOrWritten()
        {
            List<HIDManage.HIDManageCallback> calls = new List<HIDManage.HIDManageCallback>();
            // No description file exists, so the poll finds nothing and makes no callback at all,
            // not even Error.
            HIDManage.fineDevice(calls.Add);
            Assert.Empty(calls);

            // The device of the last look-up is gone.
            VIDPID.PID_Current = VIDPID.PID_SN30Plus;
            AdvanceManage.Instance.setBasicAdvance(SN30PlusAdvance.Instance);
            AdvanceManage.Instance.setBasicAdvanceUIData(SN30PlusAdvanceUI.Instance);
            Assert.False(AdvanceManage.Instance.readReadconfigure(null));
            List<AdvanceCallbackDelegateState> states = new List<AdvanceCallbackDelegateState>();
            ConfidentialData.ConfidentialData.open(states.Add);
            Assert.Equal(new[] { AdvanceCallbackDelegateState.AdvanceCallbackDelegateState_Error }, states.ToArray());
            Assert.False(Calibration.sendcalibration());
        }

        [Fact]
        public void XcloudEnableFlagComesFromTheDeviceAndNoneReadsAsBusy()
        {
            // getflag returns the UI's enableFlag when the description has a flag line. Without
            // that line it returns readenableFlagError.
            plug("pid = 2100\nversion = 1.02\nflag = 0x20191230\n");
            Assert.Equal(XcloudAdvanceUI.Instance.enableFlag, XcloudAdvance.Instance.getflag());
            File.WriteAllText(description, "pid = 2100\nversion = 1.02\n");
            Assert.Equal(XcloudAdvanceUI.Instance.readenableFlagError, XcloudAdvance.Instance.getflag());
        }

        [Fact]
        public void InputReportCarriesTheLiveDpadSticksAndTriggers()
        {
            // The description's values become bytes of a 64-byte input report.
            plug("pid = 6002\nversion = 4.05\ndpad = left down\nlx = 0\nly = 255\nrx = 10\nry = 20\nlt = 200\nrt = 100\n");
            byte[] buffer = new byte[64];
            Assert.True(S_ReadKey.readKey(buffer));
            // ControllerSTICKSView reads the D-pad from bytes 0 and 1 and the sticks from 4 to 7;
            // ControllerTRIGGERView the right trigger from 8 and the left from 9.
            Assert.Equal(new byte[] { 128, 1 }, buffer.Take(2).ToArray());
            // The triggers come out in the reverse of the description's order: rt = 100 lands at
            // byte 8 and lt = 200 at byte 9, right after the four stick bytes.
            Assert.Equal(new byte[] { 0, 255, 10, 20, 100, 200 }, buffer.Skip(4).Take(6).ToArray());
        }
    }
}
