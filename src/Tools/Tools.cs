using Advance.Data;
using Advance.Strings;
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Advance.Tools
{
    public static class Tools
    {
        /// <summary>
        /// Copies obj through XmlSerializer, so the copy shares no array or object with it. Only
        /// public fields and properties travel, which covers every record and UI list here.
        /// </summary>
        public static T DeepCopyByXml<T>(T obj)
        {
            object retval;
            using (MemoryStream ms = new MemoryStream())
            {
                XmlSerializer xml = new XmlSerializer(typeof(T));
                xml.Serialize(ms, obj);
                ms.Seek(0, SeekOrigin.Begin);
                retval = xml.Deserialize(ms);
            }
            return (T)retval;
        }

        /// <summary>
        /// True when the UI language of the system is simplified Chinese.
        /// </summary>
        public static bool IsChineseSimple()
        {
            string name = CultureInfo.CurrentUICulture.Name;
            return name == "zh-CN" || name == "zh-SG" || name.StartsWith("zh-Hans");
        }

        public static Font getEnglishFont(float size)
        {
            return new Font("Arial", size, FontStyle.Regular, GraphicsUnit.Point);
        }

        /// <summary>
        /// A window's screen rectangle, as GetWindowRect fills it.
        /// </summary>
        public struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        /// <summary>
        /// The program's active window, or its first open window when none is active.
        /// IntPtr.Zero when it has no window.
        /// </summary>
        public static IntPtr GetForegroundWindow()
        {
            Form form = Form.ActiveForm;
            if (form == null && Application.OpenForms.Count > 0)
            {
                form = Application.OpenForms[0];
            }
            if (form == null)
            {
                return IntPtr.Zero;
            }
            return form.Handle;
        }

        /// <summary>
        /// Screen rectangle of one of the program's own windows; false for any other handle.
        /// </summary>
        public static bool GetWindowRect(IntPtr hWnd, ref RECT lpRect)
        {
            Control control = Control.FromHandle(hWnd);
            if (control == null)
            {
                return false;
            }
            Rectangle r = control.Parent == null ? control.Bounds : control.Parent.RectangleToScreen(control.Bounds);
            lpRect.Left = r.Left;
            lpRect.Top = r.Top;
            lpRect.Right = r.Right;
            lpRect.Bottom = r.Bottom;
            return true;
        }

        /// <summary>
        /// Picture of a key in its normal state, preferring the connected device's variant.
        /// </summary>
        public static Image imageWithType(S_Const.S_ButtonKeyType type)
        {
            return S_Image.getImageWithName(imageNameWithType(type));
        }

        /// <summary>
        /// Picture of a key in its highlighted state.
        /// </summary>
        public static Image imageWithMapping(S_Const.S_ButtonKeyType type)
        {
            return S_Image.getImageWithName(imageNameWithType(type) + "_focus");
        }

        public static Image imageWithSettingMapping(S_Const.S_ButtonKeyType type)
        {
            return imageWithSettingMapping(type, false);
        }

        /// <summary>
        /// Tile of the mapping popup. The tiles that carry a word (turbo, burst, auto turbo, swap,
        /// none) have a Chinese version.
        /// </summary>
        public static Image imageWithSettingMapping(S_Const.S_ButtonKeyType type, bool focus)
        {
            string name = imageNameWithType(type);
            if (type == S_Const.S_ButtonKeyType.AutoTurbo)
            {
                name = "AutoTurbe";
            }
            bool isText = type == S_Const.S_ButtonKeyType.turbo || type == S_Const.S_ButtonKeyType.turbo3 ||
                type == S_Const.S_ButtonKeyType.AutoTurbo || type == S_Const.S_ButtonKeyType.Swap ||
                type == S_Const.S_ButtonKeyType.NULL || type == S_Const.S_ButtonKeyType.N;
            return S_Image.getImageWithName("settingMapping_" + name, isText && S_Strings.isChinese, focus);
        }

        /// <summary>
        /// Resource base name of each key; the Home variants share one picture, as do P1 and
        /// AS_P1, and P2 and AS_P2. N (no mapping) shows as NULL.
        /// </summary>
        static string imageNameWithType(S_Const.S_ButtonKeyType type)
        {
            switch (type)
            {
                case S_Const.S_ButtonKeyType.L: return "L1";
                case S_Const.S_ButtonKeyType.R: return "R1";
                case S_Const.S_ButtonKeyType.Up: return "UP";
                case S_Const.S_ButtonKeyType.Down: return "DOWN";
                case S_Const.S_ButtonKeyType.Left: return "LEFT";
                case S_Const.S_ButtonKeyType.Right: return "RIGHT";
                case S_Const.S_ButtonKeyType.SELECT: return "Select";
                case S_Const.S_ButtonKeyType.START: return "Start";
                case S_Const.S_ButtonKeyType.Share: return "SHARE";
                case S_Const.S_ButtonKeyType.Home:
                case S_Const.S_ButtonKeyType.switchHome:
                case S_Const.S_ButtonKeyType.XinputHome: return "HOME";
                case S_Const.S_ButtonKeyType.turbo3: return "burst";
                case S_Const.S_ButtonKeyType.screenshot: return "square";
                case S_Const.S_ButtonKeyType.N: return "NULL";
                case S_Const.S_ButtonKeyType.AS_P1: return "P1";
                case S_Const.S_ButtonKeyType.AS_P2: return "P2";
                default: return type.ToString();
            }
        }
    }

    /// <summary>
    /// x.DeepCopyByXml() form of Tools.DeepCopyByXml. It stays a separate class because a
    /// "using static" of Tools brings in no extension method as a plain name.
    /// </summary>
    public static class DeepCopyExtensions
    {
        public static T DeepCopyByXml<T>(this T obj)
        {
            return Tools.DeepCopyByXml(obj);
        }
    }
}
