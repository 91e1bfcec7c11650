/*
 * Shows a live picture of a gamepad's two analog sticks, its direction pad and, optionally, ZL/ZR
 * trigger indicators, laid out at pixel positions chosen for the connected controller model. A
 * foreground thread starts when the control becomes visible and is aborted when it is hidden. That
 * thread polls a 64-byte report through S_ReadKey, applies the axis flip, stick swap,
 * stick-as-dpad and stick-as-trigger settings from S_STICKS, turns each stick into a pixel offset
 * and stores the offsets in fields. It then marshals to the UI thread to update the direction
 * overlays and invalidate, and the Paint handler draws both stick diagrams from those fields.
 * Changes to S_STICKS settings arrive through a delegate registered in the constructor, which
 * recomputes the ring sizes.
 */
using Advance.AdvancesUI;
using Advance.ConfidentialData;
using Advance.Data;
using Advance.Hid;
using Advance.Tools;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

namespace Advance.View
{
    public class ControllerSTICKSView : System.Windows.Forms.UserControl
    {
        #region 变量

        /// <summary>
        /// Diameter in pixels of each stick's base circle. handleSTICKSdata scales a full
        /// deflection to half of it (95 px), and the ring diameters below are fractions of it.
        /// </summary>
        private int M_Diameter = 190;

        /// <summary>
        /// Outer (active range) and inner (dead zone) ring diameters for the left diagram. The
        /// constructor and Swap overwrite them as setting/128 of M_Diameter, so these initial
        /// values are replaced before the first paint.
        /// </summary>
        private int M_LeftUseDiameter = 320;
        private int M_LeftNoUseDiameter = 000;
        /// <summary>
        /// Centre of the left diagram in client coordinates, set by changeDotWithStyle. paintLine
        /// compares a centre against it to tell whether it is drawing the left stick.
        /// </summary>
        public Point M_LeftDot;

        private int M_RightUseDiameter = 320;
        private int M_RightNoUseDiameter = 000;
        public Point M_RightDot;

        /// <summary>
        /// Last axis bytes after flip, swap and dpad/trigger rewriting, each 0–255 with 127 as
        /// centre. The reader thread writes them, and paintLine reads them to choose the ring
        /// colour.
        /// </summary>
        private int left_Original_X = 0;
        private int left_Original_Y = 0;

        private int right_Original_X = 0;
        private int right_Original_Y = 0;

        /// <summary>
        /// Per-direction overlays created in initDpad. Dpadshow toggles their visibility from the
        /// report's direction bits.
        /// </summary>
        public PictureBox upPicture;

        public PictureBox downPicture;

        public PictureBox leftPicture;

        public PictureBox rightPicture;
        /// <summary>
        /// Single combined overlay that replaces the four separate ones for some layouts. It stays
        /// null when initWholeDpad is not run.
        /// </summary>
        public PictureBox dpadPicture;
        /// <summary>
        /// ZL/ZR indicator images. They are shown only while the right stick is mapped to triggers,
        /// and the reader thread highlights them from the right stick's Y value.
        /// </summary>
        public PictureBox zlButton;
        public PictureBox zrButton;
        /// <summary>
        /// Cursor image drawn at the tip of each stick line, loaded once in the constructor.
        /// </summary>
        private Image Sticks_cursor;

        /// <summary>
        /// Polling thread. It is non-null only from becoming visible until the control is hidden or
        /// closeReadKey runs, which keeps a second thread from being started.
        /// </summary>
        private System.Threading.Thread readKeyTh;

        /// <summary>
        /// Set by the reader in stick-as-dpad mode when a physical dpad bit is down. While it is
        /// false in that mode, paintLine suppresses the left stick's line, rings and percentage.
        /// </summary>
        private bool isPressDownDpad = false;

        /// <summary>
        /// Colours chosen inside paintLine from whether each stick is off-centre.
        /// </summary>
        private Color LeftCircularColor;
        private Color RightCircularColor;

        /// <summary>
        /// Report buffer reused by every poll. As readKey reads it, bytes 0 and 1 carry direction
        /// bits, bytes 4–7 the stick axes and bytes 8–9 the trigger values. In stick-as-dpad mode
        /// bytes 0 and 1 are overwritten before Dpadshow sees them.
        /// </summary>
        private byte[] readByte = new byte[64];

        /// <summary>
        /// Direction last seen held alone in four-way mode: 1 left, 2 right, 3 down, 4 up. Outside
        /// that mode it is reset to 0.
        /// </summary>
        private  int dpad = 0;
        /// <summary>
        /// Pixel offsets of each stick tip from its centre. handleSTICKSdata produces them on the
        /// reader thread, and the Paint handler consumes them.
        /// </summary>
        private  int leftOffsetX = 0;
        private  int leftOffsetY = 0;
        private  int rightOffsetX = 0;
        private  int rightOffsetY = 0;
        /// <summary>
        /// Pen width for the ring outlines.
        /// </summary>
        private int panWidth = 1;
        /// <summary>
        /// Font for the percentage label drawn beside each stick tip.
        /// </summary>
        private Font f = new Font("Arial", 13, FontStyle.Bold);

        private System.ComponentModel.IContainer components = null;
        #endregion

        #region 构造函数 

        /// <summary>
        /// The order of steps matters. InitializeComponent hooks the Paint handler, and the centres
        /// and cursor image must be ready before the first paint. initZlButton must run before
        /// initZrButton, because the ZR button copies the ZL image size and position.
        /// </summary>
        public ControllerSTICKSView()
        {
            InitializeComponent();
            changeDotWithStyle();
            Sticks_cursor = S_Image.getImageWithName("Sticks_cursor");


            // Registers RefreshUI, so every settings change notified through
            // S_STICKS.ListsDelegate recomputes the rings and ZL/ZR visibility.
            S_STICKS.ListsDelegate.Add(new S_STICKS.S_STICKSDelegate(RefreshUI));

            // Each range setting is taken as a fraction of 128 of the base diameter. For example,
            // LeftStart_value 10 gives (int)(10/128*190) = 14 px for the inner dead-zone disc, and
            // LeftEnd_value 100 gives 148 px for the active ring.
            M_LeftUseDiameter = (int)((S_STICKS.LeftEnd_value) / 128f * M_Diameter);
            M_LeftNoUseDiameter = (int)((S_STICKS.LeftStart_value) / 128f * M_Diameter);

            M_RightUseDiameter = (int)((S_STICKS.RightEnd_value) / 128f * M_Diameter);
            M_RightNoUseDiameter = (int)((S_STICKS.RightStart_value) / 128f * M_Diameter);

            // User painting with double buffering keeps the frequent Invalidate calls from the
            // reader thread from flickering.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);

            initDpad();
            initZlButton();
            initZrButton();

            // Runs after both buttons exist, since it moves them only when both are non-null.
            changeZLZR();

            // Starting and stopping the reader thread follows the control's visibility from here
            // on.
            this.VisibleChanged += ControllerSTICKSView_VisibleChanged;


        }


        /// <summary>
        /// Builds the up, down, left and right overlays at default positions, then moves them for
        /// the detected controller. The checks are independent ifs, so when several match, the
        /// later one's positions stand.
        /// </summary>
        private void initDpad()
        {

            upPicture = new PictureBox();
            upPicture.Image = S_Image.getImageWithName("up_Tips");
            upPicture.BackColor = Color.Transparent;
            upPicture.Size = upPicture.Image.Size;
            upPicture.Location = new Point(178, 144);
            upPicture.Visible = false;
            this.Controls.Add(upPicture);

            downPicture = new PictureBox();
            downPicture.Image = S_Image.getImageWithName("down_Tips");
            downPicture.BackColor = Color.Transparent;
            downPicture.Size = downPicture.Image.Size;
            downPicture.Location = new Point(178, 229);
            downPicture.Visible = false;
            this.Controls.Add(downPicture);

            leftPicture = new PictureBox();
            leftPicture.Image = S_Image.getImageWithName("left_Tips");
            leftPicture.BackColor = Color.Transparent;
            leftPicture.Size = leftPicture.Image.Size;
            leftPicture.Location = new Point(136, 187);
            leftPicture.Visible = false;
            this.Controls.Add(leftPicture);


            rightPicture = new PictureBox();
            rightPicture.Image = S_Image.getImageWithName("right_Tips");
            rightPicture.BackColor = Color.Transparent;
            rightPicture.Size = rightPicture.Image.Size;
            rightPicture.Location = new Point(222, 187);
            rightPicture.Visible = false;
            this.Controls.Add(rightPicture);

            //根据不同的手柄修改位置
            if (VIDPID.PID_Current == VIDPID.PID_USB_Ultimate || VIDPID.PID_Current == VIDPID.PID_USB_Ultimate2)
            {
                // Within the USB Ultimate PIDs, the gamepad type reported by UltmateAdvanceUI
                // selects the layout. If no type matches, the default positions stay.
                if (UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(UltmateAdvanceUI.Instance.GAMEPAD_PS4))
                {
                    upPicture.Location = new Point(145, 142);
                    downPicture.Location = new Point(145, 211);
                    leftPicture.Location = new Point(105, 182);
                    rightPicture.Location = new Point(173, 182);
                }

                if (UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(UltmateAdvanceUI.Instance.GAMEPAD_SWITCH_PRO))
                {

                    upPicture.Location = new Point(295, 278);
                    downPicture.Location = new Point(295, 344);
                    leftPicture.Location = new Point(263, 310);
                    rightPicture.Location = new Point(328, 310);
                }

                if (UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(UltmateAdvanceUI.Instance.GAMEPAD_XBOX_WIRELESS_CONTROLLER))
                {

                    upPicture.Location = new Point(309, 283);
                    downPicture.Location = new Point(309, 351);
                    leftPicture.Location = new Point(274, 319);
                    rightPicture.Location = new Point(342, 319);
                }

                if (UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(UltmateAdvanceUI.Instance.GAMEPAD_PS5))
                {

                    upPicture.Location = new Point(142, 150);
                    downPicture.Location = new Point(142, 226);
                    leftPicture.Location = new Point(99, 193);
                    rightPicture.Location = new Point(175, 193);
                }

                if (UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(UltmateAdvanceUI.Instance.GAMEPAD_XBOX_series_CONTROLLER))
                {

                    upPicture.Location = new Point(309, 283);
                    downPicture.Location = new Point(309, 351);
                    leftPicture.Location = new Point(274, 319);
                    rightPicture.Location = new Point(342, 319);
                }
            }
            if (VIDPID.PID_Current == VIDPID.PID_Xcloud)
            {


                upPicture.Location = new Point(171, 241);
                downPicture.Location = new Point(171, 329);
                leftPicture.Location = new Point(127, 285);
                rightPicture.Location = new Point(216, 285);
            }
            // The Pro2 check also covers wired Pro variants through VIDPID.isProWired.
            if (VIDPID.PID_Current == VIDPID.PID_Pro2 || VIDPID.isProWired())
            {
                upPicture.Location = new Point(186, 145);
                downPicture.Location = new Point(186, 228);
                leftPicture.Location = new Point(146, 187);
                rightPicture.Location = new Point(229, 187);
            }
            if (VIDPID.PID_Current == VIDPID.PID_Ultimate2_4)
            {
                upPicture.Location = new Point(292, 294);
                downPicture.Location = new Point(292, 382);
                leftPicture.Location = new Point(248, 338);
                rightPicture.Location = new Point(336, 338);
            }
            if (VIDPID.PID_Current == VIDPID.PID_UltimateBT)
            {
                upPicture.Location = new Point(292, 294);
                downPicture.Location = new Point(292, 382);
                leftPicture.Location = new Point(248, 338);
                rightPicture.Location = new Point(336, 338);
            }
            // The trailing else belongs only to this PID_Ultimate_PC test. initWholeDpad therefore
            // runs for every other PID, including those positioned above, and PID_Ultimate_PC gets
            // no combined overlay.
            if (VIDPID.PID_Current == VIDPID.PID_Ultimate_PC)
            {
                upPicture.Location = new Point(302, 274);
                downPicture.Location = new Point(302, 346);
                leftPicture.Location = new Point(267, 310);
                rightPicture.Location = new Point(340, 310);
            }

            else
                initWholeDpad();
        }
        /// <summary>
        /// Creates the single combined overlay. Dpadshow uses it only for USB Ultimate controllers
        /// in PS4 or PS5 mode and hides it otherwise.
        /// </summary>
        private void initWholeDpad()

        {

            dpadPicture = new PictureBox();
            dpadPicture.Image = S_Image.getImageWithName("left_Tips_Whole");
            // With no image found, it returns before sizing and adding the control, leaving
            // dpadPicture set but outside Controls.
            if (dpadPicture.Image == null) return;

            dpadPicture.BackColor = Color.Transparent;
            dpadPicture.Size = dpadPicture.Image.Size;
            dpadPicture.Location = new Point(153, 182);
            dpadPicture.Visible = false;

            // PS4 mode on a USB Ultimate shifts the overlay a few pixels from the default.
            if ((VIDPID.PID_Current == VIDPID.PID_USB_Ultimate || VIDPID.PID_Current == VIDPID.PID_USB_Ultimate2) && UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(UltmateAdvanceUI.Instance.GAMEPAD_PS4))
            {
                dpadPicture.Location = new Point(150, 185);
            }

            this.Controls.Add(dpadPicture);

        }
              

        /// <summary>
        /// Both buttons start hidden. Swap shows them when the right stick is mapped to triggers.
        /// </summary>
        private void initZlButton()
        {
            zlButton = new PictureBox();
            zlButton.Image = S_Image.getImageWithName("Sticks_ZL_Normal");
            zlButton.BackColor = Color.Transparent;
            zlButton.Size = zlButton.Image.Size;
            zlButton.Location = new Point(493, 522);
            zlButton.Visible = false;
            this.Controls.Add(zlButton);
        }
        private void initZrButton()
        {
            zrButton = new PictureBox();
            zrButton.Image = S_Image.getImageWithName("Sticks_ZR_Normal");
            zrButton.BackColor = Color.Transparent;
            // Uses the ZL image size, so initZlButton must run first. ZR sits 20 px to the right
            // of ZL on the same row.
            zrButton.Size = zlButton.Image.Size;
            zrButton.Location = new Point(493 + zlButton.Size.Width + 20, 522);
            zrButton.Visible = false;
            this.Controls.Add(zrButton);
        }

        /// <summary>
        /// Chooses both stick centres for the connected model. Unlike initDpad, this is an else-if
        /// chain on the PID, with a default pair for any unlisted PID. Inside the USB Ultimate
        /// branch, if no gamepad type matches, the centres keep their default value of (0,0).
        /// </summary>
        private void changeDotWithStyle()
        {
            if (VIDPID.PID_Current == VIDPID.PID_USB_Ultimate || VIDPID.PID_Current == VIDPID.PID_USB_Ultimate2)
            {
                if (UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(UltmateAdvanceUI.Instance.GAMEPAD_PS4))
                {
                    M_LeftDot = new Point(308, 329);
                    M_RightDot = new Point(520, 329);
                }
                if (UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(UltmateAdvanceUI.Instance.GAMEPAD_XBOX_WIRELESS_CONTROLLER))
                {
                    M_LeftDot = new Point(245, 230);
                    M_RightDot = new Point(502, 329);
                }

                if (UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(UltmateAdvanceUI.Instance.GAMEPAD_SWITCH_PRO))
                {
                    M_LeftDot = new Point(233, 236);
                    M_RightDot = new Point(502, 329);
                }
                if (UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(UltmateAdvanceUI.Instance.GAMEPAD_PS5))
                {
                    M_LeftDot = new Point(308, 329);
                    M_RightDot = new Point(520, 329);
                }
                if (UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(UltmateAdvanceUI.Instance.GAMEPAD_XBOX_series_CONTROLLER))
                {
                    M_LeftDot = new Point(245, 230);
                    M_RightDot = new Point(502, 329);
                }
            }
            else if (VIDPID.PID_Current == VIDPID.PID_Xcloud)
            {
                M_LeftDot = new Point(302, 407);
                M_RightDot = new Point(528, 407);
            }
            else if (VIDPID.PID_Current == VIDPID.PID_Ultimate2_4)
            {
                M_LeftDot = new Point(183, 222);
                M_RightDot = new Point(525, 350);
            }
            else if (VIDPID.PID_Current == VIDPID.PID_UltimateBT)
            {
                M_LeftDot = new Point(183, 222);
                M_RightDot = new Point(525, 350);

            }
            else if (VIDPID.PID_Current == VIDPID.PID_Ultimate_PC)
            {
                M_LeftDot = new Point(211, 210);
                M_RightDot = new Point(511, 323);

            }
            else if (VIDPID.PID_Current == VIDPID.PID_Pro2 || VIDPID.isProWired())
            {
                M_LeftDot = new Point(304, 310);
                M_RightDot = new Point(527, 310);
            }
            else
            {
                M_LeftDot = new Point(298, 314);
                M_RightDot = new Point(531, 314);
            }

        }

        /// <summary>
        /// Repositions ZL/ZR for the USB Ultimate gamepad types. In each branch ZR is placed 20 px
        /// right of ZL at the same height, so only ZL's location is chosen per type.
        /// </summary>
        private void changeZLZR()
        {
            if (zlButton != null && zrButton != null)
            {
                if (VIDPID.PID_Current == VIDPID.PID_USB_Ultimate || VIDPID.PID_Current == VIDPID.PID_USB_Ultimate2)
                {
                    if (UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(UltmateAdvanceUI.Instance.GAMEPAD_PS4))
                    {
                        zlButton.Location = new Point(438, 446);
                        zrButton.Location = new Point(zlButton.Location.X + zlButton.Size.Width + 20, zlButton.Location.Y);
                    }
                    // Switch Pro mode leaves the positions set by initZlButton and initZrButton.
                    if (UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(UltmateAdvanceUI.Instance.GAMEPAD_SWITCH_PRO))
                    {

                    }
                    if (UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(UltmateAdvanceUI.Instance.GAMEPAD_XBOX_WIRELESS_CONTROLLER))
                    {
                        zlButton.Location = new Point(437, 520);
                        zrButton.Location = new Point(zlButton.Location.X + zlButton.Size.Width + 20, zlButton.Location.Y);
                    }
                    if (UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(UltmateAdvanceUI.Instance.GAMEPAD_PS5))
                    {
                        zlButton.Location = new Point(457,464);
                        zrButton.Location = new Point(zlButton.Location.X + zlButton.Size.Width + 20, zlButton.Location.Y);
                    }
                    if (UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(UltmateAdvanceUI.Instance.GAMEPAD_XBOX_series_CONTROLLER))
                    {
                        zlButton.Location = new Point(437, 520);
                        zrButton.Location = new Point(zlButton.Location.X + zlButton.Size.Width + 20, zlButton.Location.Y);
                    }
                }
            }
        }
        #region 启动关闭线程，不刷新时关闭
        /// <summary>
        /// 显示或隐藏触发时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ControllerSTICKSView_VisibleChanged(object sender, EventArgs e)
        {
            // Starting only when readKeyTh is null keeps one poller per control. Hiding aborts the
            // thread and clears the field, so the next show starts a fresh one.
            if (this.Visible)
            {
                if (readKeyTh == null)
                {
                    readKeyTh = new Thread(readKey);
                    // As a foreground thread, it keeps the process alive until it is aborted by
                    // hiding the control or by closeReadKey.
                    readKeyTh.IsBackground = false;
                    readKeyTh.Start();
                }
            }
            else
            {
                if (readKeyTh != null)
                {
                    readKeyTh.Abort();
                    readKeyTh = null;
                }
            }

        }
        #endregion
        /// <summary>
        /// 主页面呼叫刷新UI
        /// </summary>
        private void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Invalidate is marshalled through Invoke so it runs on the thread that owns the
            // control.
            if (this.Visible)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    this.Invalidate();
                }));
            }

        }
        /// <summary>
        /// Stops the poller the same way hiding the control does, for an owner that needs to end it
        /// directly.
        /// </summary>
        public void closeReadKey()
        {
            if (readKeyTh != null)
            {
                readKeyTh.Abort();
                readKeyTh = null;
            }

        }
        #region 定时读写线程
        /// <summary>
        /// 读写线程
        /// </summary>
        public void readKey()
        {

            // Each pass either polls once and sleeps 40 ms, or sleeps 500 ms while the view is
            // inactive.
            while (true)
            {
                // Spins until the window handle exists, because the Invoke calls below need a
                // handle.
                while (!this.IsHandleCreated)
                {

                }
                // Polling needs all of these: the control and its parent visible, getHidWirteRead
                // returning false and, for the Xcloud PID, no mask shown by the container (see
                // xcloud).
                if (this.Visible && this.Parent.Visible && !ConfidentialData.ConfidentialData.getHidWirteRead() && xcloud())
                {
                    // Applies to these models, and to SN30Plus only when HIDManage.gamePadVersion
                    // is above 4.02. While the grandparent MainContainer shows its mask, polling
                    // pauses 100 ms at a time; continue skips the 40 ms sleep.
                    if ((VIDPID.PID_SN30Plus == VIDPID.PID_Current && HIDManage.gamePadVersion > 4.02) || VIDPID.PID_Pro2 == VIDPID.PID_Current || VIDPID.PID_USB_Ultimate == VIDPID.PID_Current || VIDPID.PID_USB_Ultimate2 == VIDPID.PID_Current || VIDPID.isProWired() || VIDPID.PID_Ultimate2_4==VIDPID.PID_Current|| VIDPID.PID_Ultimate_PC == VIDPID.PID_Current || VIDPID.PID_UltimateBT == VIDPID.PID_Current)
                    {
                        MainContainer m = (MainContainer)this.Parent.Parent;
                        if (m != null)
                        {
                            if (m.isShowMask())
                            {
                                Thread.Sleep(100);
                                continue;
                            }
                        }
                    }
                    // Reports are read only while S_Const.Calibration is 0. Otherwise the pass
                    // just sleeps.
                    if (S_Const.Calibration == 0)
                    {
                        if (S_ReadKey.readKey(readByte))
                        {
                            // read1 and read2 keep the unmodified direction bits, because
                            // stick-as-dpad mode overwrites readByte[0] and readByte[1] below.
                            int read1 = readByte[0];
                            int read2 = readByte[1];

                            // Bytes 4 to 7 are taken as left X, left Y, right X and right Y.
                            left_Original_X = readByte[4];
                            left_Original_Y = readByte[5];
                            right_Original_X = readByte[6];
                            right_Original_Y = readByte[7];
                           

                            // Left-axis flips are skipped in stick-as-dpad mode, because that
                            // branch applies the flip to the dpad-driven values itself.
                            if (S_STICKS.isLeftX_Flip&&!S_STICKS.isDpad)
                            {
                                left_Original_X = 255 - left_Original_X; //按键X轴翻转
                                // 255 - v maps 0 to 255 and the centre 127 to 128. Pulling 128
                                // back to 127 keeps a centred stick at centre; a raw 128 also ends
                                // up as 127.
                                if (left_Original_X == 128)
                                {
                                    left_Original_X = 127;
                                }
                            }
                            if (S_STICKS.isLeftY_Flip && !S_STICKS.isDpad)
                            {
                                left_Original_Y = 255 - left_Original_Y;//按键Y轴翻转
                                if (left_Original_Y == 128)
                                {
                                    left_Original_Y = 127;
                                }
                            }
                            if (S_STICKS.isRightX_Flip)
                            {
                                right_Original_X = 255 - right_Original_X; //按键X轴翻转
                                if (right_Original_X == 128)
                                {
                                    right_Original_X = 127;
                                }
                            }
                            if (S_STICKS.isRightY_Flip)
                            {
                                right_Original_Y = 255 - right_Original_Y;//按键Y轴翻转
                                if (right_Original_Y == 128)
                                {
                                    right_Original_Y = 127;
                                }
                            }
                            // The swap runs after the flips. The left flip flags therefore act on
                            // bytes 4 and 5 and the right flags on bytes 6 and 7, before the
                            // sticks are exchanged.
                            if (S_STICKS.isLR_Filp)
                            {  //按键左右轴互换
                                int dele_X = left_Original_X;
                                int dele_Y = left_Original_Y;
                                left_Original_X = right_Original_X;
                                left_Original_Y = right_Original_Y;
                                right_Original_X = dele_X;
                                right_Original_Y = dele_Y;

                            }
                            // In stick-as-dpad mode the roles cross over. Left-stick deflection
                            // rebuilds the direction bits shown by Dpadshow, and the real dpad
                            // bits then push the left stick diagram to its edges.
                            if (S_STICKS.isDpad)
                            {   //左摇杆变换方向键
                                // isPressDownDpad is reset on each poll, so a released dpad hides
                                // the left line again on the next paint.
                                readByte[0] = 0;
                                readByte[1] = 0;
                                isPressDownDpad = false;
                                // The threshold is the midpoint of the left start and end
                                // settings. Start 10 and end 100 give 55, so X above 182 sets 0x40
                                // (shown as right) and X below 72 sets 0x80 (shown as left). Y
                                // above 182 sets 0x01 (down) and Y below 72 sets 0x02 (up).
                                int levelDpad = (int)((S_STICKS.LeftEnd_value + S_STICKS.LeftStart_value) * 0.5f);
                                if (left_Original_X > 127 + levelDpad)
                                {
                                    readByte[0] = 64;
                                }
                                if (left_Original_X < 127 - levelDpad)
                                {
                                    readByte[0] = 128;

                                }
                                if (left_Original_Y > 127 + levelDpad)
                                {
                                    readByte[1] = 1;
                                }
                                if (left_Original_Y < 127 - levelDpad)
                                {
                                    readByte[1] = 2;
                                }
                                // The stick itself is drawn centred unless a dpad bit was down in
                                // the original report.
                                left_Original_X = 127;
                                left_Original_Y = 127;

                                // Each pressed dpad direction pushes the matching axis to 0 or
                                // 255, reversed when the corresponding left flip flag is set. Any
                                // press also sets isPressDownDpad, which lets paintLine draw the
                                // left line.
                                if ((read1&128)>0)
                                {
                                    isPressDownDpad = true;
                                    left_Original_X = 0;
                                    if (S_STICKS.isLeftX_Flip)
                                    {
                                       left_Original_X = 255; 
                                    }
                                }
                                if ((read1&64)>0)
                                {
                                    isPressDownDpad = true;
                                    left_Original_X = 255;
                                    if (S_STICKS.isLeftX_Flip)
                                    {
                                        left_Original_X = 0;
                                    }
                                }
                                if ((read2&1)>0)
                                {
                                    isPressDownDpad = true;
                                    left_Original_Y = 255;
                                    if (S_STICKS.isLeftY_Flip)
                                    {
                                        left_Original_Y = 0;
                                    }
                                }
                                if ((read2&2)>0)
                                {
                                    isPressDownDpad = true;
                                    left_Original_Y = 0;
                                    if (S_STICKS.isLeftY_Flip)
                                    {
                                        left_Original_Y = 255;
                                    }
                                }


                            }
                            //右摇杆变换 ZR ZL
                            if (S_STICKS.isRS_Triggers)
                            {   //扳机
                                // In trigger mode, bytes 8 and 9 replace the right stick's Y: half
                                // the difference R − L is added to 127. R 255 with L 0 gives 254,
                                // L 255 with R 0 gives 0, and equal triggers leave 127. X is
                                // pinned to 127.
                                int valTrigger_L = readByte[8];
                                int valTrigger_R = readByte[9];
                                int Value_trigger = (int)((valTrigger_R - valTrigger_L) * 0.5f);
                                // The right stick's Y from before the override decides the ZL/ZR
                                // highlight. Below 122 lights ZR, above 132 lights ZL, and the
                                // 5-step band either side of 127 lights neither.
                                int trigger_Key = right_Original_Y;
                                right_Original_Y = 127 + Value_trigger;
                                right_Original_X = 127;

                                int Range = 5;
                                // The image swap goes through Invoke because the buttons belong to
                                // the UI thread.
                                this.Invoke(new MethodInvoker(() =>
                                {

                                    if (trigger_Key < (127 - Range))
                                    {
                                        zrButton.Image = S_Image.getImageWithName("Sticks_ZR_Highlight");
                                    }
                                    else
                                    {
                                        zrButton.Image = S_Image.getImageWithName("Sticks_ZR_Normal");
                                    }
                                    if (trigger_Key > (127 + Range))
                                    {
                                        zlButton.Image = S_Image.getImageWithName("Sticks_ZL_Highlight");
                                    }
                                    else
                                    {
                                        zlButton.Image = S_Image.getImageWithName("Sticks_ZL_Normal");
                                    }
                                }));

                            }

                            // The final axis values become pixel offsets here, and the Paint
                            // handler reads these four fields.
                            int[] heightData;
                            heightData = handleSTICKSdata(left_Original_X, left_Original_Y);
                            leftOffsetX = heightData[0];
                            leftOffsetY = heightData[1];

                            heightData = handleSTICKSdata(right_Original_X, right_Original_Y);
                            rightOffsetX = heightData[0];
                            rightOffsetY = heightData[1];
                            // Invoke waits for the UI thread, so Dpadshow reads readByte before
                            // the next poll refills it.
                            this.Invoke(new MethodInvoker(() =>
                            {
                                Dpadshow(readByte[0], readByte[1]);
                                this.Invalidate();
                            }));
                        }

                    }
                    // Limits polling to about 25 passes per second, plus the time the read itself
                    // takes.
                    Thread.Sleep(40);
                }
                else
                {
                    Thread.Sleep(500);//非活跃时休息500ms
                }
            }
        }
        /// <summary>
        /// Returns false only when the current PID is PID_Xcloud and the grandparent container has
        /// currentIsShowMask set. Any other PID always passes.
        /// </summary>
        private bool xcloud()
        {
            if (VIDPID.PID_Xcloud != VIDPID.PID_Current)
            {
                return true;
            }
            else
            {
                MainContainer m = (MainContainer)this.Parent.Parent;
                if (m != null)
                {
                    if (m.currentIsShowMask)
                    {
                        return false;
                    }
                }
                return true;
            }



        }

        #endregion
        #region 获取时间戳
        /// <summary>
        /// Gives whole seconds since 1970-01-01. It subtracts that date, converted with the current
        /// time zone, from the local clock and truncates the result.
        /// </summary>
        public long GetCurrentTimeUnix()
        {
            TimeSpan ts = DateTime.Now - TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            long nCurrTimestamp = (long)ts.TotalSeconds;

            return nCurrTimestamp;
        }
        #endregion
        #region 重绘线程
        /// <summary>
        /// Never returns: it invalidates the control every 10 ms while visible, so it blocks
        /// whatever thread calls it, including the UI thread.
        /// </summary>
        public void RefreshLine()
        {
            while (true)
            {
                Thread.Sleep(10);
                if (this.Visible)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        this.Invalidate();
                    }));
                }
            }
        }
        #endregion
        #region 控制dpad按键图片显示
        /// <summary>
        /// 控制图片显示
        /// </summary>
        /// <param name="read1">读取的第一个数组</param>
        /// <param name="read2">读取的第二个数组</param>
        public void Dpadshow(byte read1, byte read2)
        {
            // Every overlay starts hidden, so a direction shows only if its bit is set in this
            // call.
            upPicture.Visible = false;
            downPicture.Visible = false;
            leftPicture.Visible = false;
            rightPicture.Visible = false;
            if (dpadPicture != null) dpadPicture.Visible = false;
            int active = 0; //4方向触发的个数

            // In four-way mode, a direction held alone is remembered in dpad. When several bits
            // are set together, each is shown unless it is the remembered one, so the newer
            // direction wins. Example: left alone sets dpad to 1 and shows left; adding up then
            // hides left, since it matches dpad, and shows up, since dpad is not 4.
            if (S_STICKS.isFour)
            {
                // Bit 0x80 of the first byte maps to left and 0x40 to right. Bits 0x01 and 0x02 of
                // the second byte map to down and up.
                if ((read1 & 0x80) > 0)
                {
                    if (!((read1 & 0x40) > 0) && !((read2 & 0x01) > 0) && !((read2 & 0x02) > 0))
                    {
                        dpad = 1;
                        leftPicture.Visible = true;
                        active++;
                    }
                    else if (dpad != 1)
                    {
                        leftPicture.Visible = true;
                        active++;
                    }
                }
                if ((read1 & 0x40) > 0)
                {

                    if (!((read1 & 0x80) > 0) && !((read2 & 0x01) > 0) && !((read2 & 0x02) > 0))
                    {
                        dpad = 2;
                        rightPicture.Visible = true;
                        active++;
                    }
                    else if (dpad != 2)
                    {
                        rightPicture.Visible = true;
                        active++;
                    }
                }
                if ((read2 & 0x01) > 0)
                {
                    if (!((read1 & 0x40) > 0) && !((read1 & 0x80) > 0) && !((read2 & 0x02) > 0))
                    {
                        dpad = 3;
                        downPicture.Visible = true;
                        active++;
                    }
                    else if (dpad != 3)
                    {
                        downPicture.Visible = true;
                        active++;
                    }
                }
                if ((read2 & 0x02) > 0)
                {
                    if (!((read1 & 0x40) > 0) && !((read2 & 0x01) > 0) && !((read1 & 0x80) > 0))
                    {
                        dpad = 4;
                        upPicture.Visible = true;
                        active++;
                    }
                    else if (dpad != 4)
                    {
                        upPicture.Visible = true;
                        active++;
                    }
                }
            }
            else
            {
                // Outside four-way mode, each set bit shows its own overlay, so a diagonal shows
                // two, and the remembered direction is cleared.
                dpad = 0;
                if ((read1 & 0x80) > 0)
                {
                    leftPicture.Visible = true;
                    active++;
                }
                if ((read1 & 0x40) > 0)
                {
                    rightPicture.Visible = true;
                    active++;
                }
                if ((read2 & 0x01) > 0)
                {
                    downPicture.Visible = true;
                    active++;
                }
                if ((read2 & 0x02) > 0)
                {
                    upPicture.Visible = true;
                    active++;
                }
            }

            if (VIDPID.PID_Current == VIDPID.PID_USB_Ultimate || VIDPID.PID_Current == VIDPID.PID_USB_Ultimate2)
            {

                // For a USB Ultimate in PS4 or PS5 mode, the separate overlays are folded into one
                // composite image. The checks run in order, so a diagonal pair overrides the
                // single-direction image set just before it, and the separate overlays are hidden
                // afterwards.
                if ((UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(UltmateAdvanceUI.Instance.GAMEPAD_PS5) || UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(UltmateAdvanceUI.Instance.GAMEPAD_PS4)) && dpadPicture != null)
                {
                    if (upPicture.Visible)
                    {
                        dpadPicture.Image = S_Image.getImageWithName("up_Tips_Whole");
                        dpadPicture.Visible = true;
                    }
                    if (downPicture.Visible)
                    {
                        dpadPicture.Image = S_Image.getImageWithName("down_Tips_Whole");
                        dpadPicture.Visible = true;

                    }
                    if (leftPicture.Visible)
                    {
                        dpadPicture.Image = S_Image.getImageWithName("left_Tips_Whole");
                        dpadPicture.Visible = true;
                    }

                    if (rightPicture.Visible)
                    {
                        dpadPicture.Image = S_Image.getImageWithName("right_Tips_Whole");
                        dpadPicture.Visible = true;
                    }
                    if (upPicture.Visible && leftPicture.Visible)
                    {
                        dpadPicture.Image = S_Image.getImageWithName("left_up_Tips_Whole");
                        dpadPicture.Visible = true;
                    }
                    if (upPicture.Visible && rightPicture.Visible)
                    {
                        dpadPicture.Image = S_Image.getImageWithName("up_right_Tips_Whole");
                        dpadPicture.Visible = true;
                    }
                    if (downPicture.Visible && leftPicture.Visible)
                    {
                        dpadPicture.Image = S_Image.getImageWithName("left_down_Tips_Whole");
                        dpadPicture.Visible = true;
                    }

                    if (downPicture.Visible && rightPicture.Visible)
                    {
                        dpadPicture.Image = S_Image.getImageWithName("down_right_Tips_Whole");
                        dpadPicture.Visible = true;
                    }
                    upPicture.Visible = false;
                    downPicture.Visible = false;
                    leftPicture.Visible = false;
                    rightPicture.Visible = false;

                }
            }
        }
        #endregion

        /// <summary>
        /// Converts one axis pair, each 0–255 with 127 as centre, into a pixel offset from the
        /// diagram centre of about ±95 px per component (half of M_Diameter). The magnitude is |v −
        /// 127| / 127 of that radius, and the quadrant cases only restore the sign, so results are
        /// positive to the right and downward. Example: x 255, y 0 gives (int)(128/127·95) = 95 and
        /// −95, up and to the right.
        /// </summary>
        private int[] handleSTICKSdata(int x, int y)
        {   //找象限
            int quadrant = 0; //象限判断
            int _width = 0;
            int _height = 0;

            int[] numerical = new int[2];

            int numerical_x = x - 127;
            int numerical_y = y - 127;
            // Quadrant codes: 1 right-up, 2 right-down, 3 left-up, 4 left-down, and 5–8 up, down,
            // left and right along the axes. With both components at 127 none matches, and both
            // magnitudes are 0 anyway.
            if (numerical_x > 0 && numerical_y < 0)
            {
                quadrant = 1;
            }
            if (numerical_x > 0 && numerical_y > 0)
            {
                quadrant = 2;
            }
            if (numerical_x < 0 && numerical_y < 0)
            {
                quadrant = 3;
            }
            if (numerical_x < 0 && numerical_y > 0)
            {
                quadrant = 4;
            }
            if (numerical_x == 0 && numerical_y < 0)
            {
                quadrant = 5;
            }
            if (numerical_x == 0 && numerical_y > 0)
            {
                quadrant = 6;

            }
            if (numerical_x < 0 && numerical_y == 0)
            {
                quadrant = 7;
            }
            if (numerical_x > 0 && numerical_y == 0)
            {
                quadrant = 8;
            }
            //求相对值
            int absValue_x = Math.Abs(numerical_x);
            int absValue_y = Math.Abs(numerical_y);

            _width = (int)((absValue_x / 127f) * (float)M_Diameter * 0.5f);
            _height = (int)((absValue_y / 127f) * (float)M_Diameter * 0.5f);



            if (quadrant == 1)
            {
                _height = -_height;
            }
            if (quadrant == 2)
            {

            }
            if (quadrant == 3)
            {
                _width = -_width;
                _height = -_height;
            }
            if (quadrant == 4)
            {
                _width = -_width;
            }
            if (quadrant == 5)
            {
                _width = 0;
                _height = -_height;
            }
            if (quadrant == 6)
            {
                _width = 0;
            }
            if (quadrant == 7)
            {
                _height = 0;
                _width = -_width;
            }
            if (quadrant == 8)
            {
                _height = 0;
            }
            // Index 0 is the horizontal and index 1 the vertical offset, in a new array per call.
            numerical[0] = _width;
            numerical[1] = _height;
            return numerical;
        }


        /// <summary>
        /// Draws one stick's static background in this order: the dark base disc with a faint
        /// outline, the translucent useDiameter disc with its outline for the active range, a
        /// darker noUseDiameter disc for the dead zone, and a 60 px crosshair. Each fill covers the
        /// previous one, so the discs must go from largest to smallest.
        /// </summary>
        private void paintDot(PaintEventArgs e, Point dot, int useDiameter, int noUseDiameter)
        {

            //先画底大圆
            int x = dot.X - (int)((float)M_Diameter * 0.5f);
            int y = dot.Y - (int)((float)M_Diameter * 0.5f);

            int shoew = 30;//画十字准星大小


            int cenerX = dot.X;//中圆心竖线
            int cenerY = dot.Y;//圆心横线

            Pen pen = new Pen(Color.FromArgb(76, 187, 187, 187));
            pen.Width = 2;
            SolidBrush brush = new SolidBrush(Color.FromArgb(200, 23, 23, 23));

            e.Graphics.FillEllipse(brush, x, y, M_Diameter, M_Diameter);

            SolidBrush outBrush = new SolidBrush(Color.FromArgb(76, 187, 187, 187));
            Pen outerCircle = new Pen(outBrush, panWidth);
            e.Graphics.DrawEllipse(outerCircle, x, y, M_Diameter, M_Diameter);



            ///再画中大圆
            x = dot.X - (int)((float)useDiameter * 0.5f);
            y = dot.Y - (int)((float)useDiameter * 0.5f);
            SolidBrush center_brush = new SolidBrush(Color.FromArgb(30,128,213, 255));
            e.Graphics.FillEllipse(center_brush, x, y, useDiameter, useDiameter);

            SolidBrush centerOutBrush = new SolidBrush(Color.FromArgb(76, 187, 187, 187));
            Pen centerCircle = new Pen(centerOutBrush, panWidth);
            e.Graphics.DrawEllipse(centerCircle, x, y, useDiameter, useDiameter);


            ///最后是底部小圆
            x = dot.X - (int)((float)noUseDiameter * 0.5f);
            y = dot.Y - (int)((float)noUseDiameter * 0.5f);
            brush = new SolidBrush(Color.FromArgb(230, 23, 23, 23));


            e.Graphics.FillEllipse(brush, x, y, noUseDiameter, noUseDiameter);

            //画十字准星
            e.Graphics.DrawLine(pen, cenerX - shoew, cenerY, cenerX + shoew, cenerY);
            e.Graphics.DrawLine(pen, cenerX, cenerY - shoew, cenerX, cenerY + shoew);

        }


        /// <summary>
        /// Draws a stick's live state on top of paintDot's background: a dot at the centre, a line
        /// to the tip clamped to the base circle and the cursor image at the tip. White rings
        /// appear once the tip passes the dead zone or reaches the active range's edge, and a
        /// percentage label is added. It also updates that side's ring colour. leftX and LeftY are
        /// pixel offsets from handleSTICKSdata; isLeft selects which side's raw axes and colour are
        /// used. The passed percentageString is replaced before use.
        /// </summary>
        private void paintLine(PaintEventArgs e, Point dot, int leftX, int LeftY, string percentageString, int useDiameter, int noUseDiameter, bool isLeft)
        {
            Point d = new Point();//应该用刷新时候的摇杆值所在的位点
            Point d_update = new Point();
            Point d2 = new Point();

            int v = 12;
            Point d3 = new Point();
            int v2 = 12;
            //准备画摇杆
            int realWidth = (int)((float)M_Diameter * 0.5f);
            // realWidth is the base circle's radius (95 px for a diameter of 190), and dotOffset
            // is the size of the centre dot.
            int dotOffset = 12;
            int offsetX = (int)(dotOffset * 0.5f);
            int offsetY = (int)(dotOffset * 0.5f);

            int D_X = dot.X - offsetX;
            int D_Y = dot.Y - offsetY;
            d.X = dot.X;
            d.Y = dot.Y;

            SolidBrush bluebrush = new SolidBrush(S_Const.C_Menu_Title_Focus_Color);
            e.Graphics.FillEllipse(bluebrush, D_X, D_Y, dotOffset, dotOffset);

            int numerical_x = dot.X + leftX;
            int numerical_y = dot.Y + LeftY;
            //超出大圆斜率处理
            int lenght = leftX;
            // When the tip lies beyond the circle, level_x and level_y hold the excess, so
            // subtracting them pulls the tip back onto the circle in the same direction. Example:
            // offset (95, 95) has length 134.35, so level_x = 95 − (int)(95·95/134.35) = 95 − 67 =
            // 28, and the tip lands at (67, 67).
            int width = LeftY;
            double lenght_lenght = Math.Sqrt(lenght * lenght + width * width);
            int level_x = 0;
            int level_y = 0;
            if (lenght_lenght > realWidth)
            {
                level_y = LeftY - (int)((LeftY * realWidth) / lenght_lenght);
                level_x = leftX - (int)((leftX * realWidth) / lenght_lenght);
            }
            D_X = numerical_x - (int)(dotOffset * 0.5f) - level_x;
            D_Y = numerical_y - (int)(dotOffset * 0.5f) - level_y;
            bluebrush = new SolidBrush(S_Const.C_Menu_Title_Focus_Color);

            Pen STICKS_Pen = new Pen(S_Const.C_Menu_Title_Focus_Color);
            STICKS_Pen.Width = 2;
            d2.X = numerical_x - level_x;
            d2.Y = numerical_y - level_y;
            // This condition recurs below. For the left diagram, while stick-as-dpad mode is on
            // and no dpad bit is down, it skips the drawing and leaves only the dot and cursor.
            if (!((S_STICKS.isDpad && dot.X == M_LeftDot.X && dot.Y == M_LeftDot.Y) && !isPressDownDpad))
            {
                e.Graphics.DrawLine(STICKS_Pen, d, d2);
            }
            //计算小圆点
            d3.X = D_X;
            // d3 keeps the top-left corner of a 12 px dot at the clamped tip. It later anchors the
            // percentage label and serves as the test for an early return.
            d3.Y = D_Y;

            v = dotOffset;
            dotOffset = 6;
            SolidBrush STICKS_BRUSH = new SolidBrush(S_Const.b_Sticks_Dot);

            D_X = numerical_x - (int)(dotOffset * 0.5f) - level_x;
            D_Y = numerical_y - (int)(dotOffset * 0.5f) - level_y;
            SolidBrush STICKS_WHITE_BRUSH = new SolidBrush(Color.White);
            v2 = dotOffset;
            // d_update is the top-left corner of a 6 px dot at the clamped tip and positions the
            // cursor image.
            d_update.X = D_X;
            d_update.Y = D_Y;


            //计算是否超出外面
            int select_Out_Diameter = (int)(noUseDiameter * 0.5f);
            // length is the clamped tip's distance from the centre, rebuilt from the 6 px dot
            // position by adding back its half-size.
            int Out_Diameter_X = Math.Abs(dot.X - (D_X + (int)(dotOffset * 0.5f)));
            int Out_Diameter_Y = Math.Abs(dot.Y - (D_Y + (int)(dotOffset * 0.5f)));
            double length = Math.Sqrt(Out_Diameter_X * Out_Diameter_X + Out_Diameter_Y * Out_Diameter_Y);
            dotOffset = 12;
            int position_x = 0;
            int position_y = 0;

            position_x = d2.X - (int)(dotOffset * 0.5f);
            position_y = d2.Y - (int)(dotOffset * 0.5f);

            STICKS_BRUSH = new SolidBrush(S_Const.b_Sticks_Dot);
            float proportion = 0;
            int quadrant = 0;
            double nex = Math.Ceiling(length);
            // Progress is measured only past the dead zone: proportion = (ceil(length) − inner
            // radius) / (outer radius − inner radius), capped at 1. Example: noUseDiameter 14 and
            // useDiameter 148 give radii 7 and 74, so a tip 40 px out yields 33/67 ≈ 0.49, shown
            // as 49%.
            if (nex > select_Out_Diameter)
            {
                double aceage_Outside_Level = nex - select_Out_Diameter;
                int aceage_Middle_Level = (int)(useDiameter * 0.5f) - select_Out_Diameter;
                proportion = (float)(aceage_Outside_Level * 1) / aceage_Middle_Level;
                if (proportion >= 1)
                {
                    proportion = 1;
                }
                int newDotValue = (int)(proportion * 160);

                D_Y = (int)((Out_Diameter_Y * newDotValue) / nex);
                level_x = (int)((Out_Diameter_X * newDotValue) / nex);
                //判断象限
                if (leftX > 0 && LeftY > 0)
                {
                    // These quadrant numbers differ from handleSTICKSdata: 1 is right-down, 2
                    // right-up, 3 left-up, 4 left-down, 5 up, 6 down, 7 left and 8 right. They
                    // decide where the label is placed.
                    quadrant = 1;
                }
                if (leftX > 0 && LeftY < 0)
                {
                    D_Y = -D_Y;
                    quadrant = 2;
                }
                if (leftX < 0 && LeftY < 0)
                {
                    level_x = -level_x;
                    D_Y = -D_Y;
                    quadrant = 3;
                }
                if (leftX < 0 && LeftY > 0)
                {
                    level_x = -level_x;
                    quadrant = 4;
                }
                if (leftX == 0 && LeftY < 0)
                {
                    D_Y = -D_Y;
                    level_x = 0;
                    quadrant = 5;
                }
                if (leftX == 0 && LeftY > 0)
                {
                    level_x = 0;
                    quadrant = 6;
                }
                if (leftX < 0 && LeftY == 0)
                {
                    level_x = -level_x;
                    D_Y = 0;
                    quadrant = 7;
                }
                if (leftX > 0 && LeftY == 0)
                {
                    D_Y = 0;
                    quadrant = 8;
                }

                position_x = dot.X - (int)(dotOffset * 0.5f) + level_x;
                position_y = dot.Y - (int)(dotOffset * 0.5f) + D_Y;

                int outWidth = dot.X - (int)(noUseDiameter * 0.5f);
                int outHeight = dot.Y - (int)(noUseDiameter * 0.5f);

                SolidBrush outBrush = new SolidBrush(Color.White);
                Pen outPen = new Pen(outBrush, panWidth);
                outPen.Width = 2;
                // Once the tip is past the dead zone, the dead zone's edge is outlined in white.
                if (!((S_STICKS.isDpad && dot.X == M_LeftDot.X && dot.Y == M_LeftDot.Y) && !isPressDownDpad))
                {
                    e.Graphics.DrawEllipse(outPen, outWidth, outHeight, noUseDiameter, noUseDiameter);

                }


                int selectUseDiameter = (int)(useDiameter * 0.5f);
                // Within one pixel of the active range's edge, the outer ring turns white as well;
                // with useDiameter 148 that happens from 73 px out.
                if (nex >= selectUseDiameter - 1)
                {
                    //变白开始
                    int levelUseWidth = dot.X - (int)(useDiameter * 0.5f);
                    int levelUseHeight = dot.Y - (int)(useDiameter * 0.5f);

                    SolidBrush useBrush = new SolidBrush(Color.White);
                    Pen usePen = new Pen(useBrush, panWidth);
                    usePen.Width = 2;
                    if (!((S_STICKS.isDpad && dot.X == M_LeftDot.X && dot.Y == M_LeftDot.Y) && !isPressDownDpad))
                    {
                        e.Graphics.DrawEllipse(usePen, levelUseWidth, levelUseHeight, useDiameter, useDiameter);

                    }
                }

            }
            if (isLeft)
            {
                bluebrush = new SolidBrush(LeftCircularColor);
            }
            else
            {
                bluebrush = new SolidBrush(RightCircularColor);
            }

            // The cursor image is centred on a point 4 px right of and below d_update's corner.
            int picX = d_update.X + 4; //4是宽度
            int picY = d_update.Y + 4;
            picX -= (int)(Sticks_cursor.Width * 0.5f);
            picY -= (int)(Sticks_cursor.Height * 0.5f);

            STICKS_WHITE_BRUSH = new SolidBrush(Color.FromArgb(100, 255,255, 255));

            e.Graphics.DrawImage(Sticks_cursor, picX, picY);


            dotOffset = 6;

            position_x += (int)(dotOffset * 0.5f);
            position_y += (int)(dotOffset * 0.5f);
            STICKS_BRUSH = new SolidBrush(Color.White);

            d2.X = d3.X;
            d2.Y = d3.Y;
            // Returns before updating the ring colour and drawing the label when d3 coincides with
            // the diagram centre.
            if (d2.X == d.X && d2.Y == d.Y)
            {
                return;
            }
            else
            {

                int percent = (int)(proportion * 100);
                int scope = 1;//有效范围，以中间位置为中心的范围

                // A stick counts as centred while both raw axes stay within 126 to 128. Outside
                // that band, its side's colour becomes the highlight colour.
                int Checkcenter = 127;
                if (isLeft)
                {
                    if (!(left_Original_X <= (Checkcenter + scope) && left_Original_X >= (Checkcenter - scope) && left_Original_Y <= (Checkcenter + scope) && left_Original_Y >= (Checkcenter - scope)))
                    {
                        LeftCircularColor = S_Const.b_LineHighlight_Color;
                    }
                    else
                    {
                        LeftCircularColor = Color.FromArgb(255, 112, 112, 112);
                    }
                }
                else
                {
                    if (!(right_Original_X <= (Checkcenter + scope) && right_Original_X >= (Checkcenter - scope) && right_Original_Y <= (Checkcenter + scope) && right_Original_Y >= (Checkcenter - scope)))
                    {
                        RightCircularColor = S_Const.b_LineHighlight_Color;
                    }
                    else
                    {
                        RightCircularColor = Color.FromArgb(255,112, 112, 112);
                    }
                }

                // A percentage of 0 draws no label. That includes every tip inside the dead zone,
                // since proportion stays 0 there.
                if (percent == 0)
                {
                    return;
                }
                percentageString = percent + "%";







                // The label is moved 20 or 40 px from the tip's dot corner depending on the
                // direction, which takes it off the tip. Example: a tip to the right and down
                // (quadrant 1) moves the label 20 px right and 40 px up.
                Point d_y = new Point(d2.X, d2.Y);
                if (quadrant == 1)
                {
                    d_y.Y -= 40;
                    d_y.X += 20;

                }
                if (quadrant == 2)
                {
                    d_y.Y -= 20;
                    d_y.X += 20;

                }
                if (quadrant == 3)
                {
                    d_y.Y -= 20;
                    d_y.X -= 40;

                }
                if (quadrant == 4)
                {
                    d_y.Y -= 40;
                    d_y.X -= 40;
                }
                if (quadrant == 5)
                {
                    d_y.Y -= 20;
                    d_y.X += 20;

                }
                if (quadrant == 6)
                {
                    d_y.Y -= 40;
                    d_y.X += 20;

                }
                if (quadrant == 7)
                {
                    d_y.Y -= 20;
                    d_y.X -= 40;
                }
                if (quadrant == 8)
                {
                    d_y.Y -= 20;
                    d_y.X += 20;
                }

                // The label is drawn twice: first in dark grey 1 px down and right as a shadow,
                // then in white.
                Point back_d_y = new Point(d_y.X + 1, d_y.Y + 1);
                SolidBrush d_ys = new SolidBrush(Color.FromArgb(200, 34, 34, 34));


                if (!((S_STICKS.isDpad && dot.X == M_LeftDot.X && dot.Y == M_LeftDot.Y) && !isPressDownDpad))
                {
                    e.Graphics.DrawString(percentageString, f, d_ys, back_d_y);
                    e.Graphics.DrawString(percentageString, f, STICKS_BRUSH, d_y);
                }
            }

        }





        /// <summary>
        /// Callback registered with S_STICKS.ListsDelegate; it forwards to Swap.
        /// </summary>
        private void RefreshUI()
        {
            Swap();
        }



        /// <summary>
        /// Both backgrounds are drawn before either stick overlay, so every line, cursor and label
        /// sits above both base discs.
        /// </summary>
        private void ControllerSTICKSView_Paint(object sender, PaintEventArgs e)
        {
            // Anti-aliasing and high-quality settings smooth the circles, lines and scaled cursor
            // image.
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
            paintDot(e, M_LeftDot, M_LeftUseDiameter, M_LeftNoUseDiameter);
            paintDot(e, M_RightDot, M_RightUseDiameter, M_RightNoUseDiameter);
            paintLine(e, M_LeftDot, leftOffsetX, leftOffsetY, "", M_LeftUseDiameter, M_LeftNoUseDiameter, true);
            paintLine(e, M_RightDot, rightOffsetX, rightOffsetY, "", M_RightUseDiameter, M_RightNoUseDiameter, false);

        }



        /// <summary>
        /// Recomputes all ring diameters from the current S_STICKS values, toggles the ZL/ZR
        /// indicators and repaints. The diameters are rebuilt from scratch on each call, so the
        /// left/right exchange below is not cumulative: two calls with isLR_Filp set still leave
        /// them exchanged once.
        /// </summary>
        public void Swap()
        {
            M_LeftUseDiameter = (int)((S_STICKS.LeftEnd_value) / 128f * M_Diameter);
            M_LeftNoUseDiameter = (int)((S_STICKS.LeftStart_value) / 128f * M_Diameter);

            M_RightUseDiameter = (int)((S_STICKS.RightEnd_value) / 128f * M_Diameter);
            M_RightNoUseDiameter = (int)((S_STICKS.RightStart_value) / 128f * M_Diameter);

            // The visibility change goes through Invoke because the buttons belong to the UI
            // thread.
            this.Invoke(new MethodInvoker(() =>
            {
                zlButton.Visible = S_STICKS.isRS_Triggers;
                zrButton.Visible = S_STICKS.isRS_Triggers;
            }));

            // When readKey swaps the sticks, the rings are swapped too, so each diagram shows the
            // range settings of the stick now drawn in it.
            if (!S_STICKS.isLR_Filp)
            {
                this.Invalidate();
            }
            else
            {
                int tempLeftUseDiameter = M_LeftUseDiameter;
                int tempLeftNoUseDiameter = M_LeftNoUseDiameter;
                M_LeftUseDiameter = M_RightUseDiameter;
                M_LeftNoUseDiameter = M_RightNoUseDiameter;
                M_RightUseDiameter = tempLeftUseDiameter;
                M_RightNoUseDiameter = tempLeftNoUseDiameter;
                this.Invalidate();
            }


        }





        #endregion

        #region 内置函数

        /// <summary>
        /// AutoScaleMode None keeps the fixed pixel coordinates used throughout from being
        /// rescaled. The Paint handler is hooked here, so the constructor calls this first.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Name = "ControllerSTICKSView";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ControllerSTICKSView_Paint);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
