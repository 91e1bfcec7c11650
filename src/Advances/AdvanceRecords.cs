using System.Runtime.InteropServices;

namespace Advance.Advances
{
    /// <summary>
    /// Platform mode of a controller record. The value is the record's gamepad_mode and the index
    /// of the per-mode slot in the SN30Plus record, so the four modes must stay 0 to 3: 0 Switch,
    /// 1 D-input ("J"), 2 Mac, 3 X-input. SWITCH and GAMEPAD_MODE_STANDARD name the Switch mode.
    /// </summary>
    public enum GAMEPAD_MODE
    {
        SWITCH_PRO_M = 0,
        GAMEPAD_J_M = 1,
        MAC_M = 2,
        XINPUT_M = 3,
        SWITCH = SWITCH_PRO_M,
        GAMEPAD_MODE_STANDARD = SWITCH_PRO_M,
    }

    /// <summary>
    /// The records below cross into dravaTixAdvance.dll inside the device records. Field order,
    /// types and every SizeConst set the marshaled layout, so they must match the native side.
    /// </summary>
    public struct action_range_t
    {
        public byte start_value;
        public byte end_value;
    };

    public struct rumble_params_record_t
    {
        public uint flag;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public float[] zoom_out; // index0 left, 1 right
    };

    public struct joy_params_record_t
    {
        public uint flag;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public action_range_t[] range; // index0 left stick, 1 right stick
    };

    public struct trigger_params_record_t
    {
        public uint flag;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public action_range_t[] range; // index0 left trigger, 1 right trigger
    };

    public struct joy_trigger_special_feature_t
    {
        public uint flag;
        public uint featrue;
    };

    public struct config_file_name_t
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] name;
    };

    /// <summary>
    /// One mapped key per button slot, in the slot order of BasicAdvanceUIData.swtichData.
    /// </summary>
    public struct map_key_t
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
        public uint[] key;
    };

    /// <summary>
    /// The Pro2 family adds slots 18 and 19 for the two back buttons.
    /// </summary>
    public struct map_key_t_Pro2
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public uint[] key;
    };

    public struct mode_map_key_record_t
    {
        public uint flag;
        public map_key_t mode;
    };

    public struct mode_map_key_record_t_Pro2
    {
        public uint flag;
        public map_key_t_Pro2 mode;
    };

    /// <summary>
    /// One macro: the hot key, one key mask and one interval per step, max_index steps used.
    /// </summary>
    public struct macro_key_record_t
    {
        public uint key_map;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
        public ushort[] interval_time_index;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
        public ushort[] key_index;
        public byte max_index;
    };

    /// <summary>
    /// As macro_key_record_t, plus one stick-direction byte per step.
    /// </summary>
    public struct macro_key_record_t_Pro2
    {
        public uint key_map;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
        public ushort[] interval_time_index;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
        public ushort[] key_index;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
        public byte[] digtal_joy;
        public byte max_index;
    };

    public struct macro_fun_record_t
    {
        public uint flag;
        public byte total_cnt;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public macro_key_record_t[] record;
    };

    public struct macro_fun_record_t_Pro2
    {
        public uint flag;
        public byte total_cnt;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public macro_key_record_t_Pro2[] record;
    };

    /// <summary>
    /// SN30Plus record (firmware newer than 3.02). The per-mode arrays are indexed by
    /// GAMEPAD_MODE; modes 0 and 1 keep their macros in macro_fun, modes 2 and 3 in
    /// other_macro_fun.
    /// </summary>
    public struct new_user_custom_info_record_t
    {
        public uint flag;
        public uint gamepad_mode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public uint[] reverse;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public config_file_name_t[] file_name;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public rumble_params_record_t[] rumble;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public joy_params_record_t[] joystick;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public trigger_params_record_t[] trigger;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public joy_trigger_special_feature_t[] special_feature;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public mode_map_key_record_t[] map_key;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public macro_fun_record_t[] macro_fun;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public macro_fun_record_t[] other_macro_fun;
    };
}
