using Advance.Data;
using Advance.Hid;
using System.Collections.Generic;

namespace Advance.Tools
{
    /// <summary>
    /// The two mapping sets of the old SN30Plus firmware, one per controller mode. The lists are
    /// kept by reference: S_KeyMappings.Keymappings holds the current mode's list itself, so edits
    /// show here at once. Callers copy a list before saving it when they keep using the original.
    /// </summary>
    public static class S_KeyMappingsTools
    {
        static List<S_KeyMapping> switchModeKeyMappings = new List<S_KeyMapping>();
        static List<S_KeyMapping> xinputModeKeyMappings = new List<S_KeyMapping>();

        public static List<S_KeyMapping> getSwitchModeS_KeyMappings()
        {
            return switchModeKeyMappings;
        }

        public static List<S_KeyMapping> getXinputModeS_KeyMappings()
        {
            return xinputModeKeyMappings;
        }

        public static void saveSwitchModeKeyMapping(List<S_KeyMapping> list)
        {
            switchModeKeyMappings = list;
        }

        public static void saveXinputModeKeyMapping(List<S_KeyMapping> list)
        {
            xinputModeKeyMappings = list;
        }

        public static void saveSwitchModeKeyMappings(S_KeyMappings mappings)
        {
            saveSwitchModeKeyMapping(mappings.Keymappings);
        }

        public static void saveXinputModeKeyMappings(S_KeyMappings mappings)
        {
            saveXinputModeKeyMapping(mappings.Keymappings);
        }

        /// <summary>
        /// A new factory list: every key mapped to itself, Home as the mode's Home and Share as what
        /// the device reads back for it (screenshot in the Switch set, turbo in the X-input set), in the order
        /// swtichData builds. The old firmware (ConfidentialData) has no Select and Start entries;
        /// its profiles hold none, and every entry of the list must be found when one is read.
        /// list is not used; callers take the returned list.
        /// </summary>
        public static List<S_KeyMapping> empty(List<S_KeyMapping> list, bool isXinputModeS_KeyMapping)
        {
            List<S_KeyMapping> keyMappings = new List<S_KeyMapping>();
            S_Const.S_ButtonKeyType[] types = new S_Const.S_ButtonKeyType[] {
                S_Const.S_ButtonKeyType.L2, S_Const.S_ButtonKeyType.L, S_Const.S_ButtonKeyType.Up,
                S_Const.S_ButtonKeyType.Left, S_Const.S_ButtonKeyType.Right, S_Const.S_ButtonKeyType.Down,
                S_Const.S_ButtonKeyType.Share, S_Const.S_ButtonKeyType.R2, S_Const.S_ButtonKeyType.R,
                S_Const.S_ButtonKeyType.X, S_Const.S_ButtonKeyType.A, S_Const.S_ButtonKeyType.Y,
                S_Const.S_ButtonKeyType.B, S_Const.S_ButtonKeyType.Home, S_Const.S_ButtonKeyType.L3,
                S_Const.S_ButtonKeyType.R3, S_Const.S_ButtonKeyType.SELECT, S_Const.S_ButtonKeyType.START };
            int count = HIDManage.isSN30PlusOldHid() ? types.Length - 2 : types.Length;
            for (int i = 0; i < count; i++)
            {
                S_KeyMapping keyMapping = new S_KeyMapping();
                keyMapping.Type = types[i];
                keyMapping.Mapping = types[i];
                if (types[i] == S_Const.S_ButtonKeyType.Home)
                {
                    keyMapping.Mapping = isXinputModeS_KeyMapping ? S_Const.S_ButtonKeyType.XinputHome : S_Const.S_ButtonKeyType.switchHome;
                }
                if (types[i] == S_Const.S_ButtonKeyType.Share)
                {
                    keyMapping.Mapping = isXinputModeS_KeyMapping ? S_Const.S_ButtonKeyType.turbo : S_Const.S_ButtonKeyType.screenshot;
                }
                keyMappings.Add(keyMapping);
            }
            return keyMappings;
        }
    }
}
