/*
 * Holds one button's state in the mapping view: its own key type, the key it is mapped to, and
 * display flags. The Type and Mapping setters just store the value.
 */
using Advance.Hid;
using Advance.Tools;
using System;
using static Advance.Data.S_Const;

namespace Advance.Data
{
    public class S_KeyMapping
    {
        public bool IsHighlight;
        private S_ButtonKeyType type;
        private S_ButtonKeyType mapping;
        private bool isShowMapping = false;
        public bool IsSettingMappingTips = false;
        /// <summary>
        /// Null until assigned. Among the flags, only isShowMapping sits behind a property.
        /// </summary>
        public string SettingMappingTipsString;

        public S_ButtonKeyType Type
        {
            get => type;
            set
            {
                type = value;
            }
        }

        public S_ButtonKeyType Mapping
        {
            get => mapping;
            set
            {
                
                mapping = value;
            }
        }
        public bool IsShowMapping { get => isShowMapping; set => isShowMapping = value; }

    }
}
