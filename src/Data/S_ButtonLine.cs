/*
 * Holds the state of a line joining a button's icon to the icon of the key it maps to, and picks
 * those icons' images. S_ButtonLine stores the anchor points, both key types, the two
 * S_ButtonLineButton icons, and the direction and activity flags, with no logic of its own.
 * S_ButtonLineButton is a PictureBox whose Type and Mapping setters choose its Image: first a
 * generic image from Tools, then, when isVariable is on, a device- and platform-specific override.
 * Type uses the normal images and Mapping the focus images. Overrides exist only for PID_SN30Plus
 * and PID_USB_Ultimate; every other case keeps the generic image.
 */
using Advance.Hid;
using Advance.PanelView;
using Advance.Tools;
using System;
using System.Drawing;
using System.Windows.Forms;


namespace Advance.Data
{
    /// <summary>
    /// Plain holder: each property below only reads or writes its backing field, with no checks,
    /// events or redraw, so changing a value redraws nothing by itself.
    /// </summary>
    public class S_ButtonLine
    {


        /// <summary>
        /// 连接到的按键类型
        /// </summary>
        private S_Const.S_ButtonKeyType mapping;

        /// <summary>
        /// ButtonLine 类型 摇杆  扳机 左 右  12 * 16
        /// </summary>
        private S_Const.S_ButtonKeyType type;

        /// <summary>
        /// ButtonLine  类型    lb rb....
        /// </summary>
        private S_ButtonLineButton button_type;

        /// <summary>
        /// 映射到的按键
        /// </summary>
        private S_ButtonLineButton button_mapping;

        /// <summary>
        /// 激活闪烁
        /// </summary>
        private Boolean isActivity;

        /// <summary>
        /// Plain flag, false until set; nothing in this class acts on it.
        /// </summary>
        private Boolean isHighlight;
        /// <summary>
        /// 确认某次按键是否是 DefineMapping用的按键
        /// 为什么要添加这个标志呢因为本来program只是用于鉴别右摇杆按键的 
        /// 与此同时DefineMapping按键用的也是右摇杆按键 其他的strick bumper trig button 按键和
        /// program的参数是一样的 这样会产生冲突 所以为了使DefineMapping兼容这种凌驾 增加了这样一个标志位用于确认一次
        /// 按键动作 是否是DefineMapping发送的
        /// </summary>
        public Boolean isDefineMappingKey;
        /// <summary>
        /// 连线的点 start
        /// </summary>
        private System.Drawing.Point point1;


        /// <summary>
        /// 连线的点 arc point
        /// </summary>

        private System.Drawing.Point point2;


        /// <summary>
        /// 连线的点  arc mid point
        /// </summary>

        private System.Drawing.Point point3;

        /// <summary>
        /// 连线的点  Elastic(弹性) point  
        /// </summary>
        private System.Drawing.Point point4;


        /// <summary>
        /// 连线的点  Elastic(弹性) mid point
        /// </summary>
        private System.Drawing.Point point5;

        /// <summary>
        /// 按下的按键按键中心点 准备为键盘调整灯光使用
        /// </summary>
        private System.Drawing.Point keyButtonPoint;

        /// <summary>
        /// keyBoardUI 按键方向
        /// </summary>
        private S_ButtonLineButtonDirection ButtonDirection;


        /// <summary>
        /// Null until it is assigned through DirectionView.
        /// </summary>
        private DirectionView directionView;


        /// <summary>
        /// 按键按下的方向
        /// </summary>
        public enum S_ButtonLineButtonDirection
        {

             /// <summary>
             /// left is the enum's zero value, so a new S_ButtonLine reports left from
             /// ButtonDirection1 until it is set.
             /// </summary>
             left,
            right ,
             top,
            bottom,


        }




        /// <summary>
        /// These key types are plain values, separate from the Type and Mapping of the icon
        /// objects.
        /// </summary>
        public S_Const.S_ButtonKeyType Type
        {
            get
            {
                return type;
            }

            set
            {
                type = value;
            }
        }

        public bool IsActivity
        {
            get
            {
                return isActivity;
            }

            set
            {
                isActivity = value;
            }
        }

        /// <summary>
        /// Point is a struct, so the getter returns a copy; changing X or Y on the result leaves
        /// the stored point unchanged.
        /// </summary>
        public System.Drawing.Point Point1
        {
            get
            {
                return point1;
            }

            set
            {
                point1 = value;
            }
        }

        public System.Drawing.Point Point2
        {
            get
            {
                return point2;
            }

            set
            {
                point2 = value;
            }
        }

        public System.Drawing.Point Point3
        {
            get
            {
                return point3;
            }

            set
            {
                point3 = value;
            }
        }

        public System.Drawing.Point Point4
        {
            get
            {
                return point4;
            }

            set
            {
                point4 = value;
            }
        }

        public System.Drawing.Point Point5
        {
            get
            {
                return point5;
            }

            set
            {
                point5 = value;
            }
        }
        /// <summary>
        /// 映射按键类型
        /// </summary>
        public S_Const.S_ButtonKeyType Mapping
        {
            get
            {
                return mapping;
            }

            set
            {
                mapping = value;
            }
        }

        public System.Drawing.Point KeyButtonPoint
        {
            get
            {
                return keyButtonPoint;
            }

            set
            {
                keyButtonPoint = value;
            }
        }

        /// <summary>
        /// Wraps the ButtonDirection field; C# does not allow a property and a field with the same
        /// name in one class, hence the suffix.
        /// </summary>
        public S_ButtonLineButtonDirection ButtonDirection1
        {
            get
            {
                return ButtonDirection;
            }

            set
            {
                ButtonDirection = value;
            }
        }

        /// <summary>
        /// Button_type and Button_mapping hold the icon objects themselves; setting them here
        /// doesn't change their Type or Mapping.
        /// </summary>
        public S_ButtonLineButton Button_type
        {
            get
            {
                return button_type;
            }

            set
            {
                button_type = value;
            }
        }

        public S_ButtonLineButton Button_mapping
        {
            get
            {
                return button_mapping;
            }

            set
            {
                button_mapping = value;
            }
        }

        public DirectionView DirectionView
        {
            get
            {
                return directionView;
            }

            set
            {
                directionView = value;
            }
        }

        public bool IsHighlight
        {
            get
            {
                return isHighlight;
            }

            set
            {
                isHighlight = value;
            }
        }
    }

    /// <summary>
    /// Icon for one key; assigning Type or Mapping replaces Image at once, so assign them after
    /// isVariable has its final value.
    /// </summary>
    public class S_ButtonLineButton : PictureBox {
        /// <summary>
        /// The backing fields are written after Image is chosen; the image helpers read the key
        /// from an S_KeyMapping, not from these fields.
        /// </summary>
        private S_Const.S_ButtonKeyType mapping;
        private S_Const.S_ButtonKeyType type;

        public S_Const.S_ButtonKeyType Mapping { get => mapping; set {
                // The generic image goes first, so something is shown when no override is found.
                Image = Tools.Tools.imageWithMapping(value);
                // The helpers only look at S_KeyMapping.Mapping, so the new key is wrapped in a
                // fresh instance.
                S_KeyMapping keyMapping = new S_KeyMapping();
                keyMapping.Mapping = value;
                // Mapping uses the focus (highlight) image set, while Type uses the normal set.
                Image imageTemp = keyMappingImageHighlightMode(keyMapping);
                // Null means no override: isVariable is off, the device is not PID_SN30Plus or
                // PID_USB_Ultimate, or there is no special image for this key on the current
                // platform.
                if ( imageTemp!= null) {
                    Image = imageTemp;
                }
                mapping = value; } }

        /// <summary>
        /// Uses Tools.imageWithType, where the Mapping setter uses imageWithMapping; apart from the
        /// image set, these are the only differences between the two setters.
        /// </summary>
        public S_Const.S_ButtonKeyType Type { get => type; 
            set
            {
                Image = Tools.Tools.imageWithType(value);
                S_KeyMapping keyMapping = new S_KeyMapping();
                // The type also goes into S_KeyMapping.Mapping, because both sets of helpers read
                // only that field.
                keyMapping.Mapping = value;
                Image imageTemp = keyMappingImageNomarlMode(keyMapping);
                if (imageTemp != null)
                {
                    Image = imageTemp;
                }
                type = value;
            }
        }

        /// <summary>
        /// Read only inside the setters, so turning it on later keeps the current Image until Type
        /// or Mapping is assigned again.
        /// </summary>
        public bool isVariable = false;

        private Image keyMappingImageNomarlMode(S_KeyMapping value) {
            // With isVariable off, this returns null at once and queries no device state.
            if (isVariable == false) {
                return null;
            }
            Image image = null;
            // PID_SN30Plus picks by its platform mode; a mode that is neither SWITCH nor XINPUT_M
            // leaves null, and unlike the USB branch there is no fallback to the outside images.
            if (VIDPID.PID_Current == VIDPID.PID_SN30Plus)
            {
                if (AdvancesUI.SN30PlusAdvanceUI.Instance.platform == Advances.GAMEPAD_MODE.SWITCH)
                {
                    image = keyMappingImageNomarlWithSwitchMode(value);
                }

                if (AdvancesUI.SN30PlusAdvanceUI.Instance.platform == Advances.GAMEPAD_MODE.XINPUT_M)
                {
                    image = keyMappingImageNomarlWithXinputMode(value);
                }
            }
            // Switch mode is checked before Windows mode, so when both apply the Windows image
            // replaces the Switch one.
            if (VIDPID.PID_Current == VIDPID.PID_USB_Ultimate)
            {
                if (AdvancesUI.UltmateAdvanceUI.Instance.isUSBPlatform(AdvancesUI.UltmateAdvanceUI.USB_GAMEPAD_MODE.USB_GAMEPAD_MODE_SWITCH)) {
                    image = keyMappingImageNomarlWithSwitchMode(value);
                }
                if (AdvancesUI.UltmateAdvanceUI.Instance.isUSBPlatform(AdvancesUI.UltmateAdvanceUI.USB_GAMEPAD_MODE.USB_GAMEPAD_MODE_WINDOWS))
                {
                    image = keyMappingImageNomarlWithXinputMode(value);
                }
                // Reached only while no image is set, for example when the mode is neither Switch
                // nor Windows, or when the mode helper doesn't cover the key, such as A in Switch
                // mode.
                if (image == null) {
                    image = keyMappingImageNomarlOutside(value);
                }
            }
            return image;
        }


        /// <summary>
        /// Covers L, R, L2 and R2 only; L3 and R3 return null here, though the Xinput set has them.
        /// </summary>
        private Image keyMappingImageNomarlWithSwitchMode(S_KeyMapping value)
        {
            Image image = null;
            // The keys are distinct, so at most one of these ifs matches.
            if (value.Mapping == S_Const.S_ButtonKeyType.L)
            {
                image = Properties.Resources.L1_Switch;
            }
            if (value.Mapping == S_Const.S_ButtonKeyType.R)
            {
                image = Properties.Resources.R1_Switch;
            }
            if (value.Mapping == S_Const.S_ButtonKeyType.L2)
            {
                image = Properties.Resources.L2_Switch;
            }
            if (value.Mapping == S_Const.S_ButtonKeyType.R2)
            {
                image = Properties.Resources.R2_Switch;
            }
            return image;
        }

        /// <summary>
        /// Covers L, L2, L3, R, R2 and R3; any other key returns null.
        /// </summary>
        private Image keyMappingImageNomarlWithXinputMode(S_KeyMapping value)
        {
            Image image = null;
            if (value.Mapping == S_Const.S_ButtonKeyType.L)
            {
                image = Properties.Resources.L1_Xinput;
            }
            if (value.Mapping == S_Const.S_ButtonKeyType.L2)
            {
                image = Properties.Resources.L2_Xinput;
            }
            if (value.Mapping == S_Const.S_ButtonKeyType.L3)
            {
                image = Properties.Resources.L3_Xinput;
            }
            if (value.Mapping == S_Const.S_ButtonKeyType.R)
            {
                image = Properties.Resources.R1_Xinput;
            }
            if (value.Mapping == S_Const.S_ButtonKeyType.R2)
            {
                image = Properties.Resources.R2_Xinput;
            }
            if (value.Mapping == S_Const.S_ButtonKeyType.R3)
            {
                image = Properties.Resources.R3_Xinput;
            }
            return image;
        }

        /// <summary>
        /// Depends on the gamepad the USB Ultimate reports: GAMEPAD_PS4 gets A, B, X and Y,
        /// GAMEPAD_XBOX_WIRELESS_CONTROLLER gets L3 and R3, and anything else returns null.
        /// </summary>
        private Image keyMappingImageNomarlOutside(S_KeyMapping value) {
            Image image = null;
            if (AdvancesUI.UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(AdvancesUI.UltmateAdvanceUI.Instance.GAMEPAD_PS4))
            {
                if (value.Mapping == S_Const.S_ButtonKeyType.A)
                {
                    image = Properties.Resources.A;
                }
                if (value.Mapping == S_Const.S_ButtonKeyType.B)
                {
                    image = Properties.Resources.B;
                }
                if (value.Mapping == S_Const.S_ButtonKeyType.X)
                {
                    image = Properties.Resources.X;
                }
                if (value.Mapping == S_Const.S_ButtonKeyType.Y)
                {
                    image = Properties.Resources.Y;
                }
            }
            // The two branches cover different keys, so their order doesn't affect the result.
            if (AdvancesUI.UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(AdvancesUI.UltmateAdvanceUI.Instance.GAMEPAD_XBOX_WIRELESS_CONTROLLER))
            {
                if (value.Mapping == S_Const.S_ButtonKeyType.L3) {
                    image = Properties.Resources.L3;
                }
                if (value.Mapping == S_Const.S_ButtonKeyType.R3)
                {
                    image = Properties.Resources.R3;
                }
            }
            return image;
        }

        /// <summary>
        /// Mirrors keyMappingImageNomarlMode step for step but uses focus images; both routes need
        /// the same change when a device or mode is added.
        /// </summary>
        private Image keyMappingImageHighlightMode(S_KeyMapping value)
        {
            if (isVariable == false)
            {
                return null;
            }
            Image image = null;
            if (VIDPID.PID_Current == VIDPID.PID_SN30Plus)
            {
                if (AdvancesUI.SN30PlusAdvanceUI.Instance.platform == Advances.GAMEPAD_MODE.SWITCH)
                {
                    image = keyMappingImageHighlightWithSwitchMode(value);
                }

                if (AdvancesUI.SN30PlusAdvanceUI.Instance.platform == Advances.GAMEPAD_MODE.XINPUT_M)
                {
                    image = keyMappingImageHighlightWithXinputMode(value);
                }
            }
            // Same order as the normal mode: the Windows image overrides the Switch one, then the
            // outside set fills in a missing image.
            if (VIDPID.PID_Current == VIDPID.PID_USB_Ultimate)
            {
                if (AdvancesUI.UltmateAdvanceUI.Instance.isUSBPlatform(AdvancesUI.UltmateAdvanceUI.USB_GAMEPAD_MODE.USB_GAMEPAD_MODE_SWITCH))
                {
                    image = keyMappingImageHighlightWithSwitchMode(value);
                }
                if (AdvancesUI.UltmateAdvanceUI.Instance.isUSBPlatform(AdvancesUI.UltmateAdvanceUI.USB_GAMEPAD_MODE.USB_GAMEPAD_MODE_WINDOWS))
                {
                    image = keyMappingImageHighlightWithXinputMode(value);
                }
                if (image == null)
                {
                    image = keyMappingImageHighlightOutside(value);
                }
            }
            return image;
        }


        /// <summary>
        /// Loads focus images by name through S_Image.getImageWithName, while the normal set uses
        /// Properties.Resources directly; a renamed image has to be changed in these strings.
        /// </summary>
        private Image keyMappingImageHighlightWithSwitchMode(S_KeyMapping value)
        {
            Image image = null;
            if (value.Mapping == S_Const.S_ButtonKeyType.L)
            {
                image = S_Image.getImageWithName("L1_focus_Switch");
            }
            if (value.Mapping == S_Const.S_ButtonKeyType.R)
            {
                image = S_Image.getImageWithName("R1_focus_Switch");
            }
            if (value.Mapping == S_Const.S_ButtonKeyType.L2)
            {
                image = S_Image.getImageWithName("L2_focus_Switch");
            }
            if (value.Mapping == S_Const.S_ButtonKeyType.R2)
            {
                image = S_Image.getImageWithName("R2_focus_Switch");
            }
            return image;
        }
        /// <summary>
        /// Covers the same six keys as the normal Xinput set, so normal and focus images stay
        /// paired.
        /// </summary>
        private Image keyMappingImageHighlightWithXinputMode(S_KeyMapping value)
        {
            Image image = null;
            if (value.Mapping == S_Const.S_ButtonKeyType.L)
            {
                image = S_Image.getImageWithName("L1_focus_Xinput");
            }
            if (value.Mapping == S_Const.S_ButtonKeyType.L2)
            {
                image = S_Image.getImageWithName("L2_focus_Xinput");
            }
            if (value.Mapping == S_Const.S_ButtonKeyType.L3)
            {
                image = S_Image.getImageWithName("L3_focus_Xinput");
            }
            if (value.Mapping == S_Const.S_ButtonKeyType.R)
            {
                image = S_Image.getImageWithName("R1_focus_Xinput");
            }
            if (value.Mapping == S_Const.S_ButtonKeyType.R2)
            {
                image = S_Image.getImageWithName("R2_focus_Xinput");
            }
            if (value.Mapping == S_Const.S_ButtonKeyType.R3)
            {
                image = S_Image.getImageWithName("R3_focus_Xinput");
            }
            return image;
        }

        /// <summary>
        /// GAMEPAD_PS4 focus images come from Properties.Resources, and the
        /// GAMEPAD_XBOX_WIRELESS_CONTROLLER ones come from S_Image by name; the keys covered match
        /// keyMappingImageNomarlOutside.
        /// </summary>
        private Image keyMappingImageHighlightOutside(S_KeyMapping value)
        {
            Image image = null;
            if (AdvancesUI.UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(AdvancesUI.UltmateAdvanceUI.Instance.GAMEPAD_PS4))
            {
                if (value.Mapping == S_Const.S_ButtonKeyType.A)
                {
                    image = Properties.Resources.A_focus_PS4_A;
                }
                if (value.Mapping == S_Const.S_ButtonKeyType.B)
                {
                    image = Properties.Resources.B_focus_PS4_B;
                }
                if (value.Mapping == S_Const.S_ButtonKeyType.X)
                {
                    image = Properties.Resources.X_focus_PS4_X;
                }
                if (value.Mapping == S_Const.S_ButtonKeyType.Y)
                {
                    image = Properties.Resources.Y_focus_PS4_Y;
                }
            }

            if (AdvancesUI.UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(AdvancesUI.UltmateAdvanceUI.Instance.GAMEPAD_XBOX_WIRELESS_CONTROLLER))
            {
                if (value.Mapping == S_Const.S_ButtonKeyType.L3)
                {
                    image = S_Image.getImageWithName("L3_focus_XBOX_L3");
                }
                if (value.Mapping == S_Const.S_ButtonKeyType.R3)
                {
                    image = S_Image.getImageWithName("R3_focus_XBOX_R3");
                }
            }
            return image;
        }
    }
}
