/*
 * Talks to a USB adapter that relays several controller types: it reads and writes one custom
 * configuration record and tracks which controller and platform the adapter reports.
 * RefreshConnectStatus caches the native connection status in a field. The query helpers,
 * readAdvance and isLoadLastPlatform all read that cached copy, so their answers are only as
 * current as the last refresh. readAdvanceAndReload first settles the platform through
 * isLoadLastPlatform and setPlatform. It then registers this instance and its UI with
 * AdvanceManage and starts a configuration read.
 */
using Advance.Hid;
using Advance.ConfidentialData;
using Advance.Tools;
using System;
using System.Runtime.InteropServices;
using System.Windows.Threading;
using System.Windows;
using Advance.AdvancesUI;
using Advance.Properties;
using System.Windows.Controls;
using System.Xaml;
using Advance.AdvancesManage;

namespace Advance.Advances
{
    public class UltmateAdvance : BasicAdvance
    {
        #region 单例模式
        private static UltmateAdvance instance = null;
        private static readonly object padlock = new object();

        /// <summary>
        /// Callback run by reloadMain; it may stay null, in which case reloadMain does nothing.
        /// </summary>
        public delegate void UltmateAdvanceReloadmainDelegate();
        public UltmateAdvanceReloadmainDelegate reloadMainDelegate;


        /// <summary>
        /// Per-profile data nested in the adapter record. file_name is a fixed 32-byte inline
        /// buffer and reserve1 a 4-byte pad; the field order defines the marshalled layout.
        /// </summary>
        public struct new_user_custom_info_record_t_new
        {
            public uint flag;
            public ushort data_len;
            public ushort reserve0;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public Byte[] file_name;

            public macro_fun_record_t_Pro2 macro_fun;
            public mode_map_key_record_t map_key;

            public rumble_params_record_t rumble;
            public joy_params_record_t joystick;
            public trigger_params_record_t trigger;
            public joy_trigger_special_feature_t special_feature;
            public UInt32 ps4bar;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public Byte[] reserve1;
        };

        /// <summary>
        /// Top-level record passed to readUSBAdapter and writeUSBAdapter. It is a header (crc,
        /// gamepad_type, cur_record_index, platform, modified flag, two reserved bytes) followed by
        /// one profile record.
        /// </summary>
        public struct ultimate_adator_info_record_t_new
        {
            public UInt16 crc;
            public Byte gamepad_type;
            public Byte cur_record_index;
            public Byte platform;
            public Byte macro_fun_modified_flag;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public Byte[] reserve;
            public new_user_custom_info_record_t_new record;
        };


        private UltmateAdvance() { }

        public static UltmateAdvance Instance
        {
            get
            {
                lock (padlock)
                {
                    if (instance == null)
                    {
                        instance = new UltmateAdvance();
                    }
                    return instance;
                }
            }
        }
        #endregion

        public UltmateAdvance.ultimate_adator_info_record_t_new read_info_record_t;//读写数据结构体
        public UltmateAdvance.ultimate_adator_info_record_t_new read_info_record_t_undo;//读写数据结构体

        /// <summary>
        /// Fills read_info_record_t in place through ref; writeUSBAdapter, by contrast, receives a
        /// by-value copy.
        /// </summary>
        [DllImport("dravaTixAdvance.dll", CharSet = CharSet.Unicode)]
        private static extern bool readUSBAdapter(ref UltmateAdvance.ultimate_adator_info_record_t_new info_record_t);
        [DllImport("dravaTixAdvance.dll", CharSet = CharSet.Unicode)]
        private static extern bool writeUSBAdapter(UltmateAdvance.ultimate_adator_info_record_t_new info_record_t);

        [DllImport("dravaTixAdvance.dll", CharSet = CharSet.Unicode)]
        private static extern bool changeUSBPlatform(byte index);

        /// <summary>
        /// Filled by getConnectStatus. The helpers below treat a gamepad_type_connecting of 0 as no
        /// controller connecting, and they count isAdvancedmode and isEnableAdvanced as set only
        /// when exactly 1.
        /// </summary>
        public struct ConnectStatus
        {
            public byte gamepad_type_connecting;
            public byte gamepad_type_lastconnect;
            public byte platform;
            public byte lastPlatform;
            public byte isAdvancedmode;
            public byte isEnableAdvanced;
        }

        [DllImport("dravaTixAdvance.dll", CharSet = CharSet.Unicode)]
        private static extern void getConnectStatus(UInt32 parme, ref ConnectStatus status);

        /// <summary>
        /// Cached status. Only RefreshConnectStatus writes it, and getConnectingGamepad returns it
        /// by value.
        /// </summary>
        private ConnectStatus status = new ConnectStatus();
        [DllImport("dravaTixAdvance.dll", CharSet = CharSet.Unicode)]
        private static extern bool disConnectGamepad(byte index);

        public override bool readAdvance(AdvanceCallbackDelegate callbackDelegate)
        {

            if (false == SHid.open_Hid())
                return false;
            S_ReadKey.s_swichReport(0);
            ConfidentialData.ConfidentialData.EnableHidWirteRead();
            bool ret = readUSBAdapter(ref read_info_record_t);
            ConfidentialData.ConfidentialData.unEnableHidWirteRead();
            if (ret) {
                // A gamepad_type outside the five supported types is replaced by the type and
                // platform from the cached status. The local status shadows the field but is a
                // copy of it.
                if (read_info_record_t.gamepad_type != UltmateAdvanceUI.Instance.GAMEPAD_PS4 &&
                    read_info_record_t.gamepad_type != UltmateAdvanceUI.Instance.GAMEPAD_SWITCH_PRO &&
                    read_info_record_t.gamepad_type != UltmateAdvanceUI.Instance.GAMEPAD_XBOX_WIRELESS_CONTROLLER &&
                    read_info_record_t.gamepad_type != UltmateAdvanceUI.Instance.GAMEPAD_PS5 &&
                    read_info_record_t.gamepad_type != UltmateAdvanceUI.Instance.GAMEPAD_XBOX_series_CONTROLLER) {
                    // 获取当前手柄类


                    ConnectStatus status = getConnectingGamepad();
                    read_info_record_t.gamepad_type = status.gamepad_type_connecting;
                    read_info_record_t.platform = status.platform;

                    // If the cache also shows no connecting controller, the record falls back to
                    // user_gamepad and user_platform and false is returned. No undo baseline is
                    // taken, and the record keeps these fallback values.
                    if (read_info_record_t.gamepad_type == 0) {
                        read_info_record_t.gamepad_type = user_gamepad;
                        read_info_record_t.platform = (byte)user_platform;
                        return false;
                    }
                }

                // Index 0 is moved to 1 in both the record and the UI, so a successful read never
                // leaves cur_record_index at 0.
                if (read_info_record_t.cur_record_index == 0) {
                    read_info_record_t.cur_record_index = 1;
                    UltmateAdvanceUI.Instance.changeUSBUltimateindex(1);
                }
                // The undo and sync baseline, taken after a successful read as the other device
                // classes do.
                read_info_record_t_undo = Tools.Tools.DeepCopyByXml(read_info_record_t);
            }
            return ret;
        }

        /// <summary>
        /// Holds the last supported type seen by RefreshConnectStatus, or any non-zero type seen by
        /// ishasPairGamepadConnect; it stays 0 until then.
        /// </summary>
        public byte user_gamepad = 0;
        /// <summary>
        /// Set only through setUserGamepad. When non-zero, getLastconnect returns it instead of the
        /// adapter's last-connect value.
        /// </summary>
        public byte user_gamepad_lastConnect = 0;
        public UltmateAdvanceUI.USB_GAMEPAD_MODE user_platform;
        public override bool writeAdvance(AdvanceCallbackDelegate callbackDelegate)
        {
            if (false == SHid.open_Hid())
                return false;

            ConfidentialData.ConfidentialData.EnableHidWirteRead();

            // Sends the working record as it is, with no button swap or copy.
            bool ret = writeUSBAdapter(read_info_record_t);

            ConfidentialData.ConfidentialData.unEnableHidWirteRead();

            return ret;
        }


        public void RefreshConnectStatus() {
            // While getHidWirteRead reports true, the cache is left untouched, so status can lag
            // behind the adapter during that time.
            if (ConfidentialData.ConfidentialData.getHidWirteRead()) {
                return;
            }

            getConnectStatus(0, ref status);
            // The cache always takes the new status, but user_gamepad changes only for a supported
            // type. For example, an unsupported non-zero type updates
            // status.gamepad_type_connecting and leaves user_gamepad as it was.
            if (status.gamepad_type_connecting != 0 &&
                (status.gamepad_type_connecting == UltmateAdvanceUI.Instance.GAMEPAD_PS4 ||
                status.gamepad_type_connecting == UltmateAdvanceUI.Instance.GAMEPAD_XBOX_WIRELESS_CONTROLLER ||
                status.gamepad_type_connecting == UltmateAdvanceUI.Instance.GAMEPAD_SWITCH_PRO ||
                status.gamepad_type_connecting == UltmateAdvanceUI.Instance.GAMEPAD_PS5 ||
                status.gamepad_type_connecting == UltmateAdvanceUI.Instance.GAMEPAD_XBOX_series_CONTROLLER)) {
                user_gamepad = status.gamepad_type_connecting;
            }
        }

        public bool isAdvancedmode()
        {
            // Only the value 1 counts; 0 or any other byte gives false.
            return getConnectingGamepad().isAdvancedmode == 1 ? true : false;
        }

        public ConnectStatus getConnectingGamepad()
        {
            return status;
        }


        public Byte getLastconnect()
        {
            if (user_gamepad_lastConnect != 0)
            {
                return user_gamepad_lastConnect;
            }
            else
                return getConnectingGamepad().gamepad_type_lastconnect;
        }

        //第一次加载的条件为 lastconnect为0 或 platform为255
        public bool isFirstLoad()
        {
            ConnectStatus status = getConnectingGamepad();
            if (status.gamepad_type_lastconnect != 0 && status.lastPlatform != 255)
            {
                return false;
            }

            return true;
        }
        //检测是否有已配对的手柄正在连接
        public bool ishasPairGamepadConnect()
        {
            ConnectStatus status = getConnectingGamepad();
            if (status.gamepad_type_connecting != 0)
            {
                // Unlike RefreshConnectStatus, this copies any non-zero type into user_gamepad,
                // supported or not.
                user_gamepad = status.gamepad_type_connecting;
                return true;
            }
            else
                return false;
        }

        //检测是否有正在连接的手柄
        public bool ishasGamePadConnecting()
        {
            ConnectStatus status = getConnectingGamepad();
            if (status.gamepad_type_connecting != 0)
            {
                return true;
            }
            else
                return false;
        }

        public void disConnect()
        {
            disConnectGamepad(0);
        }

        public void reloadMain()
        {
            if (null == reloadMainDelegate) return;
            reloadMainDelegate();
        }

        public bool readAdvanceAndReload() {
            bool ret = isLoadLastPlatform();
            if (ret == false) {
                return false;
            }
            // Reached only when the platform step succeeded. isSelectPlatforming is cleared after
            // the configuration read, so the next call checks the platform again.
            AdvanceManage.Instance.setBasicAdvance(this);
            AdvanceManage.Instance.setBasicAdvanceUIData(UltmateAdvanceUI.Instance);
            AdvanceManage.Instance.readReadconfigure(null);
            isSelectPlatforming = false;
            return true;
        }   

        public bool isSelectPlatforming = false;//正在选择手柄平台为true 否则为false 
        private bool isLoadLastPlatform() {
            // While a platform change is pending, the platform counts as settled without checking
            // status.
            if (isSelectPlatforming) return true;

            // If lastPlatform differs from platform and is not default, unset or Android,
            // setPlatform switches to it and its result is returned. If the two are equal,
            // setPlatform is still called, but true is returned whatever it yields.
            if (status.lastPlatform != status.platform) {
                if (status.lastPlatform == (byte)UltmateAdvanceUI.USB_GAMEPAD_MODE.USB_GAMEPAD_MODE_DEFAULT ||
                    status.lastPlatform == (byte)UltmateAdvanceUI.USB_GAMEPAD_MODE.USB_GAMEPAD_MODE_UNSET ||
                    status.lastPlatform == (byte)UltmateAdvanceUI.USB_GAMEPAD_MODE.USB_GAMEPAD_MODE_ANDROID_PLATFORM) {
                    return false;
                }
                else {
                    return setPlatform(status.lastPlatform);
                }
            }
            else {
                setPlatform(status.lastPlatform);
                return true;
            }
        }

        public bool setPlatform(byte mode) {
            // user_platform is stored even when the mode is rejected. The Android mode returns
            // false without calling the adapter.
            user_platform = (UltmateAdvanceUI.USB_GAMEPAD_MODE)mode;
            if (user_platform == UltmateAdvanceUI.USB_GAMEPAD_MODE.USB_GAMEPAD_MODE_ANDROID_PLATFORM) {
                return false;
            }
            Console.WriteLine("setPlatform mode :" + mode);
            bool ret = changeUSBPlatform(mode);
            if (ret) {
                // A successful switch marks selection as pending, so isLoadLastPlatform returns
                // true until readAdvanceAndReload clears the flag.
                isSelectPlatforming = true;
            }
            return ret;
        }

        public byte getUserGamePad()
        {
            return user_gamepad;
        }

        public void setUserGamepad(byte gamepad)
        {
            // Writes the override that getLastconnect uses; user_gamepad is not changed here.
            user_gamepad_lastConnect = gamepad;
        }

        /// <summary>
        /// Same five-type check that readAdvance and RefreshConnectStatus make inline.
        /// </summary>
        public  bool isUltmateSupportedGamepad(byte gamepadtype) {
            if (gamepadtype == UltmateAdvanceUI.Instance.GAMEPAD_PS4 ||
                gamepadtype == UltmateAdvanceUI.Instance.GAMEPAD_XBOX_WIRELESS_CONTROLLER ||
                gamepadtype == UltmateAdvanceUI.Instance.GAMEPAD_SWITCH_PRO ||
                gamepadtype == UltmateAdvanceUI.Instance.GAMEPAD_PS5 ||
                gamepadtype == UltmateAdvanceUI.Instance.GAMEPAD_XBOX_series_CONTROLLER ){
                return true;
            } 
            return false;
        }

        public bool isEnableAdvanced() {

            // Prints the cached value before testing it; only exactly 1 gives true.
            Console.WriteLine("getConnectingGamepad().isEnableAdvanced  : " + getConnectingGamepad().isEnableAdvanced);
            return getConnectingGamepad().isEnableAdvanced == 1;
        }

    }
}
