/*
 * Runs a four-step USB adapter setup wizard: choose a controller, pair it, choose a platform, then
 * show success. The progress bar records the current step (1 to 4). Each child panel is created
 * lazily and then shown or hidden. Moving between steps is done with fades: a handler starts a
 * FadeOut tagged Next or Back, and the panel's animation-done callback hides it and fades in the
 * neighbouring panel. Platform changes, the delayed jump after pairing and the final reload run on
 * their own threads, and any UI work from those threads is marshalled back with Invoke. A
 * full-size reconnect overlay is managed separately, and isShowBackConnect reports through a
 * callback whether the connecting gamepad matches the last one.
 */
using Advance.Advances;
using Advance.AdapterSources;
using Advance.AdvancesUI;
using Advance.ConfidentialData;
using Advance.Data;
using Advance.Hid;
using Advance.PanelView;
using Advance.Properties;
using Advance.Strings;
using Advance.Tools;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Advance.View
{
    /// <summary>
    /// Holds the designer-created progress bar plus child panels added at runtime. Every panel
    /// field stays null until its init method runs, except the three gamepad tiles, which the
    /// constructor creates.
    /// </summary>
    public class USBAdapterManual : UserControl
    {
        private S_ImageButton back;
        private AdapterSelectPictureBasic ps4;
        private AdapterSelectPictureBasic switchpro;
        private AdapterSelectPictureBasic xbox;
        private AdapterSelectPicturePair pair;
        private AdapterSelectPictureBasic windowsPlatform;
        private AdapterSelectPictureBasic switchPlatform;
        private AdapterSelectPictureSuccess suceess;
        /// <summary>
        /// Public, created by initBackConnect, and sized like this control (1253x807) so it covers
        /// the wizard when visible.
        /// </summary>
        public AdapterBackConncet backConnect;

        /// <summary>
        /// Together with colorA, gives the border colour drawn in USBAdapterManual_Paint:
        /// ARGB(colorA, 10, 10, 10).
        /// </summary>
        private int color = 10;
        private int colorA = S_Const.marginLinecolorA;

        /// <summary>
        /// The delay thread started by initPairDone. terminationPairDone aborts it and sets this
        /// back to null.
        /// </summary>
        private Thread pairDoneThread;


        /// <summary>
        /// Set to true just before the delay thread starts and back to false once it finishes or is
        /// terminated, so a second pairing report cannot start a second thread.
        /// </summary>
        private bool isPairDone;
        private System.ComponentModel.IContainer components = null;

        public USBAdapterManual()
        {
            this.InitializeComponent();
            // Creates the three gamepad tiles hidden, so ps4, switchpro and xbox are non-null from
            // construction on and the click and back handlers can use them directly.
            this.setSelectgmaepadWithVisible(false);
            this.progressbar.Visible = false;
            // Replaces the designer's hard-coded step titles with strings from S_Strings.
            this.initProgressbar();
        }


        private void initProgressbar()
        {
            // Four titles match the designer's stepCount of 4; index 0 is step 1, so stepCurrent n
            // uses title n-1.
            this.progressbar.stepTitles = new string[4];
            this.progressbar.stepTitles[0] = S_Strings.getSelectController();
            this.progressbar.stepTitles[1] = S_Strings.getPairConnect();
            this.progressbar.stepTitles[2] = S_Strings.getSelectSystem();
            this.progressbar.stepTitles[3] = S_Strings.getSuccess();

        }

        private void initPS4()
        {
            // Each init method returns early once its control exists, so repeated set...Visible
            // calls reuse one instance instead of adding duplicates to Controls.
            if (this.ps4 != null)
            {
                return;
            }

            Image img = Resources.SelectGamepad_PS4_normal;
            Image img2 = Resources.SelectGamepad_PS4_focus1;
            this.ps4 = new AdapterSelectPictureBasic(img, img2, "DualShock 4"); 

            // Tiles are 280 wide and sit side by side: PS4 at x 215, Switch Pro at 495, Xbox at
            // 495 + 280 = 775.
            this.ps4.Location = new System.Drawing.Point(215, 297);
            this.ps4.Size = new System.Drawing.Size(280, 270);

            this.ps4.clickDelegate = new AdapterSelectPictureBasic.AdapterSelectPictureBasicClickDelegate(this.PS4Click);
            // Only the PS4 tile reports animation completion. All three tiles fade together, so
            // the move to pairing runs once instead of three times.
            this.ps4.animationDoneDelegate = new AdapterSelectPictureBasic.AdapterSelectPictureBasicDelegate(this.selectGamepadAnimationDone);
            this.Controls.Add(ps4);
        }

        private void initSwitchPro()
        {
            if (this.switchpro != null)
            {
                return;
            }

            Image img = Resources.SelectGamepad_SwitchPro_normal;
            Image img2 = Resources.SelectGamepad_SwitchPro_focus1;

             this.switchpro = new AdapterSelectPictureBasic(img, img2, "Switch Pro");

            this.switchpro.Location = new System.Drawing.Point(495, 297);
            this.switchpro.Size = new System.Drawing.Size(280, 270);
            this.switchpro.clickDelegate = new AdapterSelectPictureBasic.AdapterSelectPictureBasicClickDelegate(this.SwitchClick);
            this.Controls.Add(switchpro);
        }

        private void initXbox()
        {
            if (this.xbox != null)
            {
                return;
            }

            Image img = Resources.SelectGamepad_XBOX_normal;
            Image img2 = Resources.SelectGamepad_XBOX_focus1;
            this.xbox = new AdapterSelectPictureBasic(img, img2, "Xbox One S");

            // Position is derived from switchpro, so initSwitchPro must run before this;
            // setSelectgmaepadWithVisible calls them in that order.
            this.xbox.Location = new System.Drawing.Point(switchpro.Location.X + switchpro.Width, 297);
            this.xbox.Size = new System.Drawing.Size(280, 270);
            this.xbox.clickDelegate = new AdapterSelectPictureBasic.AdapterSelectPictureBasicClickDelegate(this.XboxClick);
            this.Controls.Add(this.xbox);
        }

        private void initPair()
        {
            if (this.pair != null)
            {
                return;
            }

            Image img = Resources.PairCoursePS4;
            Image img2 = Resources.PairCoursePS4;

            pair = new AdapterSelectPicturePair(img, img2, "");

            this.pair.Location = new System.Drawing.Point(225, 257);
            // The pairing panel reports its result through this delegate;
            // AdapterSelectPicturePairDelegate decides whether to advance.
            this.pair.connectDelegate = new AdapterSelectPicturePair.AdapterSelectPicturePairDelegate(this.AdapterSelectPicturePairDelegate);
            this.pair.Size = new System.Drawing.Size(813, 315);
            this.pair.Cursor = Cursors.Default;
            // PairAnimationDone drives every transition into and out of the pairing step.
            this.pair.animationDoneDelegate = new AdapterSelectPictureBasic.AdapterSelectPictureBasicDelegate(this.PairAnimationDone);
            this.Controls.Add(this.pair);
        }

        private void initBack()
        {
            if (this.back != null)
            {
                return;
            }

            int width = 80;
            int hight = 40;
            this.back = new S_ImageButton();
            this.back.leftImageView.Image = Resources.AdapterManualBack;
            back.leftImageView.Size = this.back.leftImageView.Image.Size;
            back.Size = new Size(width, hight);
            back.contentText.Text = S_Strings.getGoBack();
            back.contentText.Font = Tools.Tools.getEnglishFont(12f);
            back.contentText.UseCompatibleTextRendering = !Tools.Tools.IsChineseSimple();
            back.contentText.ForeColor = System.Drawing.Color.FromArgb(255, 112, 112, 112);
            back.contentText.AutoSize = true;
            back.autoLayout();
            back.Cursor = System.Windows.Forms.Cursors.Hand;
            // The button, its image and its text all route clicks to Back_Click, so clicking any
            // part of the button acts the same.
            back.Click += new EventHandler(this.Back_Click);
            back.leftImageView.Click += new EventHandler(this.Back_Click);
            back.contentText.Click += new EventHandler(this.Back_Click);
            back.Location = new System.Drawing.Point(40, 25);

            // Called after autoLayout so the image is placed from the button's laid-out width.
            back.updateImageViewX(back.Width - 60);
            back.leftImageView.SizeMode = PictureBoxSizeMode.CenterImage;
            this.Controls.Add(back);
            // Raises the button above the controls already in Controls at this point.
            back.BringToFront();

        }

        private void initWindowsPlatform()
        {
            if (this.windowsPlatform != null)
            {
                return;
            }

            Image img = Resources.SelectPlatform_Windows;
            Image img2 = Resources.SelectPlatform_Windows_focus;

            this.windowsPlatform = new AdapterSelectPictureBasic(img, img2, "Windows");
            this.windowsPlatform.Location = new System.Drawing.Point(415, 297);
            this.windowsPlatform.Size = new System.Drawing.Size(180, 270);
            this.windowsPlatform.clickDelegate = new AdapterSelectPictureBasic.AdapterSelectPictureBasicClickDelegate(WindowsPlatformClick);
            // As with the gamepad tiles, only the Windows tile reports completion, and
            // selectPlatformAnimationDone then handles both platform tiles.
            this.windowsPlatform.animationDoneDelegate = new AdapterSelectPictureBasic.AdapterSelectPictureBasicDelegate(this.selectPlatformAnimationDone);
            this.Controls.Add(this.windowsPlatform);
        }

        /// <summary>
        /// Picks the gamepad type whose artwork the platform tiles should highlight with, then
        /// swaps their m_highlightImage. If the chosen value matches none of the three gamepad
        /// constants, the tiles keep the highlight images they already had.
        /// </summary>
        private void changePlatformStyle()
        {
            UltmateAdvance.ConnectStatus connectingGamepad = UltmateAdvance.Instance.getConnectingGamepad();
            byte selfGamepad = 0;
            // A nonzero connecting type means a connection is in progress, and only that value is
            // used. If it is unsupported, selfGamepad stays 0 and the last-connect values are not
            // consulted.
            if (connectingGamepad.gamepad_type_connecting != 0)
            {
                //更新连接中
                if (UltmateAdvance.Instance.isUltmateSupportedGamepad(connectingGamepad.gamepad_type_connecting))
                {
                    selfGamepad = connectingGamepad.gamepad_type_connecting;
                }

            }
            else
            {
                if (UltmateAdvance.Instance.isUltmateSupportedGamepad(connectingGamepad.gamepad_type_lastconnect))
                {
                    selfGamepad = connectingGamepad.gamepad_type_lastconnect;
                }


                //更新连接失败，读取上次的正常连接值
                if (UltmateAdvance.Instance.getLastconnect() != 0)
                {
                    selfGamepad = UltmateAdvance.Instance.getLastconnect();

                }
            }


            if (selfGamepad == UltmateAdvanceUI.Instance.GAMEPAD_PS4)
            {
                //windows
                windowsPlatform.m_highlightImage = Resources.SelectPlatform_Windows_focus_PS4;
                //switch
                switchPlatform.m_highlightImage = Resources.SelectPlatform_Switch_focus_PS4;

            }

            if (selfGamepad == UltmateAdvanceUI.Instance.GAMEPAD_SWITCH_PRO)
            {
                //windows
                windowsPlatform.m_highlightImage = Resources.SelectPlatform_Windows_focus_SwitchPro;
                //switch
                switchPlatform.m_highlightImage = Resources.SelectPlatform_Switch_focus_SwitchPro;

            }

            if (selfGamepad == UltmateAdvanceUI.Instance.GAMEPAD_XBOX_WIRELESS_CONTROLLER)
            {
                //windows
                windowsPlatform.m_highlightImage = Resources.SelectPlatform_Windows_focus_XBOX;
                //switch
                switchPlatform.m_highlightImage = Resources.SelectPlatform_Switch_focus_XBOX;

            }
        }

        private void initSwitchPlatform()
        {
            if (this.switchPlatform != null)
            {
                return;
            }

            Image img = Resources.SelectPlatform_Switch;
            Image img2 = Resources.SelectPlatform_Switch_focus;

            this.switchPlatform = new AdapterSelectPictureBasic(img, img2, "Switch");
            // Placed 50 px to the right of the Windows tile (415 + 180 + 50 = 645), so
            // initWindowsPlatform must run first.
            this.switchPlatform.Location = new System.Drawing.Point(windowsPlatform.Location.X + windowsPlatform.Width + 50, 297);
            this.switchPlatform.Size = new System.Drawing.Size(180, 270);
            this.switchPlatform.clickDelegate = new AdapterSelectPictureBasic.AdapterSelectPictureBasicClickDelegate(SwitchPlatformClick);
            this.Controls.Add(switchPlatform);
        }

        private void initsuceess()
        {
            if (this.suceess != null)
            {
                return;
            }

            Image img = Resources.AdapterSuccessPS4;
            Image img2 = Resources.AdapterSuccessPS4;
            // The success panel uses three callbacks: fade completion, a done signal that starts
            // the final fade-out, and a signal to reload the main data.
            this.suceess = new AdapterSelectPictureSuccess(img, img2, "");
            this.suceess.Location = new System.Drawing.Point(355, 257);
            this.suceess.Size = new System.Drawing.Size(500, 350);
            this.suceess.Cursor = Cursors.Default;
            this.suceess.animationDoneDelegate = new AdapterSelectPictureSuccess.AdapterSelectPictureBasicDelegate(this.successAnimationDone);
            this.suceess.successDoneDelegate = new AdapterSelectPictureSuccess.AdapterSelectPictureSuccessDoneDelegate(this.AdapterSelectPictureSuccessDoneDelegate);

            this.suceess.loadMainDelegate = new AdapterSelectPictureSuccess.AdapterSelectPictureLoadMainDelegate(this.successAnimationStartLoadMain);
            this.Controls.Add(this.suceess);

        }

        private void initBackConnect()
        {
            if (this.backConnect != null)
            {
                return;
            }

            Image img = Resources.AdapterBackConnectPS4;
            Image img2 = Resources.AdapterBackConnectPS4;

            this.backConnect = new AdapterBackConncet(img, img2, "按住 PS 键重连");
            // Placed at (1,1) and brought to the front so it sits over every wizard panel added
            // before it.
            this.backConnect.Location = new System.Drawing.Point(1, 1);
            this.backConnect.Size = new System.Drawing.Size(1253, 807);
            this.backConnect.clickDelegate = new AdapterBackConncet.AdapterSelectPictureBasicClickDelegate(this.rePairClick);
            this.backConnect.animationDoneDelegate = new AdapterBackConncet.AdapterSelectPictureBasicDelegate(this.rePairAnimationDone);
            this.Controls.Add(this.backConnect);
            this.backConnect.BringToFront();
        }

        /// <summary>
        /// Each set...Visible helper creates its control on demand before setting Visible. This
        /// lets callers hide a panel that was never shown without checking for null.
        /// </summary>
        private void setSelectgmaepadWithVisible(bool isVisible)
        {
            this.initPS4();
            this.initSwitchPro();
            this.initXbox();
            this.ps4.Visible = isVisible;
            this.switchpro.Visible = isVisible;
            this.xbox.Visible = isVisible;
        }

        private void setPairWithVisible(bool isVisible)
        {
            this.initPair();
            this.pair.Visible = isVisible;
        }

        private void setBackWithVisible(bool isVisible)
        {
            this.initBack();
            this.back.Visible = isVisible;
        }

        private void setSelectPlatformVisible(bool isVisible)
        {
            this.initWindowsPlatform();
            this.initSwitchPlatform();
            // Refreshes the highlight images every time this runs, including when hiding, so they
            // follow the latest connection state before the tiles fade in.
            this.changePlatformStyle();
            this.windowsPlatform.Visible = isVisible;
            this.switchPlatform.Visible = isVisible;
        }

        private void setSuceessVisible(bool isVisible)
        {
            this.initsuceess();
            this.suceess.Visible = isVisible;
        }

        private void setBackConnectVisible(bool isVisible)
        {
            this.initBackConnect();
            this.backConnect.Visible = isVisible;
        }

        /// <summary>
        /// Fade-out is tagged Next, which selectGamepadAnimationDone turns into the move to
        /// pairing. Fade-in is tagged Back, and that callback ignores it.
        /// </summary>
        private void selectGamepadAnimation(AdapterSelectPictureBasic.AnimationType type)
        {
            if (type == AdapterSelectPictureBasic.AnimationType.AnimationTypeFadeOut)
            {
                this.ps4.FadeOut(AdapterSelectPictureBasic.AnimationDoneStep.AnimationDnoeStepNext);
                this.switchpro.FadeOut(AdapterSelectPictureBasic.AnimationDoneStep.AnimationDnoeStepNext);
                this.xbox.FadeOut(AdapterSelectPictureBasic.AnimationDoneStep.AnimationDnoeStepNext);
            }

            if (type == AdapterSelectPictureBasic.AnimationType.AnimationTypeFadein)
            {
                this.ps4.Fadein(AdapterSelectPictureBasic.AnimationDoneStep.AnimationDnoeStepBack);
                this.switchpro.Fadein(AdapterSelectPictureBasic.AnimationDoneStep.AnimationDnoeStepBack);
                this.xbox.Fadein(AdapterSelectPictureBasic.AnimationDoneStep.AnimationDnoeStepBack);
            }
        }

        /// <summary>
        /// Only a fade-out tagged Next acts: the gamepad tiles are hidden and the pairing panel
        /// fades in tagged Next, so PairAnimationDone will then show the back button.
        /// </summary>
        private void selectGamepadAnimationDone(AdapterSelectPictureBasic.AnimationType type, AdapterSelectPictureBasic.AnimationDoneStep doneStep)
        {
            //完成动画后开始配对
            if (type == AdapterSelectPictureBasic.AnimationType.AnimationTypeFadeOut)
            {
                if (doneStep == AdapterSelectPictureBasic.AnimationDoneStep.AnimationDnoeStepNext)
                {
                    this.setSelectgmaepadWithVisible(false);
                    this.setPairWithVisible(true);
                    this.pair.Fadein(AdapterSelectPictureBasic.AnimationDoneStep.AnimationDnoeStepNext);
                }
            }
        }

        /// <summary>
        /// Handles every pairing-step transition. A fade-out tagged Back returns to step 1, and a
        /// fade-out tagged Next goes on to platform choice. Every fade-in starts the zoom
        /// animation, but the back button appears only when the pair panel arrived moving forward.
        /// </summary>
        private void PairAnimationDone(AdapterSelectPictureBasic.AnimationType type, AdapterSelectPictureBasic.AnimationDoneStep doneStep)
        {

            if (type == AdapterSelectPictureBasic.AnimationType.AnimationTypeFadeOut)
            {
                if (doneStep == AdapterSelectPictureBasic.AnimationDoneStep.AnimationDnoeStepBack)
                {
                    // Step 1 has no back button, so it is hidden before the gamepad tiles return.
                    this.setBackWithVisible(false);
                    this.setSelectgmaepadWithVisible(true);
                    this.ps4.Fadein(AdapterSelectPictureBasic.AnimationDoneStep.AnimationDnoeStepBack);
                    this.switchpro.Fadein(AdapterSelectPictureBasic.AnimationDoneStep.AnimationDnoeStepBack);
                    this.xbox.Fadein(AdapterSelectPictureBasic.AnimationDoneStep.AnimationDnoeStepBack);
                }
                if (doneStep == AdapterSelectPictureBasic.AnimationDoneStep.AnimationDnoeStepNext)
                {
                    this.setPairWithVisible(false);
                    this.setSelectPlatformVisible(true);
                    this.windowsPlatform.Fadein(AdapterSelectPictureBasic.AnimationDoneStep.AnimationDnoeStepNext);
                    this.switchPlatform.Fadein(AdapterSelectPictureBasic.AnimationDoneStep.AnimationDnoeStepNext);
                }
            }

            // When the pair panel fades in tagged Back, for example when returning from the
            // platform step, this branch leaves the back button's visibility unchanged.
            if (type == AdapterSelectPictureBasic.AnimationType.AnimationTypeFadein)
            {
                this.pair.startZoomAnimation();
                if (AdapterSelectPictureBasic.AnimationDoneStep.AnimationDnoeStepNext == doneStep)
                {
                    this.setBackWithVisible(true);
                }

            }

        }

        /// <summary>
        /// Wired only to the Windows tile. Any fade-out hides both platform tiles, then the tag
        /// chooses between going back to pairing and going on to the success panel.
        /// </summary>
        private void selectPlatformAnimationDone(AdapterSelectPictureBasic.AnimationType type, AdapterSelectPictureBasic.AnimationDoneStep doneStep)
        {
            if (type == AdapterSelectPictureBasic.AnimationType.AnimationTypeFadeOut)
            {
                this.setSelectPlatformVisible(false);
  
                if (doneStep == AdapterSelectPictureBasic.AnimationDoneStep.AnimationDnoeStepBack)
                {
                    this.setPairWithVisible(true);
                    this.pair.Fadein(AdapterSelectPictureBasic.AnimationDoneStep.AnimationDnoeStepBack);
                }
                if (doneStep == AdapterSelectPictureBasic.AnimationDoneStep.AnimationDnoeStepNext)
                {
                    this.setSuceessVisible(true);
                    suceess.Fadein(AdapterSelectPictureBasic.AnimationDoneStep.AnimationDnoeStepNext);
                   
                }

            }
        }

        private void successAnimationStartLoadMain()
        {
            // Invoke runs BringToFront on the UI thread and waits for it before the reload thread
            // is started.
            this.Invoke(new MethodInvoker(() =>
            {
                this.BringToFront();

            }));
            this.loadMain();
        }

        /// <summary>
        /// A fade-out stops the breathing effect and hides the panel. Back returns to platform
        /// choice, and Next hides this whole control to end the wizard. A fade-in starts the
        /// breathing effect.
        /// </summary>
        private void successAnimationDone(AdapterSelectPictureBasic.AnimationType type, AdapterSelectPictureBasic.AnimationDoneStep doneStep)
        {
            if (type == AdapterSelectPictureBasic.AnimationType.AnimationTypeFadeOut)
            {
                this.suceess.stopBreathe();
                this.setSuceessVisible(false);
                if (doneStep == AdapterSelectPictureBasic.AnimationDoneStep.AnimationDnoeStepBack)
                {
                    this.setSelectPlatformVisible(true);
                    this.windowsPlatform.Fadein(AdapterSelectPictureBasic.AnimationDoneStep.AnimationDnoeStepBack);
                    this.switchPlatform.Fadein(AdapterSelectPictureBasic.AnimationDoneStep.AnimationDnoeStepBack);
                }
                if (doneStep == AdapterSelectPictureBasic.AnimationDoneStep.AnimationDnoeStepNext)
                {
                    // Reached after AdapterSelectPictureSuccessDoneDelegate fades the success
                    // panel out tagged Next.
                    this.Visible = false;
                }
            }

            if (type == AdapterSelectPictureBasic.AnimationType.AnimationTypeFadein)
            {
                this.suceess.startBreathe();
            }
        }

        /// <summary>
        /// Once the reconnect overlay has faded out after a click (tagged Back in rePairClick), the
        /// wizard restarts at step 1.
        /// </summary>
        private void rePairAnimationDone(AdapterSelectPictureBasic.AnimationType type, AdapterSelectPictureBasic.AnimationDoneStep doneStep)
        {
            if (type == AdapterSelectPictureBasic.AnimationType.AnimationTypeFadeOut)
            {

                this.setBackConnectVisible(false);

                if (doneStep == AdapterSelectPictureBasic.AnimationDoneStep.AnimationDnoeStepBack)
                {
                    this.jump1Stemp();
                }
            }
        }

        private void PS4Click()
        {
            // isConnectSelf may show a confirmation dialog. Only when it returns true does the
            // wizard advance to step 2, fade the tiles out and record the chosen gamepad. The
            // other two click handlers below follow the same pattern.
            if (this.isConnectSelf(UltmateAdvanceUI.Instance.GAMEPAD_PS4))
            {
                this.progressbar.animationSetpCurrent(2);
                this.selectGamepadAnimation(AdapterSelectPictureBasic.AnimationType.AnimationTypeFadeOut);
                UltmateAdvance.Instance.setUserGamepad(UltmateAdvanceUI.Instance.GAMEPAD_PS4);
            }
        }

        private void SwitchClick()
        {
            if (this.isConnectSelf(UltmateAdvanceUI.Instance.GAMEPAD_SWITCH_PRO))
            {
                this.progressbar.animationSetpCurrent(2);
                this.selectGamepadAnimation(AdapterSelectPictureBasic.AnimationType.AnimationTypeFadeOut);
                UltmateAdvance.Instance.setUserGamepad(UltmateAdvanceUI.Instance.GAMEPAD_SWITCH_PRO);
            }
        }

        private void XboxClick()
        {
            if (this.isConnectSelf(UltmateAdvanceUI.Instance.GAMEPAD_XBOX_WIRELESS_CONTROLLER))
            {
                this.progressbar.animationSetpCurrent(2);
                this.selectGamepadAnimation(AdapterSelectPictureBasic.AnimationType.AnimationTypeFadeOut);
                UltmateAdvance.Instance.setUserGamepad(UltmateAdvanceUI.Instance.GAMEPAD_XBOX_WIRELESS_CONTROLLER);
            }
        }


        /// <summary>
        /// Ignored while the progress bar is animating. Then, depending on the current step, it
        /// also returns if the panel being left is mid-animation, so one click cannot start two
        /// fades. At step 1 nothing happens.
        /// </summary>
        private void Back_Click(object sender, EventArgs e)
        {
            if (this.progressbar.isAnimation)
            {
                return;
            }
            int current = this.progressbar.stepCurrent;
            if (current == 2)
            {
                if (pair.isAnimation)
                {
                    return;
                }
                // Stops the zoom before fading, so the zoom loop does not keep running on a panel
                // that is being hidden.
                this.pair.stopZoomAnimation();
                this.pair.FadeOut(AdapterSelectPictureBasic.AnimationDoneStep.AnimationDnoeStepBack);
                this.progressbar.animationSetpCurrent(1);

                // Cancels any pending delayed jump to step 3, so a pairing report that arrived
                // earlier cannot move the wizard forward after going back. The chosen gamepad is
                // then cleared to 0.
                this.terminationPairDone();
                UltmateAdvance.Instance.setUserGamepad(0);

            }
            if (current == 3)
            {
                if (windowsPlatform.isAnimation)
                {
                    return;
                }

                this.windowsPlatform.FadeOut(AdapterSelectPictureBasic.AnimationDoneStep.AnimationDnoeStepBack);
                this.switchPlatform.FadeOut(AdapterSelectPictureBasic.AnimationDoneStep.AnimationDnoeStepBack);
                this.progressbar.animationSetpCurrent(2);
            }

            if (current == 4)
            {
                if (suceess.isAnimation)
                {
                    return;
                }

                this.suceess.FadeOut(AdapterSelectPictureBasic.AnimationDoneStep.AnimationDnoeStepBack);
                this.progressbar.animationSetpCurrent(3);
            }


        }

        /// <summary>
        /// Advances the progress bar to step 4 and fades both platform tiles out tagged Next.
        /// setPlatform runs on its own thread, so the click handler returns without waiting for it.
        /// </summary>
        private void WindowsPlatformClick()
        {
            this.progressbar.animationSetpCurrent(4);
            this.windowsPlatform.FadeOut(AdapterSelectPictureBasic.AnimationDoneStep.AnimationDnoeStepNext);
            this.switchPlatform.FadeOut(AdapterSelectPictureBasic.AnimationDoneStep.AnimationDnoeStepNext);
            Thread handlePlatformChangeThread = new Thread(new ParameterizedThreadStart(this.changePlatformThread));
            handlePlatformChangeThread.Start(UltmateAdvanceUI.USB_GAMEPAD_MODE.USB_GAMEPAD_MODE_WINDOWS);
        }


        private void SwitchPlatformClick()
        {
            this.progressbar.animationSetpCurrent(4);
            this.windowsPlatform.FadeOut(AdapterSelectPictureBasic.AnimationDoneStep.AnimationDnoeStepNext);
            this.switchPlatform.FadeOut(AdapterSelectPictureBasic.AnimationDoneStep.AnimationDnoeStepNext);
            Thread handlePlatformChangeThread = new Thread(new ParameterizedThreadStart(this.changePlatformThread));
            handlePlatformChangeThread.Start(UltmateAdvanceUI.USB_GAMEPAD_MODE.USB_GAMEPAD_MODE_SWITCH);
        }

        private void changePlatformThread(object platform)
        {
            // The mode arrives boxed through ParameterizedThreadStart. It is unboxed to its enum
            // type first and then converted to the byte that setPlatform takes.
            UltmateAdvanceUI.USB_GAMEPAD_MODE gamepadMode = (UltmateAdvanceUI.USB_GAMEPAD_MODE)platform;
            UltmateAdvance.Instance.setPlatform((byte)gamepadMode);
        }

        private void rePairClick()
        {
            this.backConnect.FadeOut(AdapterSelectPictureBasic.AnimationDoneStep.AnimationDnoeStepBack);
        }

        /// <summary>
        /// Only a report with isequalGamepad set schedules the move to step 3, 1200 ms later.
        /// </summary>
        private void AdapterSelectPicturePairDelegate(bool isequalGamepad, int gamepadKey)
        {
            if (isequalGamepad)
            {
                this.initPairDone(1200);
            }
        }

        /// <summary>
        /// Does nothing while a delay thread is pending. The flag is set before Start so a report
        /// arriving during start-up is also refused.
        /// </summary>
        private void initPairDone(int timer)
        {
            if (this.isPairDone)
            {
                return;
            }
            this.pairDoneThread = new Thread(new ParameterizedThreadStart(this.pairDone));
            isPairDone = true;
            this.pairDoneThread.Start(timer);
        }

        /// <summary>
        /// Does nothing when no delay thread is recorded, so hideAll and Back_Click can call it at
        /// any step.
        /// </summary>
        private void terminationPairDone()
        {
            if (this.pairDoneThread == null)
            {
                return;
            }
            this.pairDoneThread.Abort();
            this.pairDoneThread = null;
            isPairDone = false;
        }

        /// <summary>
        /// Sleeps for the given milliseconds (1200 from the pairing delegate), then runs Jump3Step
        /// on the UI thread with Invoke, and finally clears isPairDone so a later pairing can
        /// schedule again.
        /// </summary>
        private void pairDone(Object msg)
        {
            Thread.Sleep((int)msg);
            this.Invoke(new MethodInvoker(() =>
            {
                this.Jump3Step();
            }));

            this.isPairDone = false;
        }

        private void AdapterSelectPictureSuccessDoneDelegate()
        {
            // Tagged Next so successAnimationDone hides this control once the fade ends.
            this.suceess.FadeOut(AdapterSelectPictureBasic.AnimationDoneStep.AnimationDnoeStepNext);
        }



        /// <summary>
        /// Same forward move as a normal pairing completion. PairAnimationDone then shows the
        /// platform tiles once the pair panel has faded out.
        /// </summary>
        private void Jump3Step()
        {

            this.pair.stopZoomAnimation();
            this.pair.FadeOut(AdapterSelectPictureBasic.AnimationDoneStep.AnimationDnoeStepNext);
            this.progressbar.animationSetpCurrent(3);
        }

        /// <summary>
        /// Shows the back button and the pairing panel at step 2. The pair panel fades in tagged
        /// Back, so PairAnimationDone does not change the back button afterwards.
        /// </summary>
        private void jump2Stemp()
        {
            setBackWithVisible(true);
            setPairWithVisible(true);
            this.progressbar.Visible = true;
            this.progressbar.animationSetpCurrent(2);
            pair.Fadein(AdapterSelectPictureBasic.AnimationDoneStep.AnimationDnoeStepBack);
        }

        /// <summary>
        /// Hides every later-step panel and the back button, then fades the gamepad tiles back in
        /// at step 1. The fade-in is tagged Back, so selectGamepadAnimationDone takes no action
        /// when it ends.
        /// </summary>
        private void jump1Stemp()
        {
            setBackWithVisible(false);
            setPairWithVisible(false);
            setSelectPlatformVisible(false);
            setSuceessVisible(false);
            this.progressbar.Visible = true;
            this.progressbar.animationSetpCurrent(1);
            this.setSelectgmaepadWithVisible(true);
            this.selectGamepadAnimation(AdapterSelectPictureBasic.AnimationType.AnimationTypeFadein);

        }

        /// <summary>
        /// Hides every panel, including the reconnect overlay, and cancels any pending pairing
        /// delay. The progress bar's visibility and current step are left unchanged.
        /// </summary>
        public void hideAll()
        {
            this.setBackConnectVisible(false);
            setPairWithVisible(false);
            this.setSelectgmaepadWithVisible(false);
            this.setSelectPlatformVisible(false);
            this.setSuceessVisible(false);
            terminationPairDone();

        }

        /// <summary>
        /// Returns the progress bar's step, 1 to 4, which Back_Click also uses to decide what to
        /// undo.
        /// </summary>
        public int getCurrentStep()
        {
            return this.progressbar.stepCurrent;
        }


        /// <summary>
        /// Shows the gamepad tiles without resetting the progress bar's current step.
        /// </summary>
        public void show1step()
        {
            this.progressbar.Visible = true;
            this.setSelectgmaepadWithVisible(true);
        }

        /// <summary>
        /// The back button is shown and later hidden again within this method, so it ends hidden.
        /// Because the pair panel fades in tagged Back, PairAnimationDone does not show it when the
        /// fade ends either.
        /// </summary>
        public void show2setp()
        {
            this.setBackConnectVisible(false);
            this.progressbar.Visible = true;
            this.setBackWithVisible(true);
            this.setSelectgmaepadWithVisible(false);
            this.setSuceessVisible(false);
            this.setSelectPlatformVisible(false);
            this.progressbar.animationSetpCurrent(2);


            this.setBackWithVisible(false);
            this.setPairWithVisible(true);
            pair.Fadein(AdapterSelectPictureBasic.AnimationDoneStep.AnimationDnoeStepBack);
        }

        /// <summary>
        /// The platform tiles fade in tagged Next. selectPlatformAnimationDone acts only on
        /// fade-outs, so the end of this fade-in triggers nothing.
        /// </summary>
        public void show3step()
        {
            this.setBackConnectVisible(false);
            this.progressbar.Visible = true;
            this.setBackWithVisible(true);
            this.setSelectgmaepadWithVisible(false);
            this.setSuceessVisible(false);
            this.setSelectPlatformVisible(true);
            this.progressbar.animationSetpCurrent(3);
            this.windowsPlatform.Fadein(AdapterSelectPictureBasic.AnimationDoneStep.AnimationDnoeStepNext);
            this.switchPlatform.Fadein(AdapterSelectPictureBasic.AnimationDoneStep.AnimationDnoeStepNext);
            this.setBackWithVisible(true);

        }

        /// <summary>
        /// Makes this control visible and hides the progress bar, the gamepad tiles and the back
        /// button before fading in the full-size reconnect overlay.
        /// </summary>
        public void showBackConnect()
        {
            S_ReadKey.s_swichReport(0);
            this.Visible = true;
            this.progressbar.Visible = false;
            setSelectgmaepadWithVisible(false);

            setBackWithVisible(false);
            this.setBackConnectVisible(true);

            backConnect.Fedein();
        }

        public void hideBackConnect()
        {
            this.Visible = false;
            this.setBackConnectVisible(false);
        }

        /// <summary>
        /// Self means the connecting gamepad has the same type as the last connected one. NotSelf
        /// means a different but supported type is connecting.
        /// </summary>
        public enum BackConnectStatus
        {
            BackConnectStatus_Self,
            BackConnectStatus_NotSelf
        };

        public delegate void BackConnectDelegate(USBAdapterManual.BackConnectStatus status);

        /// <summary>
        /// Acts only when the current device PID is PID_USB_Ultimate. The checks run on the UI
        /// thread with Invoke, and the callback is called there too. It is not called when the
        /// overlay does not exist or is hidden, when nothing is connecting, or when the connecting
        /// type is unsupported.
        /// </summary>
        public void isShowBackConnect(BackConnectDelegate backConnectBlack)
        {
            if (VIDPID.PID_Current != VIDPID.PID_USB_Ultimate)
            {
                return;
            }
            this.Invoke(new MethodInvoker(() =>
            {
                if (backConnect == null)
                {
                    return;
                }
                if (!backConnect.Visible)
                {
                    return;
                }
                UltmateAdvance.ConnectStatus connectStatus = UltmateAdvance.Instance.getConnectingGamepad();
                if (connectStatus.gamepad_type_connecting == 0)
                {
                    return;
                }
                // Both branches require a supported type. A match with the last connection reports
                // Self, and a different type reports NotSelf.
                if (connectStatus.gamepad_type_connecting == connectStatus.gamepad_type_lastconnect)
                {
                    if (UltmateAdvance.Instance.isUltmateSupportedGamepad(connectStatus.gamepad_type_connecting))
                    {
                        backConnectBlack.Invoke(BackConnectStatus.BackConnectStatus_Self);
                    }
                }
                else if (UltmateAdvance.Instance.isUltmateSupportedGamepad(connectStatus.gamepad_type_connecting))
                {
                    backConnectBlack.Invoke(BackConnectStatus.BackConnectStatus_NotSelf);
                }
            }));

        }

        private void USBAdapterManual_Paint(object sender, PaintEventArgs e)
        {
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);

            Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);
            // DrawBorder takes colour, width and style for the left, top, right and bottom edges
            // in that order. With widths 0, 1, 0, 0, only a 1-pixel top line is drawn.
            ControlPaint.DrawBorder(e.Graphics, rect, Color.FromArgb(colorA, color, color, color), 0,
                ButtonBorderStyle.Solid, Color.FromArgb(colorA, color, color, color), 1,
                ButtonBorderStyle.Solid, Color.FromArgb(colorA, color, color, color), 0,
                ButtonBorderStyle.Solid, Color.FromArgb(colorA, color, color, color), 0,
                ButtonBorderStyle.Solid);

        }

        /// <summary>
        /// Returns false with no dialog unless the device PID is PID_USB_Ultimate. Returns true
        /// when nothing is connecting, or when the connecting gamepad is one of the three known
        /// types and matches the selection. Any other case asks the user through showDig. Example:
        /// a PS4 is connecting and Xbox is clicked, so the dialog appears.
        /// </summary>
        private bool isConnectSelf(byte selectGamepad)
        {
            if (VIDPID.PID_Current != VIDPID.PID_USB_Ultimate)
            {
                return false;
            }
            UltmateAdvance.ConnectStatus connectStatus = UltmateAdvance.Instance.getConnectingGamepad();
            if (connectStatus.gamepad_type_connecting != 0)
            {
                if (connectStatus.gamepad_type_connecting == UltmateAdvanceUI.Instance.GAMEPAD_PS4 || connectStatus.gamepad_type_connecting == UltmateAdvanceUI.Instance.GAMEPAD_XBOX_WIRELESS_CONTROLLER || connectStatus.gamepad_type_connecting == UltmateAdvanceUI.Instance.GAMEPAD_SWITCH_PRO)
                {
                    if (selectGamepad != connectStatus.gamepad_type_connecting)
                    {
                        return this.showDig();
                    }
                }
                else
                {
                    return this.showDig();
                }
            }
            return true;
        }

        /// <summary>
        /// Shows a modal dialog. Only an OK result disconnects the current gamepad and returns
        /// true; any other result returns false, and the caller then stays on step 1.
        /// </summary>
        private bool showDig()
        {
            S_Dialogbox dig = new S_Dialogbox();
            dig.StartPosition = FormStartPosition.Manual;
            dig.setMessage(S_Strings.getDisconnect());
            //获取激活窗口位置
            IntPtr hwnd = Tools.Tools.GetForegroundWindow();
            Tools.Tools.RECT rect =new Tools.Tools.RECT();
            Tools.Tools.GetWindowRect(hwnd, ref rect);
            int w = rect.Right - rect.Left;
            int h = rect.Bottom - rect.Top;
            int dlgX = rect.Left;
            int dlgY = rect.Top;
            // Centres the dialog over the foreground window. Example: a window with left 100 and
            // width 1000 and a 400-wide dialog gives x = 100 + (1000 - 400) * 0.5 = 400.
            dig.Location = new System.Drawing.Point(dlgX + (int)((w - dig.Width) * 0.5f), dlgY + (int)((h - dig.Height) * 0.5f));
            dig.ShowDialog();

            if (dig.DialogResult == DialogResult.OK)
            {
                UltmateAdvance.Instance.disConnect();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Runs readAdvanceAndReload on a new thread, so successAnimationStartLoadMain returns
        /// without waiting for the reload.
        /// </summary>
        private void loadMain()
        {
            Thread loadMainThread = new Thread(new ThreadStart(this.loadMainThread));
            loadMainThread.Start();
        }

        private void loadMainThread()
        {
            UltmateAdvance.Instance.readAdvanceAndReload();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.progressbar = new Advance.PanelView.PromptProgressBarPanel();
            this.SuspendLayout();
            // 
            // progressbar
            // 
            this.progressbar.Location = new System.Drawing.Point(201, 75);
            this.progressbar.Name = "progressbar";
            this.progressbar.Size = new System.Drawing.Size(851, 98);
            this.progressbar.stepCount = 4;
            this.progressbar.stepCurrent = 1;
            this.progressbar.stepDoneColor = System.Drawing.Color.Gray;
            this.progressbar.stepTitles = new string[] {
        "选择手柄",
        "配对连接",
        "选择平台",
        "绑定完成"};
            this.progressbar.stepUnDoneColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.progressbar.TabIndex = 0;
            // 
            // USBAdapterManual
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.progressbar);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "USBAdapterManual";
            this.Size = new System.Drawing.Size(1253, 807);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.USBAdapterManual_Paint);
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Created in InitializeComponent. Its stepCurrent (1 to 4) is the wizard's only record of
        /// which step is active.
        /// </summary>
        private PromptProgressBarPanel progressbar;


        #endregion

    }
}
