/*
 * Builds a settings panel that shows either the stick options or the trigger options, chosen by
 * m_isSTICKS, which must be set before the Load event. Load runs initLabel, which lays out all
 * child controls top to bottom, and then syncs the switches from the static S_STICKS and S_TRIGGER
 * flags without animation. Toggling a switch goes through S_SwitchDelegate, which uses the
 * switch's integer Tag to pick the flag to write and, for the swap switches, tells the parent
 * MainFunctionView to redraw its stick or trigger view. Callbacks registered on S_STICKS and
 * S_TRIGGER read lists refresh the fill strips, switches and trigger warning when that data is
 * reloaded.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Advance.Data;
using Advance.Hid;
using Advance.PanelView;
using Advance.Strings;
using Advance.Tools;


namespace Advance.View
{
    /// <summary>
    /// One instance serves either the sticks page or the triggers page, so several fields stay null
    /// in a given mode, and every update method null-checks them before use.
    /// </summary>
    public class ControllerSTICKSDetailsView : UserControl
    {
        private System.Windows.Forms.Label leftStickLabel;
        private System.Windows.Forms.Label rightStickLabel;
        
        private PictureBox lineImageView;

        /// <summary>
        /// The blueTips and blackTips rows form a legend for the active and inactive areas drawn in
        /// the fill strips.
        /// </summary>
        private S_ImageButton blueTips;
        private S_ImageButton blackTips;

        private S_ImageButton yellowTips;


        /// <summary>
        /// In each mode only one pair of fill strips is created: the TRIGGER pair when m_isSTICKS
        /// is false, the STICKS pair when it is true.
        /// </summary>
        private S_FillingStrip leftFill_TRIGGER;
        private S_FillingStrip rightFill_TRIGGER;

        private S_FillingStrip leftFill_STICKS;
        private S_FillingStrip rightFill_STICKS;

        // 反转
        private S_Switch invertX_L;
        /// <summary>
        /// Like invertX_L, these invert switches exist only in sticks mode and are created by
        /// initInvertL.
        /// </summary>
        private S_Switch invertX_R;
        private S_Switch invertY_L;
        private S_Switch invertY_R;

        // 左右没转
        private S_Switch Swap_Sticks;
        /// <summary>
        /// Swap_Triggers is created only in trigger mode; Swap_Sticks only in sticks mode.
        /// </summary>
        private S_Switch Swap_Triggers;

        /// <summary>
        /// Created only in trigger mode; it stays hidden unless L2 or R2 is remapped to another
        /// button.
        /// </summary>
        private System.Windows.Forms.Label triggers_Tips;

        /// <summary>
        /// Created only in sticks mode. Its visibility is set by AuotoSwap_Dpad_SticksHidden, and
        /// changeStickSwap keeps it mutually exclusive with Swap_Sticks.
        /// </summary>
        private S_Switch Swap_Dpad_Sticks;
        private System.Windows.Forms.Label Swap_Dpad_Sticks_label;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Read only inside initLabel, so changing it after Load has no effect on the controls
        /// already built.
        /// </summary>
        public bool m_isSTICKS = true;

        /// <summary>
        /// Grey level for the red, green and blue channels of the border drawn in the Paint
        /// handler; colorA is that colour's alpha.
        /// </summary>
        private int color = 10;
        private int colorA = S_Const.marginLinecolorA;


        /// <summary>
        /// Registers this view's refresh callbacks with the shared S_STICKS and S_TRIGGER
        /// read-delegate lists, so every instance is refreshed whenever either list is read.
        /// </summary>
        public ControllerSTICKSDetailsView()
        {
            InitializeComponent();

            this.BackColor = S_Const.b_ControllerButtonCustomizeDetailesBackground;

            this.VisibleChanged += ControllerSTICKSDetailsView_VisibleChanged;

            S_STICKS.ListsReadDelegate.Add(S_STICKS_delegate);
            S_TRIGGER.ListsReadDelegate.Add(S_TRIGGER_delegate);

        }
        /// <summary>
        /// Recomputes the trigger warning each time the view is shown, because key mappings may
        /// have changed while it was hidden.
        /// </summary>
        private void  ControllerSTICKSDetailsView_VisibleChanged(object sender, EventArgs e){
            if(this.Visible){
                changeTriggers_Tips();
            }
        }


        /// <summary>
        /// Refresh is skipped only while the view is visible and S_STICKS.isRefreshUI is false; a
        /// hidden view is always refreshed, so it is current when shown again. updateInvert also
        /// covers the swap and D-pad switches.
        /// </summary>
        private void S_STICKS_delegate()
        { 
            if (this.Visible == true && S_STICKS.isRefreshUI == false)
            {
                return;
            }

            if (leftFill_STICKS != null) { leftFill_STICKS.UpdateUI(); }
            if (rightFill_STICKS != null) { rightFill_STICKS.UpdateUI(); }

            this.updateInvert(true);

        }


        /// <summary>
        /// Same visibility and isRefreshUI gate as S_STICKS_delegate, applied to the trigger
        /// strips, the swap switches and the trigger warning.
        /// </summary>
        private void S_TRIGGER_delegate()
        {
            if (this.Visible == true && S_TRIGGER.isRefreshUI == false)
            {
                return;
            }
            if (leftFill_TRIGGER != null) { leftFill_TRIGGER.UpdateUI(); }
            if (rightFill_TRIGGER != null) { rightFill_TRIGGER.UpdateUI(); }
            this.updateSwap(true);

            changeTriggers_Tips();
        }

        /// <summary>
        /// Scans the key mappings (the XInput-mode list for the older SN30 Plus HID, otherwise the
        /// shared list) for an L2 or R2 entry mapped to something else. The label is hidden first
        /// and shown only if either trigger is remapped. Later checks overwrite the text, so both
        /// remapped gives the combined message. Example: L2 mapped to another button and R2
        /// untouched gives the "* L2" text, or "* LT" when the Ultimate UI reports an Xbox wireless
        /// controller.
        /// </summary>
        private void changeTriggers_Tips()
        {
            // In sticks mode inittriggers_Tips never runs, so the label is null and there is
            // nothing to update.
            if (triggers_Tips == null)
            {
                return;
            }

            List<S_KeyMapping> lists = HIDManage.isSN30PlusOldHid() ? Tools.S_KeyMappingsTools.getXinputModeS_KeyMappings() : S_KeyMappings.Instance.Keymappings;

            // Each flag starts true and turns false as soon as any entry of that trigger type maps
            // elsewhere, so duplicates cannot turn it back to true.
            bool l2 = true;
            bool r2 = true;

            triggers_Tips.Visible = false;
            for (int i = 0; i < lists.Count; i++)
            {
                S_KeyMapping model = lists[i];
                if (model.Type == S_Const.S_ButtonKeyType.L2 && model.Mapping != S_Const.S_ButtonKeyType.L2)
                {
                    l2 = false;
                }
                if (model.Type == S_Const.S_ButtonKeyType.R2 && model.Mapping != S_Const.S_ButtonKeyType.R2)
                {
                    r2 = false;
                }
            }

            if (l2 == false)
            {
                triggers_Tips.Visible = true;
                triggers_Tips.Text = S_Strings.getMapped("* L2");

                if (AdvancesUI.UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(AdvancesUI.UltmateAdvanceUI.Instance.GAMEPAD_XBOX_WIRELESS_CONTROLLER))
                {
                    triggers_Tips.Text = S_Strings.getMapped("* LT");
                }
            }

            if (r2 == false)
            {
                triggers_Tips.Visible = true;
                triggers_Tips.Text = S_Strings.getMapped("* R2");
                if (AdvancesUI.UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(AdvancesUI.UltmateAdvanceUI.Instance.GAMEPAD_XBOX_WIRELESS_CONTROLLER))
                {
                    triggers_Tips.Text = S_Strings.getMapped("* RT");
                }
            }
            if (l2 == false && r2 == false)
            {
                triggers_Tips.Visible = true;
                triggers_Tips.Text = S_Strings.getL2R2Mapped("* L2 R2");
                if (AdvancesUI.UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(AdvancesUI.UltmateAdvanceUI.Instance.GAMEPAD_XBOX_WIRELESS_CONTROLLER))
                {
                    triggers_Tips.Text = S_Strings.getL2R2Mapped("* LT RT");
                }
            }
        }


        /// <summary>
        /// Stacks the controls vertically, each positioned from the bottom of the one above.
        /// Because of this chain, resizing or removing one row shifts every row below it. Widths
        /// are the control width minus 2, with a 1 px left inset, so this must run after the
        /// control has its final size. Load is the only caller.
        /// </summary>
        private void initLabel()
        {
            int vY = 45;


            leftStickLabel = new Label();
            leftStickLabel.Location = new Point(1, vY);
            leftStickLabel.Font = Tools.Tools.getEnglishFont(14);
            leftStickLabel.UseCompatibleTextRendering = Tools.Tools.IsChineseSimple() ? false : true;
            {
                if (m_isSTICKS)
                {
                    leftStickLabel.Text = S_Strings.getLeftStick();
                }
                else
                {
                    leftStickLabel.Text = S_Strings.getLeftTrigger();
                }
            }
            leftStickLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // AutoSize is turned on so Height reflects the font before the width is fixed to the
            // panel. AutoSize is then turned off so that size is kept.
            leftStickLabel.AutoSize = true;
            leftStickLabel.Size = new Size(this.Size.Width - 2, leftStickLabel.Height);
            leftStickLabel.AutoSize = false;
            leftStickLabel.ForeColor = S_Const.b_TitleColor;
            this.Controls.Add(leftStickLabel);


            // The first constructor argument marks the left side and the second selects stick or
            // trigger rendering. The strip is stored in the field for the current mode so the
            // refresh callbacks can find it.
            S_FillingStrip leftFill = new S_FillingStrip(true, m_isSTICKS);
            if (m_isSTICKS)
            {
                leftFill_STICKS = leftFill;
            }
            else
            {
                leftFill_TRIGGER = leftFill;
            }

            // 22 px gap below the title, then a fixed 85 px strip height.
            leftFill.Location = new Point(1, leftStickLabel.Location.Y + leftStickLabel.Height + 22);
            leftFill.Size = new Size(this.Size.Width - 2, 85);

            this.Controls.Add(leftFill);


            rightStickLabel = new Label();
            rightStickLabel.Location = new Point(1, leftFill.Location.Y + leftFill.Size.Height + 15);
            rightStickLabel.Font = Tools.Tools.getEnglishFont(14);
            rightStickLabel.UseCompatibleTextRendering = Tools.Tools.IsChineseSimple() ? false : true;

            {
                if (m_isSTICKS)
                {
                    rightStickLabel.Text = S_Strings.getRightStick();
                }
                else
                {

                    rightStickLabel.Text = S_Strings.getRightTrigger();
                }
            }
            rightStickLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rightStickLabel.AutoSize = true;
            rightStickLabel.Size = new Size(this.Size.Width - 2, rightStickLabel.Height);
            rightStickLabel.AutoSize = false;
            rightStickLabel.ForeColor = S_Const.b_TitleColor;
            this.Controls.Add(rightStickLabel);

            S_FillingStrip rightFill = new S_FillingStrip(false, m_isSTICKS);
            if (m_isSTICKS)
            {
                rightFill_STICKS = rightFill;
            }
            else
            {
                rightFill_TRIGGER = rightFill;
            }
            rightFill.Location = new Point(1, rightStickLabel.Location.Y + rightStickLabel.Height + 22);
            rightFill.Size = new Size(this.Size.Width - 2, 85);
            
            this.Controls.Add(rightFill);


            {
                blueTips = new S_ImageButton();
                // 30 + 5 px below the right strip.
                blueTips.Location = new Point(1, rightFill.Location.Y + rightFill.Size.Height + 30 + 5);
                blueTips.Size = new Size(this.Width - 2, 25);

                blueTips.leftImageView.Image = S_Image.getImageWithName("Tips_Rect_Highligh");

                blueTips.leftImageView.Size = blueTips.leftImageView.Image.Size;

                if (m_isSTICKS)
                {
                    blueTips.contentText.Text = S_Strings.getActiveArea();
                }
                else
                {
                    blueTips.contentText.Text = S_Strings.getActiveArea();
                }
                blueTips.contentText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                blueTips.contentText.Font = Tools.Tools.getEnglishFont(S_Strings.isChinese ? 11 : 12);
                blueTips.contentText.UseCompatibleTextRendering = Tools.Tools.IsChineseSimple() ? false : true;
                blueTips.contentText.AutoSize = true;
                blueTips.contentText.ForeColor = S_Const.b_TitleColor;

                blueTips.autoLayout();
                // Shifts the content 60 px in from the left, close to the 61 px left edge of the
                // dotted separators.
                blueTips.setLeftX(60);
                blueTips.setLeftImageViewCenter();

                this.Controls.Add(blueTips);
            }
            {
                blackTips = new S_ImageButton();
                blackTips.Location = new Point(1, blueTips.Location.Y + blueTips.Height + 2);
                blackTips.Size = new Size(this.Width - 2, 25);

                blackTips.leftImageView.Image = S_Image.getImageWithName("Tips_Rect_Normal");

                blackTips.leftImageView.Size = blueTips.leftImageView.Image.Size;

                if (m_isSTICKS)
                {
                    blackTips.contentText.Text = S_Strings.getInActiveArea();
                }
                else
                {
                    blackTips.contentText.Text = S_Strings.getInActiveArea();
                }
                blackTips.contentText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                blackTips.contentText.Font = Tools.Tools.getEnglishFont(S_Strings.isChinese ? 11 : 12);
                blackTips.contentText.UseCompatibleTextRendering = Tools.Tools.IsChineseSimple() ? false : true;
                blackTips.contentText.AutoSize = true;
                blackTips.contentText.ForeColor = S_Const.b_TitleColor;

                blackTips.autoLayout();
                blackTips.setLeftX(60);
                blackTips.setLeftImageViewCenter();

                this.Controls.Add(blackTips);
            }

            {
                lineImageView = new PictureBox();
                lineImageView.Image = Properties.Resources.dotted_line2;
                // The separator is inset 61 px on the left and its width (Width - 120) leaves a
                // similar margin on the right.
                lineImageView.Location = new Point(61, blackTips.Location.Y + blackTips.Size.Height + 25);
                lineImageView.Size = new Size(this.Width - 120, 2);
                this.Controls.Add(lineImageView);
            }

            {
                // Default start of the swap row for trigger mode, 27 px below the separator.
                // Sticks mode pushes it lower to make room for the invert rows.
                int itemH = lineImageView.Location.Y + 27;
                if (m_isSTICKS)
                {
                    // Offsets from the separator are 27 for invert X, 65 for invert Y, 93 for the
                    // second separator and 118 for the swap row, and each switch row is 28 px
                    // tall.
                    this.initInvertL(lineImageView.Location.Y + 27, true);
                    this.initInvertL(lineImageView.Location.Y + 27 + 28 + 10, false);

                    PictureBox im = new PictureBox();
                    im.Image = Properties.Resources.dotted_line2;
                    im.Location = new Point(61, lineImageView.Location.Y + 27 + 28 + 28 + 10 + 20);
                    im.Size = new Size(this.Width - 120, 2);
                    this.Controls.Add(im);

                    itemH = lineImageView.Location.Y + 27 + 28 + 28 + 10 + 20 + 25;
                }

                this.initSwap(itemH, m_isSTICKS);

                if (!m_isSTICKS)
                {
                    // The trigger warning sits 50 px below the trigger swap row; the D-pad swap
                    // row in sticks mode sits 38 px below it.
                    this.inittriggers_Tips(itemH + 50);
                }

                if (m_isSTICKS)
                {
                    this.initSwap_Dpad_Sticks(itemH + 28 + 10);
                }
                // Runs in both modes; in trigger mode the D-pad controls are null and the call
                // changes nothing.
                AuotoSwap_Dpad_SticksHidden();
            }

        }

        /// <summary>
        /// Adds one invert row: a title, an "L" switch and an "R" switch. isX chooses the X or Y
        /// title and the tags: X uses 1001 for L and 1002 for R, Y uses 1003 and 1004.
        /// S_SwitchDelegate relies on these tag values, so they must stay in step with it.
        /// </summary>
        private void initInvertL(int oY, bool isX)
        {
            Label titleLabel = new Label();
            if (isX)
            {
                titleLabel.Text = S_Strings.getInvertX();
            }
            else
            {
                titleLabel.Text = S_Strings.getInvertY();
            }

            titleLabel.Font = Tools.Tools.getEnglishFont(S_Strings.isChinese ? 13 : 14);
            titleLabel.UseCompatibleTextRendering = Tools.Tools.IsChineseSimple() ? false : true;
            titleLabel.Location = new Point(59, oY);
            titleLabel.ForeColor = S_Const.b_TitleColor;
            titleLabel.Size = new Size(120, 28);
            titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Controls.Add(titleLabel);


            Label leftLable = new Label();
            leftLable.Text = "L";
            leftLable.Font = Tools.Tools.getEnglishFont(S_Strings.isChinese ? 13 : 14);
            leftLable.UseCompatibleTextRendering = Tools.Tools.IsChineseSimple() ? false : true;
            // Labels sit at fixed x positions (title 59, "L" 196). The switches are placed 20 px
            // past each label, and the "R" label is placed 20 px past the left switch's right
            // edge.
            leftLable.Location = new Point(196, oY);
            leftLable.ForeColor = S_Const.b_TitleColor;
            leftLable.Size = new Size(15, 28);
            leftLable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Controls.Add(leftLable);


            S_Switch leftSwitchBtn = new S_Switch();
            leftSwitchBtn.Location = new Point(leftLable.Location.X + 20, oY);
            leftSwitchBtn.delegeta = S_SwitchDelegate;
            if (isX)
            {
                leftSwitchBtn.Tag = 1001;
                invertX_L = leftSwitchBtn;
            }
            else
            {
                leftSwitchBtn.Tag = 1003;
                invertY_L = leftSwitchBtn;
            }

            this.Controls.Add(leftSwitchBtn);


            Label rightLable = new Label();
            rightLable.Text = "R";

            rightLable.Font = Tools.Tools.getEnglishFont(S_Strings.isChinese ? 13 : 14);
            rightLable.UseCompatibleTextRendering = Tools.Tools.IsChineseSimple() ? false : true;
            rightLable.Location = new Point(leftSwitchBtn.Location.X + leftSwitchBtn.Size.Width + 20, oY);
            rightLable.ForeColor = S_Const.b_TitleColor;
            rightLable.Size = new Size(15, 28);
            rightLable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Controls.Add(rightLable);


            S_Switch rightSwitchBtn = new S_Switch();

            rightSwitchBtn.Location = new Point(rightLable.Location.X + 20, oY);
            rightSwitchBtn.delegeta = S_SwitchDelegate;
            if (isX)
            {
                rightSwitchBtn.Tag = 1002;
                invertX_R = rightSwitchBtn;
            }
            else
            {
                rightSwitchBtn.Tag = 1004;
                invertY_R = rightSwitchBtn;
            }

            this.Controls.Add(rightSwitchBtn);

        }
        /// <summary>
        /// Pushes the stored stick and trigger flags into the switches. isAnimation is false for
        /// the silent initial sync from Load and true for refreshes triggered by data reads. The
        /// two swap switches are also covered by updateSwap.
        /// </summary>
        private void updateInvert(bool isAnimation)
        {
            if (invertX_L != null) { invertX_L.Animation(S_STICKS.isLeftX_Flip, isAnimation); }
            if (invertY_L != null) { invertY_L.Animation(S_STICKS.isLeftY_Flip, isAnimation); }
            if (invertX_R != null) { invertX_R.Animation(S_STICKS.isRightX_Flip, isAnimation); }
            if (invertY_R != null) { invertY_R.Animation(S_STICKS.isRightY_Flip, isAnimation); }
            if (Swap_Sticks != null) { Swap_Sticks.Animation(S_STICKS.isLR_Filp, isAnimation); }
            if (Swap_Triggers != null) { Swap_Triggers.Animation(S_TRIGGER.isLR_Filp, isAnimation); }

            if (Swap_Dpad_Sticks != null) { Swap_Dpad_Sticks.Animation(S_STICKS.isDpad, isAnimation); }
        }
        /// <summary>
        /// Subset of updateInvert covering only the two swap switches; the trigger refresh path
        /// uses it because the invert flags belong to S_STICKS.
        /// </summary>
        private void updateSwap(bool isAnimation)
        {
            if (Swap_Sticks != null) { Swap_Sticks.Animation(S_STICKS.isLR_Filp, isAnimation); }
            if (Swap_Triggers != null) { Swap_Triggers.Animation(S_TRIGGER.isLR_Filp, isAnimation); }
        }

        /// <summary>
        /// Adds the swap row for the current mode. Sticks mode gets tag 1005 and the Swap_Sticks
        /// field; trigger mode gets tag 1006 and Swap_Triggers. The switch is at a fixed x of 308.
        /// </summary>
        private void initSwap(int oY, bool isSticks)
        {

            Label titleLabel = new Label();

            if (isSticks)
            {
                titleLabel.Text = S_Strings.getSwapSticks();
            }
            else
            {
                titleLabel.Text = S_Strings.getSwapTriggers();
            }

            titleLabel.Font = Tools.Tools.getEnglishFont(S_Strings.isChinese ? 13 : 14);
            titleLabel.UseCompatibleTextRendering = Tools.Tools.IsChineseSimple() ? false : true;
            titleLabel.Location = new Point(59, oY);
            titleLabel.ForeColor = S_Const.b_TitleColor;
            titleLabel.Size = new Size(120, 28);
            titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Controls.Add(titleLabel);



            S_Switch rightSwitchBtn = new S_Switch();

            rightSwitchBtn.Location = new Point(308, oY);
            rightSwitchBtn.delegeta = S_SwitchDelegate;
            if (isSticks)
            {
                rightSwitchBtn.Tag = 1005;
                Swap_Sticks = rightSwitchBtn;
            }
            else
            {
                rightSwitchBtn.Tag = 1006;
                Swap_Triggers = rightSwitchBtn;
            }

            this.Controls.Add(rightSwitchBtn);

        }


        /// <summary>
        /// Passing true to setSwap_Dpad_SticksHidden shows the row. So the D-pad swap is hidden
        /// only when the current product ID is the SN30 Plus and the older HID is in use, and shown
        /// for every other device.
        /// </summary>
        public void AuotoSwap_Dpad_SticksHidden()
        {
            if (VIDPID.PID_Current == VIDPID.PID_SN30Plus)
            {
                if (HIDManage.isSN30PlusOldHid())
                {
                    setSwap_Dpad_SticksHidden(false);
                }
                else
                {
                    setSwap_Dpad_SticksHidden(true);
                }
            }
            else
            {
                setSwap_Dpad_SticksHidden(true);
            }
        }

        /// <summary>
        /// The parameter is assigned directly to Visible, so true shows the switch and its label
        /// and false hides them.
        /// </summary>
        public void setSwap_Dpad_SticksHidden(bool visible)
        {
            if (Swap_Dpad_Sticks != null) { Swap_Dpad_Sticks.Visible = visible; }
            if (Swap_Dpad_Sticks_label != null) { Swap_Dpad_Sticks_label.Visible = visible; }
        }
        /// <summary>
        /// The switch starts hidden with tag 1007. initLabel always calls
        /// AuotoSwap_Dpad_SticksHidden right after this to decide whether to show it.
        /// </summary>
        private void initSwap_Dpad_Sticks(int oY)
        {

            Swap_Dpad_Sticks_label = new Label();
            Swap_Dpad_Sticks_label.Text = S_Strings.getSwapDpad();

            Swap_Dpad_Sticks_label.Font = Tools.Tools.getEnglishFont(S_Strings.isChinese ? 13 : 14);
            Swap_Dpad_Sticks_label.UseCompatibleTextRendering = Tools.Tools.IsChineseSimple() ? false : true;
            Swap_Dpad_Sticks_label.Location = new Point(59, oY);
            Swap_Dpad_Sticks_label.ForeColor = S_Const.b_TitleColor;
            Swap_Dpad_Sticks_label.Size = new Size(230, 28);
            Swap_Dpad_Sticks_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Controls.Add(Swap_Dpad_Sticks_label);

            S_Switch rightSwitchBtn = new S_Switch();

            rightSwitchBtn.Location = new Point(308, oY);
            rightSwitchBtn.delegeta = S_SwitchDelegate;

            rightSwitchBtn.Tag = 1007;
            Swap_Dpad_Sticks = rightSwitchBtn;

            Swap_Dpad_Sticks.Visible = false;

            this.Controls.Add(Swap_Dpad_Sticks);

        }



        /// <summary>
        /// Creates the amber warning label in trigger mode. The placeholder text is replaced or
        /// hidden at once by changeTriggers_Tips, which this method calls at the end.
        /// </summary>
        private void inittriggers_Tips(int oY)
        {

            triggers_Tips = new Label();
            triggers_Tips.Text = "* L2 映射非模拟值";

            triggers_Tips.Font = Tools.Tools.getEnglishFont(S_Strings.isChinese ? 13 : 14);
            triggers_Tips.UseCompatibleTextRendering = Tools.Tools.IsChineseSimple() ? false : true;
            triggers_Tips.Location = new Point(59, oY);
            triggers_Tips.ForeColor = Color.FromArgb(255, 255, 207, 13);
            triggers_Tips.Size = new Size(300, 50);
            triggers_Tips.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Controls.Add(triggers_Tips);

            changeTriggers_Tips();
        }


        /// <summary>
        /// Maps a toggled switch's Tag back to its flag and stores the switch's new state there.
        /// The tag is unboxed as int, so every switch wired to this handler needs an integer tag.
        /// Tags 1005 to 1007 cast Parent to MainFunctionView, so this view must be hosted directly
        /// in one.
        /// </summary>
        private void S_SwitchDelegate(S_Switch s_switch)
        {
            int tag = (int)s_switch.Tag;
            if (tag == 1001)
            {
                S_STICKS.isLeftX_Flip = s_switch.current_State;
            }

            if (tag == 1002)
            {
                S_STICKS.isRightX_Flip = s_switch.current_State;
            }

            if (tag == 1003)
            {
                S_STICKS.isLeftY_Flip = s_switch.current_State;
            }

            if (tag == 1004)
            {
                S_STICKS.isRightY_Flip = s_switch.current_State;
            }
            if (tag == 1005)
            {
                // The sticks view is redrawn before changeStickSwap runs. When that call clears
                // isDpad, the stored flag changes after the redraw.
                S_STICKS.isLR_Filp = s_switch.current_State;
                ((MainFunctionView)this.Parent).sticksView.Swap();

                changeStickSwap(false);
            }
            if (tag == 1006)
            {
                S_TRIGGER.isLR_Filp = s_switch.current_State;
                ((MainFunctionView)this.Parent).triggerView.Swap();
            }

            if (tag == 1007)
            {
                S_STICKS.isDpad = s_switch.current_State;
                // For the D-pad switch the order is reversed: any conflicting stick swap is
                // cleared first, then the sticks view is redrawn.
                changeStickSwap(true);

                ((MainFunctionView)this.Parent).sticksView.Swap();
            }
        }

        /// <summary>
        /// Keeps stick swap and D-pad swap from being on together. The side the user just clicked
        /// wins and the other flag is cleared and animated off. Example: stick swap is on and the
        /// user turns D-pad swap on, so isClickDpad is true and isLR_Filp is reset to false.
        /// Nothing happens unless all three D-pad and swap controls exist, which is only in sticks
        /// mode.
        /// </summary>
        private void changeStickSwap(bool isClickDpad)
        {
            if (Swap_Sticks != null && Swap_Dpad_Sticks != null && Swap_Dpad_Sticks_label != null)
            {
                if (Swap_Sticks.current_State == true && isClickDpad == false)
                {
                    if (S_STICKS.isDpad == true)
                    {
                        S_STICKS.isDpad = false;
                        Swap_Dpad_Sticks.Animation(S_STICKS.isDpad, true);
                    }
                }
                if (Swap_Dpad_Sticks.current_State == true && isClickDpad == true)
                {
                    if (S_STICKS.isLR_Filp == true)
                    {
                        S_STICKS.isLR_Filp = false;
                        Swap_Sticks.Animation(S_STICKS.isLR_Filp, true);
                    }
                }
            }
        }

        /// <summary>
        /// Only the left edge gets a border: width 1 there and 0 on the other three sides. The
        /// colour is the grey level color at alpha colorA.
        /// </summary>
        private void ControllerSTICKSDetailsView_Paint(object sender, PaintEventArgs e)
        {


            this.SetStyle(ControlStyles.UserPaint, true);           //自己来画   
            //出现闪烁时，设置双缓冲   
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);

            Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
            ControlPaint.DrawBorder(e.Graphics, rect, Color.FromArgb(colorA, color, color, color), 1, ButtonBorderStyle.Solid, Color.FromArgb(colorA, color, color, color), 0, ButtonBorderStyle.Solid, Color.FromArgb(colorA, color, color, color), 0, ButtonBorderStyle.Solid, Color.FromArgb(colorA, color, color, color), 0, ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// initLabel must run first so the switch fields exist before the two update calls. Passing
        /// false sets their states without animation.
        /// </summary>
        private void ControllerSTICKSDetailsView_Load(object sender, EventArgs e)
        {
            this.initLabel();
            this.updateInvert(false);
            this.updateSwap(false);
        }

        /// <summary>
        /// Disposes the designer components container; the runtime-created child controls are in
        /// Controls and are handled by the base Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ControllerSTICKSDetailsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "ControllerSTICKSDetailsView";
            this.Load += new System.EventHandler(this.ControllerSTICKSDetailsView_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ControllerSTICKSDetailsView_Paint);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
