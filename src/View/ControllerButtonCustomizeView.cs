/*
 * Draws a controller diagram's button lines. Beside each line's key point it places a row of three
 * child controls: the key's own button, a direction view and the button the key is mapped to. It
 * keeps their colours and visibility in step with shared mapping data. The constructor subscribes
 * the view to one of two shared delegate lists. In mapping mode RefreshMappingUI copies each
 * S_KeyMapping onto the matching S_ButtonLine and applies per-device rules; otherwise
 * S_DefineMappingsDelegate marks the lines of one defined key and highlights the lines its map
 * keys touch. Both paths end with handleLinesButtonInitActiviy, which shows or hides the child
 * controls, and Invalidate, which repaints the lines. On Load the child controls are built before
 * the shared key mappings are seeded or refreshed, because the visibility pass stops at the first
 * line that has no controls yet.
 */
using Advance.AdapterSources;
using Advance.AdvancesUI;
using Advance.Data;
using Advance.Hid;
using Advance.PanelView;
using Advance.Tools;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Windows.Forms;

namespace Advance.View
{
    /// <summary>
    /// Gets its lines, with their points, types and directions, from S_BuutonLines.
    /// handleLinesButton is called only from the Load handler, so a line must already be in the
    /// list when the control loads to get its key button, direction view and mapping button.
    /// </summary>
    public class ControllerButtonCustomizeView : UserControl
    {
        /// <summary>
        /// Records S_KeyMappings.Instance.ControllerMode as it stood at the end of the latest
        /// RefreshMappingUI pass.
        /// </summary>
        S_Const.E_ControllerMode currentControllerMode;
        /// <summary>
        /// Set once from the constructor argument. True subscribes the view to key-mapping
        /// refreshes and makes Load call RefreshUI; false subscribes it to define-mapping updates
        /// instead.
        /// </summary>
        Boolean m_isMapping;

        /* button width,height */
        public int s_ButtonLineButtonWidth = S_Const.b_ButtonCustomizeButtonWidth;
        /// <summary>
        /// Used for both the key button and the mapping button of every line. Together with the
        /// width and the margin, it sets how far apart handleLinesButton places the three child
        /// controls.
        /// </summary>
        public int s_ButtonLineButtonHeight = S_Const.b_ButtonCustomizeButtonHeight;
        /// <summary>
        /// Pixel gap between the key point and the key button, and between each pair of
        /// neighbouring child controls. Changing it moves all three controls of every line.
        /// </summary>
        public int s_ButtonLineButtonMargin = 10;


        /* Line Color */
        public Color s_ButtonLine_Nomral_Color = S_Const.b_LineNomral_Color;

        /// <summary>
        /// Line colour for lines whose Type equals the defined key in define mode. A line that is
        /// also highlighted is drawn in S_Const.b_LineHighlight_Color instead, because handleLines
        /// checks the highlight flag last.
        /// </summary>
        public Color s_ButtonLine_DefineMappingHighlight_Color = Color.Black;

        /// <summary>
        /// Pen width that drawS_ButtonLine_Line uses for every line.
        /// </summary>
        public float s_ButtonLine_LineWidth = S_Const.b_LineWidth;

        /// <summary>
        /// The designer attributes let the list be edited as a collection, and have its items
        /// serialized into designer code rather than the list reference itself.
        /// </summary>
        [
            TypeConverter(typeof(CollectionConverter)),
            DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
            Description("线条的位置"),
            Category("Appearance")
        ]
        public List<S_ButtonLine> S_BuutonLines
        {
            // Returns the same list object that every drawing and mapping pass walks, so changes
            // to its items show at the next refresh or repaint.
            get
            {
                return this.s_BuutonLines;
            }
            set
            {
                this.s_BuutonLines = value;
            }
        }

        /// <summary>
        /// Assigned only by initControllerTitle, so it stays null until that method runs.
        /// </summary>
        public Label controllerTitle;

        /// <summary>
        /// Starts empty. With no lines, every loop in this class does nothing and only the border
        /// is painted.
        /// </summary>
        List<S_ButtonLine> s_BuutonLines = new List<S_ButtonLine>();
        /// <summary>
        /// The registration made here is the view's only link to the shared data. In mapping mode
        /// each S_KeyMappings delegate call reruns RefreshMappingUI; otherwise each S_Define call
        /// hands the new S_DefineData to S_DefineMappingsDelegate.
        /// </summary>
        public ControllerButtonCustomizeView(Boolean isMapping)
        {
            this.InitializeComponent();
            // DoubleBuffered is a protected member of Control, so it is set through reflection on
            // this instance. Painting then goes through an off-screen buffer each time Invalidate
            // redraws the lines.
            GetType().GetProperty("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(this, true, null);
           
            m_isMapping = isMapping;
            // The view joins only one of the two lists, so a view built with isMapping false never
            // reacts to key-mapping refreshes, and a mapping view never reacts to define updates.
            if (isMapping)
            {
                S_KeyMappings.Instance.ListsDelegate.Add(RefreshMappingUI);
                
            }
            else {
                S_Define.ListsDefineMappingsDelegate.Add(S_DefineMappingsDelegate);
               
            }
        }

        /// <summary>
        /// Each call builds a new Label and adds it to Controls. The text is set only for the SN30
        /// Pro+ product id or for an Ultimate with the PS4 gamepad. The PS4 check runs second, so
        /// it wins if both hold. In any other case the label keeps its default text.
        /// </summary>
        public void initControllerTitle() {
            controllerTitle = new Label();

            if (VIDPID.PID_Current == VIDPID.PID_SN30Plus)
            {
                controllerTitle.Text = "SN30 Pro+";
            }
            if (UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(UltmateAdvanceUI.Instance.GAMEPAD_PS4)) {
                controllerTitle.Text = "DualShock 4";
            }

            // Fixed pixel geometry: a 300 by 30 label whose left edge sits at x 265 and top at y
            // 75, with text centred horizontally along the top.
            controllerTitle.Size = new System.Drawing.Size(300, 30);
            controllerTitle.TextAlign = ContentAlignment.TopCenter;
            controllerTitle.Location = new Point(
                265,
               75
                );
            controllerTitle.Font = Tools.Tools.getEnglishFont(20);
            controllerTitle.UseCompatibleTextRendering = !Tools.Tools.IsChineseSimple();//GDI+ 规则指出它无法测量或显示在标准 System.Drawing.StringFormat 类中不支持的拥有垂直线的字符
           
            // Uses the shared title colour, so the title matches other headings that read
            // S_Const.b_TitleColor.
            controllerTitle.ForeColor = S_Const.b_TitleColor;
            Controls.Add(controllerTitle);

        }

        // 更新 UI
        void RefreshMappingUI()
        {
            // For each shared key mapping, only the first line with the same Type is updated, and
            // then the inner loop breaks. If several lines share a Type, later ones are left
            // untouched, and a mapping with no matching line changes nothing. By default a
            // remapped key (Mapping differs from Type) is shown and highlighted, and a key left on
            // itself is hidden and not highlighted.
            int kl = S_KeyMappings.Instance.Keymappings.Count;
            int buttonLineCount = s_BuutonLines.Count;
            for (int j = 0; j < kl; j++)
            {
                S_KeyMapping km = S_KeyMappings.Instance.Keymappings[j];
                for (int i = 0; i < buttonLineCount; i++)
                {
                    S_ButtonLine s = s_BuutonLines[i];
                    if (km.Type == s.Type)
                    {
                        s.Mapping = km.Mapping;
                        // Example: Type A with Mapping B gives IsActivity true and IsHighlight
                        // true. Type A with Mapping A gives both false. These are the values
                        // before the device handlers adjust them.
                        if (s.Type != s.Mapping)
                        {
                            s.IsActivity = true;
                        }
                        else
                        {
                            s.IsActivity = false;
                        }
                        s.IsHighlight = s.IsActivity;

                        // Each device handler returns at once unless VIDPID.PID_Current is its own
                        // product id. Any flag a handler sets overwrites the generic ones set
                        // above. The handlers run in this fixed order, so a later one's settings
                        // would win if more than one applied.
                        handleSN30Plus(ref s);

                        handleUltmate(ref s);

                        handleXcloud(ref s);

                        handleArcadeStick(ref s);

                        // The adjusted flags, not the generic ones, are copied back onto the
                        // shared entry, so the list holds the same show and highlight state this
                        // view uses.
                        km.IsShowMapping = s.IsActivity;
                        km.IsHighlight = s.IsHighlight;

                        // Stops after the first matching line, so each key mapping drives at most
                        // one line.
                        break;


                    }
                }
            }
            // Runs once after all lines are updated and applies the new flags to the child
            // controls. The Invalidate after it repaints the line colours, which are drawn from
            // the same flags.
            handleLinesButtonInitActiviy();

            this.Invalidate();

            currentControllerMode = S_KeyMappings.Instance.ControllerMode;


        }

        /// <summary>
        /// Applies to the SN30 Pro+ product id only. Home mapped to either home key, and Share
        /// mapped to turbo or screenshot, are shown without highlight. A style table is then
        /// chosen; any platform or mode value other than the two listed applies no table.
        /// </summary>
        void handleSN30Plus(ref S_ButtonLine s)
        {
            if (VIDPID.PID_Current != VIDPID.PID_SN30Plus) {
                return;
            }
            if (s.Type == S_Const.S_ButtonKeyType.Home)
            {
                if (s.Mapping == S_Const.S_ButtonKeyType.XinputHome || s.Mapping == S_Const.S_ButtonKeyType.switchHome)
                {
                    s.IsActivity = true;
                    s.IsHighlight = false;
                }
            }
            // share或menu
            if (s.Type == S_Const.S_ButtonKeyType.Share)
            {
                if (s.Mapping == S_Const.S_ButtonKeyType.turbo || s.Mapping == S_Const.S_ButtonKeyType.screenshot)
                {
                    s.IsActivity = true;
                    s.IsHighlight = false;
                }
            }
            // When HIDManage.isSN30PlusOldHid() is false, the style follows
            // SN30PlusAdvanceUI.Instance.platform; otherwise it follows the shared ControllerMode.
            if (HIDManage.isSN30PlusOldHid() == false)
            {
                switch (SN30PlusAdvanceUI.Instance.platform)
                {
                    case Advances.GAMEPAD_MODE.XINPUT_M:
                        SN30PlusXinputStyle(ref s);
                        break;
                    case Advances.GAMEPAD_MODE.SWITCH:
                        SN30PlusSwitchStyle(ref s);
                        break;
                }
            }
            else
            {
                switch (S_KeyMappings.Instance.ControllerMode)
                {
                    case S_Const.E_ControllerMode.Xinput:
                        SN30PlusXinputStyle(ref s);
                        break;
                    case S_Const.E_ControllerMode.Switch:
                        SN30PlusSwitchStyle(ref s);
                        break;
                }
            }
        }
        /// <summary>
        /// Swapped face pairs (A to B, B to A, X to Y, Y to X) are shown without highlight. A face
        /// button left on itself is hidden but highlighted, which keeps the generic hidden state
        /// and adds the highlight. Example: Type B with Mapping B arrives with both flags false and
        /// leaves with IsActivity false and IsHighlight true. Type B with Mapping A arrives with
        /// both true and leaves with IsHighlight false.
        /// </summary>
        void SN30PlusXinputStyle(ref S_ButtonLine s)
        {
            if (s.Type == S_Const.S_ButtonKeyType.A)
            {
                if (s.Mapping == S_Const.S_ButtonKeyType.B)
                {
                    s.IsActivity = true;
                    s.IsHighlight = false;
                }
            }
            if (s.Type == S_Const.S_ButtonKeyType.A)
            {
                if (s.Mapping == S_Const.S_ButtonKeyType.A)
                {
                    s.IsActivity = false;
                    s.IsHighlight = true;
                }
            }
            if (s.Type == S_Const.S_ButtonKeyType.B)
            {
                if (s.Mapping == S_Const.S_ButtonKeyType.A)
                {
                    s.IsActivity = true;
                    s.IsHighlight = false;
                }
            }
            if (s.Type == S_Const.S_ButtonKeyType.B)
            {
                if (s.Mapping == S_Const.S_ButtonKeyType.B)
                {
                    s.IsActivity = false;
                    s.IsHighlight = true;
                }
            }
            if (s.Type == S_Const.S_ButtonKeyType.X)
            {
                if (s.Mapping == S_Const.S_ButtonKeyType.Y)
                {
                    s.IsActivity = true;
                    s.IsHighlight = false;
                }
            }
            if (s.Type == S_Const.S_ButtonKeyType.X)
            {
                if (s.Mapping == S_Const.S_ButtonKeyType.X)
                {
                    s.IsActivity = false;
                    s.IsHighlight = true;
                }
            }
            if (s.Type == S_Const.S_ButtonKeyType.Y)
            {
                if (s.Mapping == S_Const.S_ButtonKeyType.X)
                {
                    s.IsActivity = true;
                    s.IsHighlight = false;
                }
            }
            if (s.Type == S_Const.S_ButtonKeyType.Y)
            {
                if (s.Mapping == S_Const.S_ButtonKeyType.Y)
                {
                    s.IsActivity = false;
                    s.IsHighlight = true;
                }
            }
            // L, L2, L3, R, R2 and R3 left on themselves would be hidden by the generic rule. Here
            // they are forced visible without highlight.
            if (s.Type == S_Const.S_ButtonKeyType.L)
            {

                if (s.Mapping == S_Const.S_ButtonKeyType.L)
                {
                    s.IsActivity = true;
                    s.IsHighlight = false;
                }
            }
            if (s.Type == S_Const.S_ButtonKeyType.L2)
            {

                if (s.Mapping == S_Const.S_ButtonKeyType.L2)
                {
                    s.IsActivity = true;
                    s.IsHighlight = false;
                }
            }
            if (s.Type == S_Const.S_ButtonKeyType.L3)
            {

                if (s.Mapping == S_Const.S_ButtonKeyType.L3)
                {
                    s.IsActivity = true;
                    s.IsHighlight = false;
                }
            }
            if (s.Type == S_Const.S_ButtonKeyType.R)
            {

                if (s.Mapping == S_Const.S_ButtonKeyType.R)
                {
                    s.IsActivity = true;
                    s.IsHighlight = false;
                }
            }
            if (s.Type == S_Const.S_ButtonKeyType.R2)
            {

                if (s.Mapping == S_Const.S_ButtonKeyType.R2)
                {
                    s.IsActivity = true;
                    s.IsHighlight = false;
                }
            }
            if (s.Type == S_Const.S_ButtonKeyType.R3)
            {

                if (s.Mapping == S_Const.S_ButtonKeyType.R3)
                {
                    s.IsActivity = true;
                    s.IsHighlight = false;
                }
            }
        }

        /// <summary>
        /// Face buttons keep the generic flags. L, L2, R and R2 left on themselves are forced
        /// visible without highlight; L3 and R3 are not touched. Share mapped to screenshot is
        /// shown without highlight.
        /// </summary>
        void SN30PlusSwitchStyle(ref S_ButtonLine s)
        {
            if (s.Type == S_Const.S_ButtonKeyType.L)
            {

                if (s.Mapping == S_Const.S_ButtonKeyType.L)
                {
                    s.IsActivity = true;
                    s.IsHighlight = false;
                }
            }
            if (s.Type == S_Const.S_ButtonKeyType.L2)
            {

                if (s.Mapping == S_Const.S_ButtonKeyType.L2)
                {
                    s.IsActivity = true;
                    s.IsHighlight = false;
                }
            }

            if (s.Type == S_Const.S_ButtonKeyType.R)
            {

                if (s.Mapping == S_Const.S_ButtonKeyType.R)
                {
                    s.IsActivity = true;
                    s.IsHighlight = false;
                }
            }
            if (s.Type == S_Const.S_ButtonKeyType.R2)
            {

                if (s.Mapping == S_Const.S_ButtonKeyType.R2)
                {
                    s.IsActivity = true;
                    s.IsHighlight = false;
                }
            }

            if (s.Type == S_Const.S_ButtonKeyType.Share)
            {

                if (s.Mapping == S_Const.S_ButtonKeyType.screenshot)
                {
                    s.IsActivity = true;
                    s.IsHighlight = false;
                }
            }
            // Share mapped to turbo is shown and highlighted. This overrides the unhighlighted
            // setting handleSN30Plus made just before calling this method.
            if (s.Type == S_Const.S_ButtonKeyType.Share)
            {

                if (s.Mapping == S_Const.S_ButtonKeyType.turbo)
                {
                    s.IsActivity = true;
                    s.IsHighlight = true;
                }
            }
        }


        /// <summary>
        /// Applies to the Xcloud product id only. Home mapped to either home key ends hidden and
        /// unhighlighted, whatever the generic rule set. Share mapped to turbo or screenshot is
        /// shown without highlight. Every other key keeps the generic flags.
        /// </summary>
        void handleXcloud(ref S_ButtonLine s) {

            if (VIDPID.PID_Current != VIDPID.PID_Xcloud)
            {
                return;
            }
            if (s.Type == S_Const.S_ButtonKeyType.Home)
            {
                if (s.Mapping == S_Const.S_ButtonKeyType.XinputHome || s.Mapping == S_Const.S_ButtonKeyType.switchHome)
                {
                    s.IsActivity = false;
                    s.IsHighlight = false;
                }
            }

           
            // share或menu
            if (s.Type == S_Const.S_ButtonKeyType.Share)
            {
                if (s.Mapping == S_Const.S_ButtonKeyType.turbo || s.Mapping == S_Const.S_ButtonKeyType.screenshot)
                {
                    s.IsActivity = true;
                    s.IsHighlight = false;
                }
            }
        

        }

        /// <summary>
        /// Applies to the arcade stick product id only. Share mapped to turbo or screenshot, and
        /// Home mapped to either home key, are shown without highlight. Every other key keeps the
        /// generic flags.
        /// </summary>
        void handleArcadeStick(ref S_ButtonLine s) {

            if (VIDPID.PID_Current != VIDPID.PID_ArcadeStick)
            {
                return;
            }

            // share或menu
            if (s.Type == S_Const.S_ButtonKeyType.Share)
            {
                if (s.Mapping == S_Const.S_ButtonKeyType.turbo || s.Mapping == S_Const.S_ButtonKeyType.screenshot)
                {
                    s.IsActivity = true;
                    s.IsHighlight = false;
                }
            }

            if (s.Type == S_Const.S_ButtonKeyType.Home)
            {
                if (s.Mapping == S_Const.S_ButtonKeyType.XinputHome || s.Mapping == S_Const.S_ButtonKeyType.switchHome)
                {
                    s.IsActivity = true;
                    s.IsHighlight = false;
                }
            }

        }


        /// <summary>
        /// Applies to the Ultimate product id only. After the common Home and Share rules, the
        /// result depends on the USB platform mode and on which gamepad is current, and each
        /// combination has its own table. Within a mode, later blocks overwrite earlier ones, so
        /// the order of the blocks matters where they touch the same Type and Mapping.
        /// </summary>
        void handleUltmate(ref S_ButtonLine s)
        {
            if (VIDPID.PID_Current != VIDPID.PID_USB_Ultimate)
            {
                return;
            }
            if (s.Type == S_Const.S_ButtonKeyType.Home)
            {
                if (s.Mapping == S_Const.S_ButtonKeyType.XinputHome || s.Mapping == S_Const.S_ButtonKeyType.switchHome)
                {
                    s.IsActivity = true;
                    s.IsHighlight = false;
                }
            }
            // share或menu
            if (s.Type == S_Const.S_ButtonKeyType.Share)
            {
                if (s.Mapping == S_Const.S_ButtonKeyType.turbo || s.Mapping == S_Const.S_ButtonKeyType.screenshot)
                {
                    s.IsActivity = true;
                    s.IsHighlight = false;
                }
            }

            // Windows USB mode: the PS4 and Switch Pro gamepads each get a table below. After
            // those tables, Share mapped to turbo ends shown without highlight for any gamepad.
            if (UltmateAdvanceUI.Instance.isUSBPlatform(UltmateAdvanceUI.USB_GAMEPAD_MODE.USB_GAMEPAD_MODE_WINDOWS))
            {
                // Swapped face pairs are shown without highlight. Face buttons left on themselves
                // are shown and highlighted. L, L2, R, R2, L3 and R3 left on themselves are shown
                // without highlight. Example: Type X with Mapping X leaves with both flags true;
                // Type X with Mapping Y leaves shown but not highlighted.
                if (UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(UltmateAdvanceUI.Instance.GAMEPAD_PS4)) {
                    //模拟switch设备的
                    if (s.Type == S_Const.S_ButtonKeyType.A)
                    {
                        if (s.Mapping == S_Const.S_ButtonKeyType.B)
                        {
                            s.IsActivity = true;
                            s.IsHighlight = false;
                        }
                    }
                    if (s.Type == S_Const.S_ButtonKeyType.A)
                    {
                        if (s.Mapping == S_Const.S_ButtonKeyType.A)
                        {
                            s.IsActivity = true;
                            s.IsHighlight = true;
                        }
                    }
                    if (s.Type == S_Const.S_ButtonKeyType.B)
                    {
                        if (s.Mapping == S_Const.S_ButtonKeyType.A)
                        {
                            s.IsActivity = true;
                            s.IsHighlight = false;
                        }
                    }
                    if (s.Type == S_Const.S_ButtonKeyType.B)
                    {
                        if (s.Mapping == S_Const.S_ButtonKeyType.B)
                        {
                            s.IsActivity = true;
                            s.IsHighlight = true;
                        }
                    }
                    if (s.Type == S_Const.S_ButtonKeyType.X)
                    {
                        if (s.Mapping == S_Const.S_ButtonKeyType.Y)
                        {
                            s.IsActivity = true;
                            s.IsHighlight = false;
                        }
                    }
                    if (s.Type == S_Const.S_ButtonKeyType.X)
                    {
                        if (s.Mapping == S_Const.S_ButtonKeyType.X)
                        {
                            s.IsActivity = true;
                            s.IsHighlight = true;
                        }
                    }
                    if (s.Type == S_Const.S_ButtonKeyType.Y)
                    {
                        if (s.Mapping == S_Const.S_ButtonKeyType.X)
                        {
                            s.IsActivity = true;
                            s.IsHighlight = false;
                        }
                    }
                    if (s.Type == S_Const.S_ButtonKeyType.Y)
                    {
                        if (s.Mapping == S_Const.S_ButtonKeyType.Y)
                        {
                            s.IsActivity = true;
                            s.IsHighlight = true;
                        }
                    }
                    // zl,zr 固定初始化channel 值不发生映射
                    if (s.Type == S_Const.S_ButtonKeyType.L)
                    {

                        if (s.Mapping == S_Const.S_ButtonKeyType.L)
                        {
                            s.IsActivity = true;
                            s.IsHighlight = false;
                        }
                    }
                    if (s.Type == S_Const.S_ButtonKeyType.L2)
                    {

                        if (s.Mapping == S_Const.S_ButtonKeyType.L2)
                        {
                            s.IsActivity = true;
                            s.IsHighlight = false;
                        }
                    }
                    if (s.Type == S_Const.S_ButtonKeyType.R)
                    {

                        if (s.Mapping == S_Const.S_ButtonKeyType.R)
                        {
                            s.IsActivity = true;
                            s.IsHighlight = false;
                        }
                    }
                    if (s.Type == S_Const.S_ButtonKeyType.R2)
                    {

                        if (s.Mapping == S_Const.S_ButtonKeyType.R2)
                        {
                            s.IsActivity = true;
                            s.IsHighlight = false;
                        }
                    }
                    if (s.Type == S_Const.S_ButtonKeyType.L3)
                    {

                        if (s.Mapping == S_Const.S_ButtonKeyType.L3)
                        {
                            s.IsActivity = true;
                            s.IsHighlight = false;
                        }
                    }
                    if (s.Type == S_Const.S_ButtonKeyType.R3)
                    {

                        if (s.Mapping == S_Const.S_ButtonKeyType.R3)
                        {
                            s.IsActivity = true;
                            s.IsHighlight = false;
                        }
                    }

                }
                // ultmate使用的xbox无线手柄和Ultmate ron下的xcloud 按键映射为Ultmate初始化值(UltmateMain时处理)
                if (UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(UltmateAdvanceUI.Instance.GAMEPAD_XBOX_WIRELESS_CONTROLLER))
                {

                }
                // Swapped face pairs are shown without highlight, and face buttons left on
                // themselves are hidden but highlighted. The six shoulder, trigger and stick keys
                // on themselves are shown. Home mapped to either home key is hidden again, undoing
                // the common Home rule at the top of this method.
                if (UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(UltmateAdvanceUI.Instance.GAMEPAD_SWITCH_PRO))
                {
                    // 模拟euch下 switch设备 原始状态下设备
                    if (s.Type == S_Const.S_ButtonKeyType.X)
                    {
                        if (s.Mapping == S_Const.S_ButtonKeyType.Y)
                        {
                            s.IsActivity = true;
                            s.IsHighlight = false;
                        }
                    }
                    if (s.Type == S_Const.S_ButtonKeyType.Y)
                    {
                        if (s.Mapping == S_Const.S_ButtonKeyType.X)
                        {
                            s.IsActivity = true;
                            s.IsHighlight = false;
                        }
                    }
                    if (s.Type == S_Const.S_ButtonKeyType.A)
                    {
                        if (s.Mapping == S_Const.S_ButtonKeyType.B)
                        {
                            s.IsActivity = true;
                            s.IsHighlight = false;
                        }
                    }
                    if (s.Type == S_Const.S_ButtonKeyType.B)
                    {
                        if (s.Mapping == S_Const.S_ButtonKeyType.A)
                        {
                            s.IsActivity = true;
                            s.IsHighlight = false;
                        }
                    }

                    if (s.Type == S_Const.S_ButtonKeyType.X)
                    {
                        if (s.Mapping == S_Const.S_ButtonKeyType.X)
                        {
                            s.IsActivity = false;
                            s.IsHighlight = true;
                        }
                    }
                    if (s.Type == S_Const.S_ButtonKeyType.Y)
                    {
                        if (s.Mapping == S_Const.S_ButtonKeyType.Y)
                        {
                            s.IsActivity = false;
                            s.IsHighlight = true;
                        }
                    }
                    if (s.Type == S_Const.S_ButtonKeyType.A)
                    {
                        if (s.Mapping == S_Const.S_ButtonKeyType.A)
                        {
                            s.IsActivity = false;
                            s.IsHighlight = true;
                        }
                    }

                    if (s.Type == S_Const.S_ButtonKeyType.B)
                    {
                        if (s.Mapping == S_Const.S_ButtonKeyType.B)
                        {
                            s.IsActivity = false;
                            s.IsHighlight = true;
                        }
                    }

                    // 处理 zl zr rl ll l3 r3的显示隐藏问题
                    if (s.Type == S_Const.S_ButtonKeyType.L)
                    {

                        if (s.Mapping == S_Const.S_ButtonKeyType.L)
                        {
                            s.IsActivity = true;
                            s.IsHighlight = false;
                        }
                    }
                    if (s.Type == S_Const.S_ButtonKeyType.L2)
                    {

                        if (s.Mapping == S_Const.S_ButtonKeyType.L2)
                        {
                            s.IsActivity = true;
                            s.IsHighlight = false;
                        }
                    }
                    if (s.Type == S_Const.S_ButtonKeyType.R)
                    {

                        if (s.Mapping == S_Const.S_ButtonKeyType.R)
                        {
                            s.IsActivity = true;
                            s.IsHighlight = false;
                        }
                    }
                    if (s.Type == S_Const.S_ButtonKeyType.R2)
                    {

                        if (s.Mapping == S_Const.S_ButtonKeyType.R2)
                        {
                            s.IsActivity = true;
                            s.IsHighlight = false;
                        }
                    }
                    if (s.Type == S_Const.S_ButtonKeyType.L3)
                    {

                        if (s.Mapping == S_Const.S_ButtonKeyType.L3)
                        {
                            s.IsActivity = true;
                            s.IsHighlight = false;
                        }
                    }
                    if (s.Type == S_Const.S_ButtonKeyType.R3)
                    {

                        if (s.Mapping == S_Const.S_ButtonKeyType.R3)
                        {
                            s.IsActivity = true;
                            s.IsHighlight = false;
                        }
                    }

                    // home
                    if (s.Type == S_Const.S_ButtonKeyType.Home)
                    {
                        if (s.Mapping == S_Const.S_ButtonKeyType.switchHome || s.Mapping == S_Const.S_ButtonKeyType.XinputHome )
                        {
                            s.IsActivity = false;
                            s.IsHighlight = false;
                        }
                    }


                }


                // Share 映射为 turbo
                if (s.Type == S_Const.S_ButtonKeyType.Share)
                {

                    // This rule comes after the gamepad tables and is applied whatever gamepad is
                    // current in Windows mode.
                    if (s.Mapping == S_Const.S_ButtonKeyType.turbo)
                    {
                        s.IsActivity = true;
                        s.IsHighlight = false;
                    }
                }




            }


            // Switch USB mode: the Xbox and PS4 tables run first, then two Share rules for any
            // gamepad, then a Switch Pro block. The Switch Pro block runs last so it can hide what
            // the Share rules just showed.
            if (UltmateAdvanceUI.Instance.isUSBPlatform(UltmateAdvanceUI.USB_GAMEPAD_MODE.USB_GAMEPAD_MODE_SWITCH))
            {
                // Same table as SN30PlusXinputStyle. Swapped face pairs are shown without
                // highlight, face buttons on themselves are hidden but highlighted, and L, L2, L3,
                // R, R2 and R3 on themselves are shown without highlight.
                if (UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(UltmateAdvanceUI.Instance.GAMEPAD_XBOX_WIRELESS_CONTROLLER))
                {
                    // 模拟win下xbox设备 原始状态下设备
                    if (s.Type == S_Const.S_ButtonKeyType.A)
                    {
                        if (s.Mapping == S_Const.S_ButtonKeyType.A)
                        {
                            s.IsActivity = false;
                            s.IsHighlight = true;
                        }
                    }
                    if (s.Type == S_Const.S_ButtonKeyType.A)
                    {
                        if (s.Mapping == S_Const.S_ButtonKeyType.B)
                        {
                            s.IsActivity = true;
                            s.IsHighlight = false;
                        }
                    }
                    if (s.Type == S_Const.S_ButtonKeyType.B)
                    {
                        if (s.Mapping == S_Const.S_ButtonKeyType.B)
                        {
                            s.IsActivity = false;
                            s.IsHighlight = true;
                        }
                    }
                    if (s.Type == S_Const.S_ButtonKeyType.B)
                    {
                        if (s.Mapping == S_Const.S_ButtonKeyType.A)
                        {
                            s.IsActivity = true;
                            s.IsHighlight = false;
                        }
                    }

                    if (s.Type == S_Const.S_ButtonKeyType.X)
                    {
                        if (s.Mapping == S_Const.S_ButtonKeyType.X)
                        {
                            s.IsActivity = false;
                            s.IsHighlight = true;
                        }
                    }
                    if (s.Type == S_Const.S_ButtonKeyType.X)
                    {
                        if (s.Mapping == S_Const.S_ButtonKeyType.Y)
                        {
                            s.IsActivity = true;
                            s.IsHighlight = false;
                        }
                    }
                    if (s.Type == S_Const.S_ButtonKeyType.Y)
                    {
                        if (s.Mapping == S_Const.S_ButtonKeyType.Y)
                        {
                            s.IsActivity = false;
                            s.IsHighlight = true;
                        }
                    }
                    if (s.Type == S_Const.S_ButtonKeyType.Y)
                    {
                        if (s.Mapping == S_Const.S_ButtonKeyType.X)
                        {
                            s.IsActivity = true;
                            s.IsHighlight = false;
                        }
                    }

                    // l l2 l3  r r2 r3
                    if (s.Type == S_Const.S_ButtonKeyType.L)
                    {

                        if (s.Mapping == S_Const.S_ButtonKeyType.L)
                        {
                            s.IsActivity = true;
                            s.IsHighlight = false;
                        }
                    }
                    if (s.Type == S_Const.S_ButtonKeyType.L2)
                    {

                        if (s.Mapping == S_Const.S_ButtonKeyType.L2)
                        {
                            s.IsActivity = true;
                            s.IsHighlight = false;
                        }
                    }

                    if (s.Type == S_Const.S_ButtonKeyType.L3)
                    {

                        if (s.Mapping == S_Const.S_ButtonKeyType.L3)
                        {
                            s.IsActivity = true;
                            s.IsHighlight = false;
                        }
                    }

                    if (s.Type == S_Const.S_ButtonKeyType.R)
                    {

                        if (s.Mapping == S_Const.S_ButtonKeyType.R)
                        {
                            s.IsActivity = true;
                            s.IsHighlight = false;
                        }
                    }
                    if (s.Type == S_Const.S_ButtonKeyType.R2)
                    {

                        if (s.Mapping == S_Const.S_ButtonKeyType.R2)
                        {
                            s.IsActivity = true;
                            s.IsHighlight = false;
                        }
                    }
                    if (s.Type == S_Const.S_ButtonKeyType.R3)
                    {

                        if (s.Mapping == S_Const.S_ButtonKeyType.R3)
                        {
                            s.IsActivity = true;
                            s.IsHighlight = false;
                        }
                    }
                }
                // The highlight is the reverse of the Windows PS4 table. Swapped face pairs are
                // shown and highlighted, and face buttons on themselves are shown without
                // highlight. L, L2, R and R2 on themselves are shown, while L3 and R3 keep the
                // generic flags. Example: Type A with Mapping B leaves with both flags true; Type
                // A with Mapping A leaves with IsActivity true and IsHighlight false.
                if (UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(UltmateAdvanceUI.Instance.GAMEPAD_PS4))
                {

                    // U模拟euch下 switch设备 原始状态下设备   新关系已改变
                    if (s.Type == S_Const.S_ButtonKeyType.A)
                    {
                        if (s.Mapping == S_Const.S_ButtonKeyType.B)
                        {
                            s.IsActivity = true;
                            s.IsHighlight = true;
                        }
                    }
                    if (s.Type == S_Const.S_ButtonKeyType.A)
                    {
                        if (s.Mapping == S_Const.S_ButtonKeyType.A)
                        {
                            s.IsActivity = true;
                            s.IsHighlight = false;
                        }
                    }
                    if (s.Type == S_Const.S_ButtonKeyType.B)
                    {
                        if (s.Mapping == S_Const.S_ButtonKeyType.A)
                        {
                            s.IsActivity = true;
                            s.IsHighlight = true;
                        }
                    }
                    if (s.Type == S_Const.S_ButtonKeyType.B)
                    {
                        if (s.Mapping == S_Const.S_ButtonKeyType.B)
                        {
                            s.IsActivity = true;
                            s.IsHighlight = false;
                        }
                    }

                    if (s.Type == S_Const.S_ButtonKeyType.X)
                    {
                        if (s.Mapping == S_Const.S_ButtonKeyType.Y)
                        {
                            s.IsActivity = true;
                            s.IsHighlight = true;
                        }
                    }
                    if (s.Type == S_Const.S_ButtonKeyType.X)
                    {
                        if (s.Mapping == S_Const.S_ButtonKeyType.X)
                        {
                            s.IsActivity = true;
                            s.IsHighlight = false;
                        }
                    }
                    if (s.Type == S_Const.S_ButtonKeyType.Y)
                    {
                        if (s.Mapping == S_Const.S_ButtonKeyType.X)
                        {
                            s.IsActivity = true;
                            s.IsHighlight = true;
                        }
                    }
                    if (s.Type == S_Const.S_ButtonKeyType.Y)
                    {
                        if (s.Mapping == S_Const.S_ButtonKeyType.Y)
                        {
                            s.IsActivity = true;
                            s.IsHighlight = false;
                        }
                    }

                    if (s.Type == S_Const.S_ButtonKeyType.L)
                    {

                        if (s.Mapping == S_Const.S_ButtonKeyType.L)
                        {
                            s.IsActivity = true;
                            s.IsHighlight = false;
                        }
                    }
                    if (s.Type == S_Const.S_ButtonKeyType.L2)
                    {

                        if (s.Mapping == S_Const.S_ButtonKeyType.L2)
                        {
                            s.IsActivity = true;
                            s.IsHighlight = false;
                        }
                    }

                    // l3 r3为默认显示
                    if (s.Type == S_Const.S_ButtonKeyType.R)
                    {

                        if (s.Mapping == S_Const.S_ButtonKeyType.R)
                        {
                            s.IsActivity = true;
                            s.IsHighlight = false;
                        }
                    }
                    if (s.Type == S_Const.S_ButtonKeyType.R2)
                    {

                        if (s.Mapping == S_Const.S_ButtonKeyType.R2)
                        {
                            s.IsActivity = true;
                            s.IsHighlight = false;
                        }
                    }

                }

                // Share 映射为 screenshot
                if (s.Type == S_Const.S_ButtonKeyType.Share)
                {

                    // For any gamepad in Switch mode, Share mapped to screenshot is shown without
                    // highlight, and the next rule shows Share mapped to turbo with highlight.
                    if (s.Mapping == S_Const.S_ButtonKeyType.screenshot)
                    {
                        s.IsActivity = true;
                        s.IsHighlight = false;
                    }
                }
                // Share 映射为 turbo
                if (s.Type == S_Const.S_ButtonKeyType.Share)
                {

                    if (s.Mapping == S_Const.S_ButtonKeyType.turbo)
                    {
                        s.IsActivity = true;
                        s.IsHighlight = true;
                    }
                }

                // 显示Swtich pro独有的映射
                if (UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(UltmateAdvanceUI.Instance.GAMEPAD_SWITCH_PRO))
                {
                    // Share 映射为screenshot 特殊处理（隐藏share galaxy相关）
                    if (s.Type == S_Const.S_ButtonKeyType.Share)
                    {

                        // For the Switch Pro, Share mapped to screenshot is hidden again,
                        // overriding the rule above. Home mapped to either home key is also
                        // hidden.
                        if (s.Mapping == S_Const.S_ButtonKeyType.screenshot)
                        {
                            s.IsActivity = false;
                            s.IsHighlight = false;
                        }
                    }

                    // home
                    if (s.Type == S_Const.S_ButtonKeyType.Home)
                    {
                        if (s.Mapping == S_Const.S_ButtonKeyType.switchHome || s.Mapping == S_Const.S_ButtonKeyType.XinputHome )
                        {
                            s.IsActivity = false;
                            s.IsHighlight = false;
                        }
                    }


                }
            }
           

           


        }
        /// <summary>
        /// Rebuilds every flag from one S_DefineData. All lines are cleared first, so nothing from
        /// an earlier key-mapping or define pass survives. IsActivity stays false on every line, so
        /// the visibility pass at the end hides all mapping buttons and direction views, and only
        /// the line colours change.
        /// </summary>
        void S_DefineMappingsDelegate(S_DefineData defineData)
        {

            for (int i = 0; i < S_BuutonLines.Count; i++)
            {
                Advance.Data.S_ButtonLine s = S_BuutonLines[i];
                s.isDefineMappingKey = false;
                s.IsActivity = false;
                s.IsHighlight = false;
            }

            // More than one line can share defineKey as its Type. Each such line is marked and
            // drawn in the define colour unless it is also highlighted.
            int count = S_BuutonLines.Count;

            for (int i = 0; i < count; i++)
            {
                Advance.Data.S_ButtonLine s = S_BuutonLines[i];

                if (s.Type == defineData.defineKey)
                {
                    s.isDefineMappingKey = true;
                }

            }

            // 设置高亮
            for (int j = 0; j < defineData.defineMapKeys.Count; j++)
            {
                // Each map key is compared against all seventeen define types, and only calls
                // whose type equals it change anything. A diagonal lights two lines: for example,
                // Left_Up highlights the lines of Type Left and Type Up. Single keys pass
                // S_ButtonKeyType.N as the second type. L1 and R1 map to the line Types L and R.
                Advance.Data.S_DefineData.S_DefineMapKey defineMapKey = defineData.defineMapKeys[j];

                setLineDefineMappingsHighlight(defineMapKey, S_DefineData.S_DefineMapKey.Left_Up, Advance.Data.S_Const.S_ButtonKeyType.Left, Advance.Data.S_Const.S_ButtonKeyType.Up);
                setLineDefineMappingsHighlight(defineMapKey, S_DefineData.S_DefineMapKey.Up, Advance.Data.S_Const.S_ButtonKeyType.N, Advance.Data.S_Const.S_ButtonKeyType.Up);
                setLineDefineMappingsHighlight(defineMapKey, S_DefineData.S_DefineMapKey.Right_Up, Advance.Data.S_Const.S_ButtonKeyType.Right, Advance.Data.S_Const.S_ButtonKeyType.Up);
                setLineDefineMappingsHighlight(defineMapKey, S_DefineData.S_DefineMapKey.Left, Advance.Data.S_Const.S_ButtonKeyType.Left, Advance.Data.S_Const.S_ButtonKeyType.N);
                setLineDefineMappingsHighlight(defineMapKey, S_DefineData.S_DefineMapKey.Right, Advance.Data.S_Const.S_ButtonKeyType.Right, Advance.Data.S_Const.S_ButtonKeyType.N);
                setLineDefineMappingsHighlight(defineMapKey, S_DefineData.S_DefineMapKey.Left_Down, Advance.Data.S_Const.S_ButtonKeyType.Left, Advance.Data.S_Const.S_ButtonKeyType.Down);
                setLineDefineMappingsHighlight(defineMapKey, S_DefineData.S_DefineMapKey.Down, Advance.Data.S_Const.S_ButtonKeyType.N, Advance.Data.S_Const.S_ButtonKeyType.Down);
                setLineDefineMappingsHighlight(defineMapKey, S_DefineData.S_DefineMapKey.Right_Down, Advance.Data.S_Const.S_ButtonKeyType.Right, Advance.Data.S_Const.S_ButtonKeyType.Down);
                setLineDefineMappingsHighlight(defineMapKey, S_DefineData.S_DefineMapKey.A, Advance.Data.S_Const.S_ButtonKeyType.A, Advance.Data.S_Const.S_ButtonKeyType.N);
                setLineDefineMappingsHighlight(defineMapKey, S_DefineData.S_DefineMapKey.B, Advance.Data.S_Const.S_ButtonKeyType.B, Advance.Data.S_Const.S_ButtonKeyType.N);
                setLineDefineMappingsHighlight(defineMapKey, S_DefineData.S_DefineMapKey.X, Advance.Data.S_Const.S_ButtonKeyType.X, Advance.Data.S_Const.S_ButtonKeyType.N);
                setLineDefineMappingsHighlight(defineMapKey, S_DefineData.S_DefineMapKey.Y, Advance.Data.S_Const.S_ButtonKeyType.Y, Advance.Data.S_Const.S_ButtonKeyType.N);
                setLineDefineMappingsHighlight(defineMapKey, S_DefineData.S_DefineMapKey.L1, Advance.Data.S_Const.S_ButtonKeyType.L, Advance.Data.S_Const.S_ButtonKeyType.N);
                setLineDefineMappingsHighlight(defineMapKey, S_DefineData.S_DefineMapKey.L2, Advance.Data.S_Const.S_ButtonKeyType.L2, Advance.Data.S_Const.S_ButtonKeyType.N);
                setLineDefineMappingsHighlight(defineMapKey, S_DefineData.S_DefineMapKey.L3, Advance.Data.S_Const.S_ButtonKeyType.L3, Advance.Data.S_Const.S_ButtonKeyType.N);

                setLineDefineMappingsHighlight(defineMapKey, S_DefineData.S_DefineMapKey.R1, Advance.Data.S_Const.S_ButtonKeyType.R, Advance.Data.S_Const.S_ButtonKeyType.N);
                setLineDefineMappingsHighlight(defineMapKey, S_DefineData.S_DefineMapKey.R2, Advance.Data.S_Const.S_ButtonKeyType.R2, Advance.Data.S_Const.S_ButtonKeyType.N);
                setLineDefineMappingsHighlight(defineMapKey, S_DefineData.S_DefineMapKey.R3, Advance.Data.S_Const.S_ButtonKeyType.R3, Advance.Data.S_Const.S_ButtonKeyType.N);

            }


            // 高光处理完毕,显示图标

            handleLinesButtonInitActiviy();

            // Repaints so that handleLines draws the new define and highlight colours.
            this.Invalidate();
        }
        /// <summary>
        /// Sets IsHighlight on every line whose Type is one or two, and only when defineMapKey
        /// equals defineType. It never clears a highlight, which is why the caller resets all lines
        /// first. Repeated map keys are harmless because setting the flag again changes nothing.
        /// </summary>
        void setLineDefineMappingsHighlight(S_DefineData.S_DefineMapKey defineMapKey, S_DefineData.S_DefineMapKey defineType, S_Const.S_ButtonKeyType one, S_Const.S_ButtonKeyType two)
        {
            if (defineMapKey == defineType)
            {
                int buttonLineCount = s_BuutonLines.Count;
                for (int i = 0; i < buttonLineCount; i++)
                {
                    S_ButtonLine s = s_BuutonLines[i];
                    if (s.Type == one || s.Type == two)
                    {
                        s.IsHighlight = true;
                    }
                }
            }

        }
        /// <summary>
        /// Colour precedence for each line: start with the normal colour, replace it with the
        /// define colour when isDefineMappingKey is set, then replace that with the highlight
        /// colour when IsHighlight is set. A line that is both a define key and highlighted is
        /// therefore drawn in the highlight colour.
        /// </summary>
        void handleLines(PaintEventArgs e)
        {
            int buttonLineCount = s_BuutonLines.Count;
            for (int i = 0; i < buttonLineCount; i++)
            {
                S_ButtonLine s = s_BuutonLines[i];
                Color c = s_ButtonLine_Nomral_Color;

                if (s.isDefineMappingKey)
                {
                    c = s_ButtonLine_DefineMappingHighlight_Color;

                }
                if (s.IsHighlight)
                {
                    c = S_Const.b_LineHighlight_Color;
                }

                // Passes all five stored points; the drawing method decides which of them are
                // used.
                drawS_ButtonLine_Line(e, s.Point1, s.Point2, s.Point3, s.Point4, s.Point5, c);

            }

        }

        /// <summary>
        /// Draws one polyline for a line. S_Points.validPointCount builds the point array from the
        /// five stored points, and DrawLines connects them in that order. The antialiasing and
        /// quality settings are applied to this paint pass's Graphics before drawing.
        /// </summary>
        void drawS_ButtonLine_Line(PaintEventArgs e, Point p, Point p1, Point p2, Point p3, Point p4, Color c)
        {
            Pen pen = new Pen(new SolidBrush(c), s_ButtonLine_LineWidth);
            pen.Width = s_ButtonLine_LineWidth;

            Point[] ps = S_Points.validPointCount(p, p1, p2, p3, p4);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
            e.Graphics.DrawLines(pen, ps);
        }

        /// <summary>
        /// For each line without a key button, builds three child controls in a row leading away
        /// from KeyButtonPoint in the line's ButtonDirection1: the key button nearest the point,
        /// then the DirectionView, then the mapping button. Lines whose Button_type is already set
        /// are skipped, so a repeated call adds no duplicates.
        /// </summary>
        void handleLinesButton()
        {
            int buttonLineCount = s_BuutonLines.Count;
            for (int i = 0; i < buttonLineCount; i++)
            {
                S_ButtonLine s = s_BuutonLines[i];

                if (s.Button_type == null)
                {
                    // An empty KeyButtonPoint returns from the whole method, not just from this
                    // line. Later lines get no controls, and the visibility pass at the end does
                    // not run.
                    if (S_Points.isPointEmepy(s.KeyButtonPoint))
                    {
                        return;
                    }

                    S_ButtonLineButton s_button = new S_ButtonLineButton();
                    s_button.Width = this.s_ButtonLineButtonWidth;
                    s_button.Height = this.s_ButtonLineButtonHeight;

                    // All offsets start at 0. A direction value that matches none of the four
                    // branches places all three controls at this view's top-left corner.
                    int tx = 0;
                    int ty = 0; //imagine button location
                    int tx1 = 0;
                    int ty1 = 0;

                    int tx2 = 0;
                    int ty2 = 0; //mapping button location

                    // Left: the key button ends one margin left of the key point and is centred
                    // vertically on it. Example with KeyButtonPoint (500, 200), 60 by 30 buttons,
                    // margin 10 and a 40-wide direction view: tx = 500 - 60 - 10 = 430, ty = 200 -
                    // 15 = 185, tx1 = 430 - 20 - 10 = 400, tx2 = 400 - 60 - 10 = 330.
                    if (s.ButtonDirection1 == S_ButtonLine.S_ButtonLineButtonDirection.left)
                    {
                        tx = s.KeyButtonPoint.X - s_button.Width;
                        ty = s.KeyButtonPoint.Y - (int)(s_button.Height * 0.5f);
                        tx -= this.s_ButtonLineButtonMargin;

                        tx1 = tx - (int)(S_Const.b_DirectionViewWidth * 0.5f) - this.s_ButtonLineButtonMargin;
                        ty1 = ty;

                        tx2 = tx1 - s_ButtonLineButtonWidth - this.s_ButtonLineButtonMargin;
                        ty2 = ty1;


                    }
                    // Right: the same row running rightward. With the numbers above: tx = 500 + 10
                    // = 510, ty = 185, tx1 = 510 + 60 + 10 = 580, tx2 = 580 + 20 + 10 = 610.
                    if (s.ButtonDirection1 == S_ButtonLine.S_ButtonLineButtonDirection.right)
                    {
                        tx = s.KeyButtonPoint.X;
                        ty = s.KeyButtonPoint.Y - (int)(s_button.Height * 0.5f);
                        tx += this.s_ButtonLineButtonMargin;

                        tx1 = tx + s_button.Width + this.s_ButtonLineButtonMargin;
                        ty1 = ty;

                        tx2 = tx1 + (int)(S_Const.b_DirectionViewWidth * 0.5f) + this.s_ButtonLineButtonMargin;
                        ty2 = ty1;

                    }
                    // Top: the controls stack upward, centred horizontally on the key point, and
                    // the step past the direction view uses half of b_DirectionViewHeight. With
                    // point (500, 200), 60 by 30 buttons, margin 10 and a 40-high direction view:
                    // tx = 470, ty = 200 - 30 - 10 = 160, ty1 = 160 - 10 - 20 = 130, ty2 = 130 -
                    // 10 - 30 = 90.
                    if (s.ButtonDirection1 == S_ButtonLine.S_ButtonLineButtonDirection.top)
                    {
                        tx = s.KeyButtonPoint.X - (int)(s_button.Width * 0.5f);
                        ty = s.KeyButtonPoint.Y - s_button.Height;
                        ty -= this.s_ButtonLineButtonMargin;

                        tx1 = tx;
                        ty1 = ty - this.s_ButtonLineButtonMargin - (int)(S_Const.b_DirectionViewHeight * 0.5f);

                        tx2 = tx1;
                        ty2 = ty1 - this.s_ButtonLineButtonMargin - s_button.Height;


                    }
                    // Bottom: the controls stack downward. With the same numbers: tx = 470, ty =
                    // 200 + 10 = 210, ty1 = 210 + 30 + 10 = 250, ty2 = 250 + 20 + 10 = 280.
                    if (s.ButtonDirection1 == S_ButtonLine.S_ButtonLineButtonDirection.bottom)
                    {
                        tx = s.KeyButtonPoint.X - (int)(s_button.Width * 0.5f);
                        ty = s.KeyButtonPoint.Y;
                        ty += this.s_ButtonLineButtonMargin;


                        tx1 = tx;
                        ty1 = ty + s_button.Height + this.s_ButtonLineButtonMargin;

                        tx2 = tx1;
                        ty2 = ty1 + (int)(S_Const.b_DirectionViewHeight * 0.5f) + this.s_ButtonLineButtonMargin;


                    }


                    s_button.Location = new Point(
                        tx,
                        ty
                        );


                    s_button.Type = s.Type;
                    // Storing the key button on the line marks the line as built. Both this method
                    // and handleLinesButtonInitActiviy test Button_type for null.
                    s.Button_type = s_button;

                    // direction 
                    DirectionView d = new DirectionView(new Size(S_Const.b_DirectionViewWidth, S_Const.b_DirectionViewHeight), (DirectionView.S_ButtonLineButtonDirection)s.ButtonDirection1);
                    // The DirectionView created just above received ButtonDirection1 cast to its
                    // own enum by underlying value. Both enums must therefore keep the four
                    // directions at matching values.
                    d.Location = new Point(tx1,
                         ty1
                         );
                    s.DirectionView = d;

                    // mapping_button
                    S_ButtonLineButton s_button_1 = new S_ButtonLineButton();
                    // Same size as the key button, which the tx2 and ty2 steps above assume.
                    s_button_1.Width = this.s_ButtonLineButtonWidth;
                    s_button_1.Height = this.s_ButtonLineButtonHeight;
                    s_button_1.Location = new Point(tx2,
                              ty2
                              );
                    // The mapping button starts with the line's current Mapping.
                    // handleLinesButtonInitActiviy later rewrites either its Mapping or its Type
                    // property.
                    s_button_1.Mapping = s.Mapping;
                    s.Button_mapping = s_button_1;


                    // Added as children of this view, so the computed locations are in this view's
                    // coordinates.
                    Controls.Add(s_button);
                    Controls.Add(d);
                    Controls.Add(s_button_1);
                }

            }
            // Applies visibility to the controls just built, using whatever flags the lines
            // already carry.
            handleLinesButtonInitActiviy();


        }
        /// <summary>
        /// Pushes each line's flags onto its child controls. IsActivity shows or hides both the
        /// mapping button and the direction view, while the key button is never hidden here. The
        /// method returns at the first line that has no controls, so it relies on handleLinesButton
        /// having built controls for every earlier line.
        /// </summary>
        void handleLinesButtonInitActiviy()
        {
            int buttonLineCount = s_BuutonLines.Count;
            for (int i = 0; i < buttonLineCount; i++)
            {
                S_ButtonLine s = s_BuutonLines[i];
                if (s.Button_type == null)
                {
                    return;
                }
                s.Button_mapping.isVariable = true;
                if (s.IsActivity)
                {
                    s.Button_mapping.Visible = true;
                    s.DirectionView.Visible = true;
                }
                else
                {
                    s.Button_mapping.Visible = false;
                    s.DirectionView.Visible = false;
                }

                // A highlighted line writes the Mapping property of both buttons: the mapping
                // button gets s.Mapping and the key button gets s.Type. A plain line writes their
                // Type property with the same values. Which property is written is the only
                // difference between the two branches.
                if (s.IsHighlight)
                {
                    s.Button_mapping.Mapping = s.Mapping;
                    s.Button_type.Mapping = s.Type;
                }
                else
                {
                    s.Button_mapping.Type = s.Mapping;
                    s.Button_type.Type = s.Type;
                }
            }

        }
        /// <summary>
        /// Seeds the shared key mappings only when they are empty. It adds one S_KeyMapping per
        /// line, copying that line's Type and Mapping, then sets Switch mode, saves through
        /// saveSwitchModeKeyMappings and calls RefreshUI. If any mappings already exist it does
        /// nothing, so the lines never overwrite loaded data.
        /// </summary>
        void initKeyMapping()
        {
            if (S_KeyMappings.Instance.Keymappings.Count != 0)
            {
                return;
            }
            // Lines with a repeated Type produce repeated entries. RefreshMappingUI then matches
            // each of those entries to the first such line.
            for (int i = 0; i < s_BuutonLines.Count; i++)
            {
                S_ButtonLine s = s_BuutonLines[i];
                S_KeyMapping s1 = new S_KeyMapping();
                s1.Mapping = s.Mapping;
                s1.Type = s.Type;

                S_KeyMappings.Instance.Keymappings.Add(s1);
            }

            // The mode is set before saving, so saveSwitchModeKeyMappings receives the instance
            // already in Switch mode.
            S_KeyMappings.Instance.ControllerMode = S_Const.E_ControllerMode.Switch;

            S_KeyMappingsTools.saveSwitchModeKeyMappings(S_KeyMappings.Instance);

            S_KeyMappings.Instance.RefreshUI();
        }

        /// <summary>
        /// The colours and widths given to ControlPaint.DrawBorder are in left, top, right, bottom
        /// order, so only the right edge gets a 1-pixel border. The lines are drawn afterwards, on
        /// top of it.
        /// </summary>
        void ControllerButtonCustomizeView_Paint(object sender, PaintEventArgs e)
        {
            Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);

            ControlPaint.DrawBorder(e.Graphics, rect, Color.FromArgb(colorA, color, color, color), 0, ButtonBorderStyle.Solid, Color.FromArgb(colorA, color, color, color), 0, ButtonBorderStyle.Solid, Color.FromArgb(colorA, color, color, color), 1, ButtonBorderStyle.Solid, Color.FromArgb(colorA, color, color, color), 0, ButtonBorderStyle.Solid);


            handleLines(e);

        }
        /// <summary>
        /// The order matters. Controls are built first so the visibility pass can reach every line.
        /// The shared mappings are then seeded if empty, and in mapping mode RefreshUI is called.
        /// With freshly seeded data, initKeyMapping has already called RefreshUI once before this
        /// call.
        /// </summary>
        void ControllerButtonCustomizeView_Load(object sender, EventArgs e)
        {
            handleLinesButton();
            initKeyMapping();
            if (m_isMapping)
            {
                S_KeyMappings.Instance.RefreshUI();
            }


        }

        // mask pamel
        OpaqueCommand cmd;
        /// <summary>
        /// Creates the mask command once, and only for the Ultimate product id. On any other device
        /// cmd stays null, so showMask and hideMask do nothing.
        /// </summary>
        void initMaskPanel()
        {
            if (VIDPID.PID_Current != VIDPID.PID_USB_Ultimate)
            {
                return;
            }
            if (cmd != null)  // 如果对象已经存在，直接弹出,否则新建后弹出 
            {
                return;
            }


            cmd = new OpaqueCommand();

        }

        /// <summary>
        /// Creates the mask on demand, then shows or hides it from the Ultimate record state.
        /// </summary>
        void autoShowMask()
        {
            if (cmd == null)  // 如果对象已经存在，直接弹出,否则新建后弹出 
            {
                initMaskPanel();
            }
            // The mask is shown only when cur_record_index equals 3, and hidden for every other
            // value.
            if (Advances.UltmateAdvance.Instance.read_info_record_t.cur_record_index == 3)
            {
                showMask();
            }
            else
            {
                hideMask();
            }

        }
        /// <summary>
        /// Does nothing while no mask command exists, for example on devices other than the
        /// Ultimate.
        /// </summary>
        void showMask()
        {
            if (cmd == null)
            {
                return;
            }
            // Passes this view, 125 and true to ShowOpaqueLayer.
            cmd.ShowOpaqueLayer(this, 125, true);
        }
        /// <summary>
        /// Like showMask, does nothing until initMaskPanel has created cmd.
        /// </summary>
        void hideMask()
        {
            if (cmd == null)
            {
                return;
            }

            cmd.HideOpaqueLayer();
        }


        #region 释放资源
        /// <summary>
        /// Designer components are disposed only on explicit disposal. The child controls added to
        /// Controls are disposed by the base Control implementation.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 组件设计器生成的代码
        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ControllerButtonCustomizeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "ControllerButtonCustomizeView";
            this.Size = new System.Drawing.Size(228, 77);
            this.Load += new System.EventHandler(this.ControllerButtonCustomizeView_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ControllerButtonCustomizeView_Paint);
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// Grey level used for the red, green and blue channels of the border colour in the Paint
        /// handler.
        /// </summary>
        int color = 10;
        /// <summary>
        /// Alpha of that border colour, taken from S_Const.marginLinecolorA.
        /// </summary>
        int colorA = S_Const.marginLinecolorA;
        // 使用此组件的容器。
        private System.ComponentModel.IContainer components = null;
    }
}
