/*
 * Builds one row of the key-mapping editor: the source key image on the left, a drawn line, a
 * direction arrow, a second line, the image of the key it maps to, and a tips icon beside it.
 * Assigning m_KeyMapping picks the plain or focus images and recolors the arrow. Hovering over the
 * mapped image or the tips icon swaps the mapped image between those forms, and a click reports
 * the row to the parent through m_S_KeyMappingPanelDelegates. Which image a key gets depends on
 * the connected controller's product ID and its current Switch or XInput/Windows mode, read from
 * shared singletons. The generic Tools images are used whenever no mode-specific image matches.
 */
using Advance.AdvancesUI;
using Advance.Data;
using Advance.Hid;
using Advance.Tools;

using System.Drawing;
using System.Windows.Forms;

namespace Advance.PanelView
{
    /// <summary>
    /// Every position is computed once in the constructor and nothing recomputes it, so resizing
    /// the panel leaves the children and the lines where they are.
    /// </summary>
    public class S_KeyMappingPanel : Control
    {
        /// <summary>
        /// Left inset of the source image; every X position in the row is derived from it.
        /// </summary>
        private int leftMargin = 60;
        private int rightMargin = 60;
        /// <summary>
        /// Vertical inset for every child; the lines sit half a button height below it.
        /// </summary>
        private int topMargin = 1;
        private int bottomMargin = 1;

        /// <summary>
        /// 左右两个控件的可操作宽度
        /// </summary>
        private int margin = 10;

        /// <summary>
        /// 线的长度
        /// </summary>
        private int lineSize = 100;

        /// <summary>
        /// Shows the source key (S_KeyMapping.Type) and has no handlers, so it only displays.
        /// </summary>
        private PictureBox typeImageView;

        /// <summary>
        /// Shows the target key (Mapping); it is clickable and hover-sensitive, and it shares its
        /// handlers with TipsImageView so the two act as one target.
        /// </summary>
        private PictureBox mappingImageView;

        /// <summary>
        /// Tips icon whose image toggles between the settingMappingTips and
        /// settingMappingTips_focus names.
        /// </summary>
        private PictureBox TipsImageView;

        /// <summary>
        /// Pen width for both connector lines, applied in drawLine.
        /// </summary>
        private int lineWidth = 1;

        /// <summary>
        /// 线的颜色
        /// </summary>
        private Color lineColor = Color.FromArgb(0xFF, 0xE6, 0xE6, 0xE6);

        /// <summary>
        /// 方向视图
        /// </summary>
        private DirectionView d;

        /// <summary>
        /// Backing field for m_KeyMapping; it is null until the first assignment, and every hover
        /// handler dereferences it, so the owner must assign a mapping before the pointer can reach
        /// the row.
        /// </summary>
        private S_KeyMapping keyMapping;

        /// <summary>
        /// 父视图实现的委托
        /// </summary>
        public S_KeyMappingPanelClickDelegate m_S_KeyMappingPanelDelegates;

        /// <summary>
        /// Lays the row out left to right, computing each element's X from the previous one.
        /// Example with a button width of 40: typeImageView at 60, line1X = 60+40+10 = 110, first
        /// line to 210, arrow at 220. If the arrow is 30 wide, line2X = 260, the second line runs
        /// to 360, the mapped image sits at 370 and the tips icon at 370+40+1 = 411.
        /// </summary>
        public S_KeyMappingPanel()
        {
            this.BackColor = S_Const.b_ControllerButtonCustomizeDetailesBackground;

            typeImageView = new PictureBox();
            typeImageView.Size = new Size(S_Const.b_ButtonCustomizeButtonWidth, S_Const.b_ButtonCustomizeButtonHeight);
            typeImageView.Location = new Point(leftMargin, topMargin);

            mappingImageView = new PictureBox();
            mappingImageView.Size = new Size(S_Const.b_ButtonCustomizeButtonWidth, S_Const.b_ButtonCustomizeButtonHeight);
            mappingImageView.Click += MappingImageView_Click;
            mappingImageView.Cursor = Cursors.Hand;

            this.Controls.Add(typeImageView);
            this.Controls.Add(mappingImageView);

            line1X = typeImageView.Location.X + typeImageView.Width + margin;
            // Lines run at the vertical middle of the button images: for a 40-high button, line1Y
            // = 20 + 1 = 21.
            line1Y = (int)((float)typeImageView.Height * 0.5f) + topMargin;

            // Right-pointing arrow; the m_KeyMapping setter later switches its color.
            d = new DirectionView(new Size(S_Const.b_DirectionViewWidth, S_Const.b_DirectionViewHeight), DirectionView.S_ButtonLineButtonDirection.right);
            d.Location = new Point(line1X + lineSize + margin, topMargin);
            this.Controls.Add(d);

            line2X = d.Location.X + d.Size.Width + margin;
            line2Y = (int)((float)typeImageView.Height * 0.5f) + topMargin;

            mappingImageView.Location = new Point(line2X + lineSize + margin, topMargin);
            // TipsImageView uses these same hover handlers, so entering either control gives the
            // same image swap.
            mappingImageView.MouseLeave += TipsImageView_MouseLeave;
            mappingImageView.MouseEnter += TipsImageView_MouseEnter;

            TipsImageView = new PictureBox();
            TipsImageView.Image = S_Image.getImageWithName("settingMappingTips");
            TipsImageView.Size = mappingImageView.Size;

            // The tips icon has the same size as the mapped image, so the centering offset is 0
            // and TopMargin equals the mapped image's Y (topMargin, 1); the icon then lands at Y =
            // 1 - 2 = -1.
            var TopMargin = mappingImageView.Location.Y + (int)((float)(mappingImageView.Height * 0.5f) - TipsImageView.Size.Height * 0.5f);

            TipsImageView.Location = new Point(mappingImageView.Location.X + mappingImageView.Width + 1, TopMargin - 2);
            TipsImageView.Click += MappingImageView_Click;
            TipsImageView.Cursor = Cursors.Hand;

            TipsImageView.MouseEnter += TipsImageView_MouseEnter;
            TipsImageView.MouseLeave += TipsImageView_MouseLeave;
            // A top padding of half its height pushes the icon image down inside the box, e.g. 20
            // for a 40-high box.
            TipsImageView.Padding = new Padding(5, (int)(TipsImageView.Size.Height * 0.5f), 0, 0);

            this.Controls.Add(TipsImageView);

            // Connector lines are painted on the panel surface each time it repaints rather than
            // being child controls.
            this.Paint += S_KeyMappingPanel_Paint;
        }

        /// <summary>
        /// Mouse Leave
        /// </summary>
        private void TipsImageView_MouseLeave(object sender, System.EventArgs e)
        {
            // The tips icon returns to its plain form on every leave, even for a highlighted row
            // or after a click.
            TipsImageView.Image = S_Image.getImageWithName("settingMappingTips");
            /// 激活时不做任何事情
            if (m_KeyMapping.IsHighlight)
            {
                // A highlighted row keeps the focus images set by the m_KeyMapping setter; only
                // its tips icon reverts.
                return;
            }
            // The generic plain image goes in first so the mapped image is still set when no
            // device- or mode-specific image exists.
            mappingImageView.Image = Tools.Tools.imageWithType(m_KeyMapping.Mapping);

            /// 状态数据
            var _img = keyMappingImageNomarlMode(m_KeyMapping);

            // A mode image wins when one is found; a null result keeps the generic one.
            mappingImageView.Image = _img != null ? _img : mappingImageView.Image;
        }

        /// <summary>
        /// Mouse Enter
        /// </summary>
        private void TipsImageView_MouseEnter(object sender, System.EventArgs e)
        {
            // Unlike MouseLeave there is no IsHighlight check, so entering always shows the focus
            // forms.
            TipsImageView.Image = S_Image.getImageWithName("settingMappingTips_focus");

            // imageWithMapping is the lookup Imagefocus uses for the focus form; below, a
            // mode-specific focus image replaces it when one matches.
            mappingImageView.Image = Tools.Tools.imageWithMapping(m_KeyMapping.Mapping);

            /// 状态数据
            var _img = keyMappingImageHighlightMode(m_KeyMapping);

            mappingImageView.Image = _img != null ? _img : mappingImageView.Image;
        }

        /// <summary>
        /// MappingImageView Click
        /// </summary>
        private void MappingImageView_Click(object sender, System.EventArgs e)
        {
            // The focus tips image set here stays until cancelActivation or the next MouseLeave
            // resets it.
            TipsImageView.Image = S_Image.getImageWithName("settingMappingTips_focus");
            if (this.m_S_KeyMappingPanelDelegates != null)
            {
                // Tag is unboxed to int, so the owner must store an int in Tag before any click;
                // the receiver gets that tag, the current mapping and this panel.
                this.m_S_KeyMappingPanelDelegates((int)Tag, m_KeyMapping, this);
            }
        }

        /// <summary>
        /// 取消自己激活状态
        /// </summary>
        public void cancelActivation()
        {
            // Only the tips icon is reset; the mapped image and the arrow color change solely
            // through m_KeyMapping.
            TipsImageView.Image = S_Image.getImageWithName("settingMappingTips");
        }

        /// <summary>
        /// Assigning a mapping re-renders the row from the new value before storing it. The value
        /// must not be null, because IsHighlight is read first. Reassigning the same object
        /// re-renders it, so this is how the images follow a changed IsHighlight.
        /// </summary>
        public S_KeyMapping m_KeyMapping
        {
            get
            {
                return this.keyMapping;
            }
            set
            {
                if (value.IsHighlight)
                {
                    Imagefocus(value);
                }
                else
                {
                    imageNomarl(value);
                }
                this.keyMapping = value;
            }
        }

        /// <summary>
        /// 激活状态的图片
        /// </summary>
        private void Imagefocus(S_KeyMapping value)
        {
            // Focus form: both images use imageWithMapping, and the arrow takes the highlight line
            // color.
            typeImageView.Image = Tools.Tools.imageWithMapping(value.Type);

            mappingImageView.Image = Tools.Tools.imageWithMapping(value.Mapping);

            /// 状态数据
            var _img = keyMappingImageHighlightMode(value);

            mappingImageView.Image = _img != null ? _img : mappingImageView.Image;

            d.m_color = S_Const.b_LineHighlight_Color;
            // Invalidate makes the arrow repaint with its new m_color.
            d.Invalidate();
        }

        /// <summary>
        /// 取消激活状态的图片
        /// </summary>
        private void imageNomarl(S_KeyMapping value)
        {
            // Plain form uses imageWithType, in the same step order as Imagefocus.
            typeImageView.Image = Tools.Tools.imageWithType(value.Type);

            mappingImageView.Image = Tools.Tools.imageWithType(value.Mapping);

            /// 状态数据
            var _img = keyMappingImageNomarlMode(value);

            mappingImageView.Image = _img != null ? _img : mappingImageView.Image;

            d.m_color = S_Const.b_LineNomral_Color;

            d.Invalidate();
        }

        /// <summary>
        /// 判断当前按键映射的图片 （普通模式）
        /// </summary>
        private Image keyMappingImageNomarlMode(S_KeyMapping value)
        {
            // Returns a mode-specific plain image or null. SN30Plus uses the Switch or XInput
            // table according to its platform and nothing else. USB Ultimate uses the Switch or
            // Windows table, then the PS4/Xbox table if the result is still null, and a later
            // match overwrites an earlier one. Example: an Ultimate in Switch mode with Mapping L3
            // gets null from the Switch table, so with an Xbox gamepad it reaches the L3 resource.
            Image _image = null;
            if (VIDPID.PID_Current == VIDPID.PID_SN30Plus)
            {
                //--Switch模式
                if (SN30PlusAdvanceUI.Instance.platform == Advances.GAMEPAD_MODE.SWITCH_M)
                {
                    _image = keyMappingImageNomarlWithSwitchMode(value);
                }

                if (SN30PlusAdvanceUI.Instance.platform == Advances.GAMEPAD_MODE.XINPUT_M)
                {
                    _image = keyMappingImageNomarlWithXinputMode(value);
                }
            }

            if (VIDPID.PID_Current == VIDPID.PID_USB_Ultimate)
            {
                //--Switch模式
                if (UltmateAdvanceUI.Instance.isUSBPlatform(UltmateAdvanceUI.USB_GAMEPAD_MODE.USB_GAMEPAD_MODE_SWITCH))
                {
                    _image = keyMappingImageNomarlWithSwitchMode(value);
                }

                if (UltmateAdvanceUI.Instance.isUSBPlatform(UltmateAdvanceUI.USB_GAMEPAD_MODE.USB_GAMEPAD_MODE_WINDOWS))
                {
                    _image = keyMappingImageNomarlWithXinputMode(value);
                }

                // This second lookup runs only for the Ultimate; an SN30Plus with no match returns
                // null.
                if (_image == null)
                {
                   _image = keyMappingImageNomarlOutside(value);
                }
            }

            return _image;
        }

        /// <summary>
        /// 判断当前按键映射的图片 （普通模式）
        /// </summary>
        private Image keyMappingImageNomarlWithSwitchMode(S_KeyMapping value)
        {
            // Covers only L, R, L2 and R2; any other key, including L3 and R3, returns null.
            Image _image = null;
            //--Switch 映射
            if (value.Mapping == S_Const.S_ButtonKeyType.L)
            {
                _image = Properties.Resources.L1_Switch;
            }
            if (value.Mapping == S_Const.S_ButtonKeyType.R)
            {
                _image = Properties.Resources.R1_Switch;
            }
            if (value.Mapping == S_Const.S_ButtonKeyType.L2)
            {
                _image = Properties.Resources.L2_Switch;
            }
            if (value.Mapping == S_Const.S_ButtonKeyType.R2)
            {
                _image = Properties.Resources.R2_Switch;
            }
            return _image;
        }

        /// <summary>
        /// 判断当前按键映射的图片 （普通模式）
        /// </summary>
        private Image keyMappingImageNomarlWithXinputMode(S_KeyMapping value)
        {
            // Covers L, L2, L3, R, R2 and R3; any other key returns null.
            Image _image = null;
            //--xinput 映射
            if (value.Mapping == S_Const.S_ButtonKeyType.L)
            {
                _image = Properties.Resources.L1_Xinput;
            }
            if (value.Mapping == S_Const.S_ButtonKeyType.L2)
            {
                _image = Properties.Resources.L2_Xinput;
            }
            if (value.Mapping == S_Const.S_ButtonKeyType.L3)
            {
                _image = Properties.Resources.L3_Xinput;
            }
            if (value.Mapping == S_Const.S_ButtonKeyType.R)
            {
                _image = Properties.Resources.R1_Xinput;
            }
            if (value.Mapping == S_Const.S_ButtonKeyType.R2)
            {
                _image = Properties.Resources.R2_Xinput;
            }
            if (value.Mapping == S_Const.S_ButtonKeyType.R3)
            {
                _image = Properties.Resources.R3_Xinput;
            }
            return _image;
        }

        /// <summary>
        /// 判断当前按键映射的图片 （普通模式）
        /// </summary>
        private Image keyMappingImageNomarlOutside(S_KeyMapping value)
        {
            // Face keys A, B, X and Y get images on a PS4 gamepad, and L3 and R3 on an Xbox
            // wireless controller. The product ID is not rechecked here because the caller only
            // reaches this method for the Ultimate.
            Image _image = null;

            //--PS4
            if (UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(UltmateAdvanceUI.Instance.GAMEPAD_PS4))
            {
                if (value.Mapping == S_Const.S_ButtonKeyType.A)
                {
                    _image = Properties.Resources.A;
                }
                if (value.Mapping == S_Const.S_ButtonKeyType.B)
                {
                    _image = Properties.Resources.B;
                }
                if (value.Mapping == S_Const.S_ButtonKeyType.X)
                {
                    _image = Properties.Resources.X;
                }
                if (value.Mapping == S_Const.S_ButtonKeyType.Y)
                {
                    _image = Properties.Resources.Y;
                }
            }

            if (UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(UltmateAdvanceUI.Instance.GAMEPAD_XBOX_WIRELESS_CONTROLLER))
            {
                if (value.Mapping == S_Const.S_ButtonKeyType.L3)
                {
                    _image = Properties.Resources.L3;
                }
                if (value.Mapping == S_Const.S_ButtonKeyType.R3)
                {
                    _image = Properties.Resources.R3;
                }
            }

            return _image;
        }

        /// <summary>
        /// 判断当前按键映射的图片 （高亮模式）
        /// </summary>
        private Image keyMappingImageHighlightMode(S_KeyMapping value)
        {
            // Same dispatch as keyMappingImageNomarlMode but with focus images. This Switch table
            // also covers L3 and R3, so those keys reach the Xbox images only when neither mode
            // check matches.
            Image _image = null;
            if (VIDPID.PID_Current == VIDPID.PID_SN30Plus)
            {
                //--Switch模式
                if (SN30PlusAdvanceUI.Instance.platform == Advances.GAMEPAD_MODE.SWITCH_M)
                {
                    _image = keyMappingImageHighlightWithSwitchMode(value);
                }

                if (SN30PlusAdvanceUI.Instance.platform == Advances.GAMEPAD_MODE.XINPUT_M)
                {
                    _image = keyMappingImageHighlightWithXinputMode(value);
                }
            }

            if (VIDPID.PID_Current == VIDPID.PID_USB_Ultimate)
            {
                //--Switch模式
                if (UltmateAdvanceUI.Instance.isUSBPlatform(UltmateAdvanceUI.USB_GAMEPAD_MODE.USB_GAMEPAD_MODE_SWITCH))
                {
                    _image = keyMappingImageHighlightWithSwitchMode(value);
                }

                if (UltmateAdvanceUI.Instance.isUSBPlatform(UltmateAdvanceUI.USB_GAMEPAD_MODE.USB_GAMEPAD_MODE_WINDOWS))
                {
                    _image = keyMappingImageHighlightWithXinputMode(value);
                }

                if (_image == null)
                {
                    _image = keyMappingImageHighlightOutside(value);
                }
            }

            return _image;
        }

        /// <summary>
        /// 判断当前按键映射的图片 （高亮模式）
        /// </summary>
        private Image keyMappingImageHighlightWithSwitchMode(S_KeyMapping value)
        {
            // Covers L, R, L2, R2, L3 and R3, loading images by name through S_Image rather than
            // from Properties.Resources.
            Image _image = null;
            //--Switch 映射
            if (value.Mapping == S_Const.S_ButtonKeyType.L)
            {
                _image = S_Image.getImageWithName("L1_focus_Switch");
            }
            if (value.Mapping == S_Const.S_ButtonKeyType.R)
            {
                _image = S_Image.getImageWithName("R1_focus_Switch");
            }
            if (value.Mapping == S_Const.S_ButtonKeyType.L2)
            {
                _image = S_Image.getImageWithName("L2_focus_Switch");
            }
            if (value.Mapping == S_Const.S_ButtonKeyType.R2)
            {
                _image = S_Image.getImageWithName("R2_focus_Switch");
            }
            if (value.Mapping == S_Const.S_ButtonKeyType.L3)
            {
                _image = S_Image.getImageWithName("L3_focus_Switch");
            }
            if (value.Mapping == S_Const.S_ButtonKeyType.R3)
            {
                _image = S_Image.getImageWithName("R3_focus_Switch");
            }
            return _image;
        }

        /// <summary>
        /// 判断当前按键映射的图片 （高亮模式）
        /// </summary>
        private Image keyMappingImageHighlightWithXinputMode(S_KeyMapping value)
        {
            // Same six keys as the XInput plain table, with focus images loaded by name.
            Image _image = null;
            //--xinput 映射
            if (value.Mapping == S_Const.S_ButtonKeyType.L)
            {
                _image = S_Image.getImageWithName("L1_focus_Xinput");
            }
            if (value.Mapping == S_Const.S_ButtonKeyType.L2)
            {
                _image = S_Image.getImageWithName("L2_focus_Xinput");
            }
            if (value.Mapping == S_Const.S_ButtonKeyType.L3)
            {
                _image = S_Image.getImageWithName("L3_focus_Xinput");
            }
            if (value.Mapping == S_Const.S_ButtonKeyType.R)
            {
                _image = S_Image.getImageWithName("R1_focus_Xinput");
            }
            if (value.Mapping == S_Const.S_ButtonKeyType.R2)
            {
                _image = S_Image.getImageWithName("R2_focus_Xinput");
            }
            if (value.Mapping == S_Const.S_ButtonKeyType.R3)
            {
                _image = S_Image.getImageWithName("R3_focus_Xinput");
            }
            return _image;
        }

        /// <summary>
        /// 判断当前按键映射的图片 （高亮模式）
        /// </summary>
        private Image keyMappingImageHighlightOutside(S_KeyMapping value)
        {
            // PS4 face keys use embedded resources, while the Xbox L3/R3 focus images load by
            // name.
            Image _image = null;

            //--PS4
            if (UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(UltmateAdvanceUI.Instance.GAMEPAD_PS4))
            {
                if (value.Mapping == S_Const.S_ButtonKeyType.A)
                {
                    _image = Properties.Resources.A_focus_PS4_A;
                }
                if (value.Mapping == S_Const.S_ButtonKeyType.B)
                {
                    _image = Properties.Resources.B_focus_PS4_B;
                }
                if (value.Mapping == S_Const.S_ButtonKeyType.X)
                {
                    _image = Properties.Resources.X_focus_PS4_X;
                }
                if (value.Mapping == S_Const.S_ButtonKeyType.Y)
                {
                    _image = Properties.Resources.Y_focus_PS4_Y;
                }
            }

            if (UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(UltmateAdvanceUI.Instance.GAMEPAD_XBOX_WIRELESS_CONTROLLER))
            {
                if (value.Mapping == S_Const.S_ButtonKeyType.L3)
                {
                    _image = S_Image.getImageWithName("L3_focus_XBOX_L3");
                }
                if (value.Mapping == S_Const.S_ButtonKeyType.R3)
                {
                    _image = S_Image.getImageWithName("R3_focus_XBOX_R3");
                }
            }

            return _image;
        }

        #region 画按键设置线段的方法
        /// <summary>
        /// 重绘
        /// </summary>
        private void S_KeyMappingPanel_Paint(object sender, PaintEventArgs e)
        {
            // Two fixed horizontal segments of lineSize length, one on each side of the arrow, at
            // the positions computed in the constructor.
            drawLine(e, new Point(line1X, line1Y), new Point(line1X + lineSize, line1Y));
            drawLine(e, new Point(line2X, line2Y), new Point(line2X + lineSize, line2Y));
        }

        /// <summary>
        /// Start points of the two lines, set once in the constructor.
        /// </summary>
        private int line1X;

        private int line1Y;

        private int line2X;

        private int line2Y;

        /// <summary>
        /// 绘制直线
        /// </summary>
        private void drawLine(PaintEventArgs e, Point p, Point p2)
        {
            Pen myPen = new Pen(new SolidBrush(lineColor), lineWidth);
            myPen.Width = lineWidth;
            // These quality settings stay on the shared Graphics object, so they also apply to the
            // second line and to anything else drawn later in the same Paint pass.
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias; // 指定高质量、低速度呈现。
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            e.Graphics.DrawLine(myPen, p, p2);
        }
        #endregion

        /// <summary>
        /// 设置按键映射的代理
        /// </summary>
        /// <param name="tag"></param>
        /// <param name="KeyMapping"></param>
        /// <param name="self"></param>
        public delegate void S_KeyMappingPanelClickDelegate(int tag, S_KeyMapping KeyMapping, S_KeyMappingPanel self);
    }
}
