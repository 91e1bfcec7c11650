/*
 * Runs the main borderless window of a tool that configures HID game controllers, driven by a
 * polling thread. After the first activation, readCof repeatedly runs device probes and then
 * HIDManage.fineDevice. Its callback either calls findDevice, which picks a handler by
 * VIDPID.PID_Current, loads the configuration and shows the matching panel, or removes those
 * panels and shows the home view. A second thread checks for a newer tool version and then sets
 * isCheckforUpdate, which loadNewFirmwareVersion waits on before it asks the server for controller
 * firmware. Worker threads reach the UI through Control.Invoke, which runs the delegate
 * immediately when already on the UI thread, so the helpers can safely call each other. Closing
 * stops the polling, hides the form and ends the process from a background thread.
 */
using Advance.Advances;
using Advance.AdvancesManage;
using Advance.AdvancesUI;
using Advance.ConfidentialData;
using Advance.Data;
using Advance.Hid;
using Advance.PanelView;
using Advance.Properties;
using Advance.Strings;
using Advance.Tools;
using Advance.View;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace Advance
{
    /// <summary>
    /// Stacks full-size panels over one fixed client area. The 33-pixel toolbar sits at y=1 and
    /// mainContainer sits at (1,33) with 809 rows, so 1+33+809 = 843 fills the 843-pixel client
    /// height. The overlay panels sit at (1,34) with 807 rows, and only the ones set Visible show.
    /// </summary>
    public class HomeController : Form
    {
        /// <summary>
        /// Minimize button. It is created only by initMinUI.
        /// </summary>
        private PictureBox min;

        private PictureBox close;

        /// <summary>
        /// One-shot guard so that the worker threads are started on the first Activated event only.
        /// </summary>
        private bool isFirstLoad = false;

        /// <summary>
        /// Parent of mainView and bottomMenuBar. Hiding it hides both.
        /// </summary>
        private MainContainer mainContainer;

        /// <summary>
        /// Null means no main view is built. removeMainView resets it to null so that initMainView
        /// builds a fresh one on the next device load.
        /// </summary>
        private MainFunctionView mainView;

        private SelectGamePad selectGamePad;

        private HomeView homeView;

        private SelectPlatformForSN30Plus selectPlatformSN30Plus;

        private SelectPlatformForArcadeStick selectPlatformForArcadeStick;

        public BottomMenuBar bottomMenuBar;

        public USBAdapterManual adapterManual;

        /// <summary>
        /// Drag state for the toolbar. It is set on a left-button press and cleared on release.
        /// </summary>
        private bool isMouseDown;

        /// <summary>
        /// Form location and cursor screen position captured at the start of a drag. The move
        /// handler offsets the form from these.
        /// </summary>
        private Point FormLocation;

        private Point mouseOffset;

        /// <summary>
        /// Polling thread running readCof. Close_Click aborts it and clears this field.
        /// </summary>
        private Thread readCofing;

        /// <summary>
        /// Set once checkToolUpdate finishes. loadNewFirmwareVersion spins until it is true, so the
        /// firmware query waits for the tool-version check.
        /// </summary>
        public bool isCheckforUpdate;

        /// <summary>
        /// Cleared when a firmware query starts. It is set when the updater view is shown or an
        /// Autoupdate process is already running.
        /// </summary>
        public bool isGamePadUpdate;

        /// <summary>
        /// Firmware updater window created by loadNewVersion. removeUpdateView closes it unless the
        /// user has started an update in it.
        /// </summary>
        private S_ControllerUpdaterView updateView;

        /// <summary>
        /// Makes isSN30PlusSaveDefault save the defaults only once per form instance.
        /// </summary>
        private bool isfirstSaveDefault=false;

        private IContainer components = null;

        private S_FramePanel toolbar;

        private Label label1;

        private PictureBox pictureBox5;

        /// <summary>
        /// ORs a fixed extended-window-style bit into the parameters from the base class. These
        /// parameters are read when the window handle is created.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                createParams.ExStyle |= 33554432;
                return createParams;
            }
        }

        /// <summary>
        /// RGB channel value (10,10,10) for the one-pixel border drawn in HomeController_Paint.
        /// colorA supplies its alpha.
        /// </summary>
        private int color = 10;

        private int colorA = S_Const.marginLinecolorA;

        /// <summary>
        /// Set by checkToolUpdate: false when the server lists a newer tool version, true when its
        /// list is empty.
        /// </summary>
        public bool isAppLastVersion = true;

        /// <summary>
        /// The order of these calls matters. InitializeComponent creates toolbar before initClose
        /// adds the close button to it. initMainContainer must run before initbottomMenuBar, which
        /// adds the bar into mainContainer. changeserver chooses the update address before any
        /// version check runs.
        /// </summary>
        public HomeController()
        {
            InitializeComponent();
            changeserver();
            initClose();
            initSelectPlatformForm();
            initHomeView();
            initMainContainer();
            initbottomMenuBar();
            initUSBAdapterManual();
            // Lets the Ultimate adapter code rebuild and show the main view through this form.
            UltmateAdvance.Instance.reloadMainDelegate = UltmateAdvanceReloadmainDelegate;
            label1.Font = Tools.Tools.getEnglishFont(10f);
            label1.UseCompatibleTextRendering = !Tools.Tools.IsChineseSimple();
            label1.Text = S_Strings.getAppName();
            Text = S_Strings.getAppName();
            FormClosing += HomeController_FormClosing;
        }

        /// <summary>
        /// Sends every form close, including closes from the system menu or Alt+F4, through the
        /// same shutdown path as the close button.
        /// </summary>
        private void HomeController_FormClosing(object sender, FormClosingEventArgs e)
        {
            Close_Click(null, null);
        }

        /// <summary>
        /// Places the minimize button one button-width left of where initClose puts close. For
        /// example, with a Width of 1255 and a 30-pixel image, x = 1255 - 60 - 10 = 1185.
        /// </summary>
        private void initMinUI()
        {
            min = new PictureBox();
            min.Image = Resources.min;
            min.Size = min.Image.Size;
            min.Location = new Point(base.Width - 2 * min.Size.Width - 10, 0);
            min.MouseLeave += Min_MouseLeave;
            min.MouseEnter += Min_MouseEnter;
            toolbar.Controls.Add((Control)min);
        }

        /// <summary>
        /// Anchors the close button 10 pixels from the right edge of the form at the top of the
        /// toolbar. Its Click runs the full shutdown in Close_Click.
        /// </summary>
        private void initClose()
        {
            close = new PictureBox();
            close.Image = Resources.close;
            close.Size = close.Image.Size;
            close.Location = new Point(base.Width - close.Size.Width - 10, 0);
            close.MouseEnter += Close_MouseEnter;
            close.MouseLeave += Close_MouseLeave;
            close.Click += Close_Click;
            toolbar.Controls.Add((Control)close);
        }

        private void initMainContainer()
        {
            mainContainer = new MainContainer();
            mainContainer.Location = new Point(1, 33);
            mainContainer.Size = new Size(1253, 809);
            mainContainer.Visible=false;
            Controls.Add((Control)mainContainer);
            mainContainer.BringToFront();
        }

        /// <summary>
        /// Builds the main function view the first time it is needed. The null check runs on the
        /// calling thread, and construction runs on the UI thread. For the USB_Ultimate product it
        /// also creates the gamepad selection overlay. The view starts hidden, and
        /// settMainViewVisible shows it.
        /// </summary>
        public void initMainView()
        {
            if (mainView == null)
            {
                Invoke((MethodInvoker)delegate
                {
                    initSelectGamePad();
                    mainView = new MainFunctionView();
                    mainView.Location = new Point(0, 0);
                    // 753 rows leave room for bottomMenuBar, which initbottomMenuBar places at
                    // y=753 with 54 rows, 807 in total.
                    mainView.Size = new Size(1253, 753);
                    mainView.Visible=false;
                    mainContainer.Controls.Add((Control)mainView);
                });
            }
        }

        /// <summary>
        /// Does nothing until initMainView has run. Otherwise it toggles mainContainer, mainView
        /// and the bottom bar together.
        /// </summary>
        public void settMainViewVisible(bool Visible)
        {
            Invoke((MethodInvoker)delegate
            {
                if (mainView != null)
                {
                    mainContainer.Visible=Visible;
                    mainView.Visible=Visible;
                    setbottomMenuBarVisible(Visible);
                }
            });
        }

        private void initHomeView()
        {
            if (homeView == null)
            {
                homeView = new HomeView();
                homeView.Location = new Point(1, 34);
                homeView.Size = new Size(1253, 807);
                homeView.Visible=true;
                Controls.Add(homeView);
            }
        }

        /// <summary>
        /// Created hidden in the constructor. findSN30PlusDevice and gobackSN30Plus show it.
        /// </summary>
        private void initSelectPlatformForm()
        {
            if (selectPlatformSN30Plus == null)
            {
                selectPlatformSN30Plus = new SelectPlatformForSN30Plus();
                selectPlatformSN30Plus.Location = new Point(1, 34);
                selectPlatformSN30Plus.Size = new Size(1253, 807);
                selectPlatformSN30Plus.Visible=false;
                Controls.Add(selectPlatformSN30Plus);
            }
        }

        /// <summary>
        /// Unlike the other overlays, this one is shown as soon as it is created. It is built only
        /// once.
        /// </summary>
        private void initSelectPlatformForArcadeStick()
        {
            Invoke((MethodInvoker)delegate
            {
                if (selectPlatformForArcadeStick == null)
                {
                    selectPlatformForArcadeStick = new SelectPlatformForArcadeStick();
                    selectPlatformForArcadeStick.Location = new Point(1, 34);
                    selectPlatformForArcadeStick.Size = new Size(1253, 807);
                    selectPlatformForArcadeStick.Visible=true;
                    Controls.Add(selectPlatformForArcadeStick);
                }
            });
        }

        public void setselectPlatformSN30PlusVisible(bool isVisible)
        {
            Invoke((MethodInvoker)delegate
            {
                if (selectPlatformSN30Plus != null)
                {
                    selectPlatformSN30Plus.Visible=isVisible;
                }
            });
        }

        public void setselectPlatformArcadeStickVisible(bool isVisible)
        {
            Invoke((MethodInvoker)delegate
            {
                if (selectPlatformForArcadeStick != null)
                {
                    selectPlatformForArcadeStick.Visible=isVisible;
                }
            });
        }

        private void HomeViewVisible(bool isVisible)
        {
            Invoke((MethodInvoker)delegate
            {
                if (homeView != null)
                {
                    homeView.Visible=isVisible;
                }
            });
        }

        /// <summary>
        /// Only applies when the current PID is PID_USB_Ultimate. The overlay gets a back-reference
        /// to this form and is raised above the other controls.
        /// </summary>
        private void initSelectGamePad()
        {
            if (VIDPID.PID_Current == VIDPID.PID_USB_Ultimate && selectGamePad == null)
            {
                selectGamePad = new SelectGamePad();
                selectGamePad.home = this;
                selectGamePad.Location = new Point(1, 34);
                selectGamePad.Size = new Size(1253, 753);
                selectGamePad.Visible=false;
                Controls.Add(selectGamePad);
                selectGamePad.BringToFront();
            }
        }

        private void initbottomMenuBar()
        {
            bottomMenuBar = new BottomMenuBar();
            bottomMenuBar.Location = new Point(0, 753);
            bottomMenuBar.Size = new Size(1251, 54);
            bottomMenuBar.Visible=false;
            mainContainer.Controls.Add((Control)bottomMenuBar);
            bottomMenuBar.BringToFront();
        }

        /// <summary>
        /// When the bar becomes visible it also refreshes its platform and gamepad display through
        /// setUSBPlatformAndGamepad.
        /// </summary>
        private void setbottomMenuBarVisible(bool isVisible)
        {
            Invoke((MethodInvoker)delegate
            {
                if (bottomMenuBar != null)
                {
                    bottomMenuBar.Visible=isVisible;
                    if (bottomMenuBar.Visible)
                    {
                        bottomMenuBar.setUSBPlatformAndGamepad();
                    }
                }
            });
        }

        private void initUSBAdapterManual()
        {
            if (adapterManual == null)
            {
                adapterManual = new USBAdapterManual();
                adapterManual.Location = new Point(1, 34);
                adapterManual.Size = new Size(1253, 807);
                adapterManual.Visible=false;
                Controls.Add(adapterManual);
                adapterManual.BringToFront();
            }
        }

        /// <summary>
        /// Creates the adapter manual if it has been removed, so callers can use adapterManual
        /// right after this returns.
        /// </summary>
        public void setUSBAdapterManualVisible(bool isVisible)
        {
            Invoke((MethodInvoker)delegate
            {
                if (adapterManual == null)
                {
                    initUSBAdapterManual();
                }
                adapterManual.Visible=isVisible;
            });
        }

        /// <summary>
        /// Shows the manual and then its reconnect screen. These are two separate Invoke calls, and
        /// the first creates the manual if needed.
        /// </summary>
        public void setBackConnectVisible()
        {
            setUSBAdapterManualVisible(isVisible: true);
            Invoke((MethodInvoker)delegate
            {
                adapterManual.showBackConnect();
            });
        }

        private void DetectionController()
        {
            Invoke((MethodInvoker)delegate
            {
                if (mainView != null)
                {
                    mainView.Visible=false;
                }
            });
        }

        /// <summary>
        /// Runs on each poll. It acts only for the Ultimate adapter and only when getHidWirteRead()
        /// returns false.
        /// </summary>
        private void disConnect()
        {
            if (VIDPID.PID_Current == VIDPID.PID_USB_Ultimate && !ConfidentialData.ConfidentialData.getHidWirteRead())
            {
                disConnectInMain();
                disConnectInAdapterManual();
            }
        }

        /// <summary>
        /// The gamepad check runs on the polling thread before Invoke, so the HID query does not
        /// block the UI. The view is removed only if it is still visible and no gamepad is
        /// connected. The user is then sent to the reconnect screen.
        /// </summary>
        private void disConnectInMain()
        {
            if (mainView != null)
            {
                bool ishasGamepad = UltmateAdvance.Instance.ishasGamePadConnecting();
                base.Invoke((MethodInvoker)delegate
                {
                    if (mainView != null && mainView.Visible && !ishasGamepad)
                    {
                        removeMainView();
                        setUSBAdapterManualVisible(isVisible: true);
                        adapterManual.showBackConnect();
                    }
                });
            }
        }

        /// <summary>
        /// Steps the setup manual back to step 2 when all of these hold: the manual is visible, the
        /// reconnect screen exists but is hidden, the user is past step 2, and no gamepad is
        /// connected.
        /// </summary>
        private void disConnectInAdapterManual()
        {
            if (adapterManual != null)
            {
                bool ishasGamepad = UltmateAdvance.Instance.ishasGamePadConnecting();
                base.Invoke((MethodInvoker)delegate
                {
                    if (adapterManual.Visible && adapterManual.backConnect != null && !adapterManual.backConnect.Visible && adapterManual.getCurrentStep() > 2 && !ishasGamepad)
                    {
                        adapterManual.show2setp();
                    }
                });
            }
        }

        /// <summary>
        /// Called on each poll for the Ultimate adapter. It passes BackConnectDelegate, which is
        /// called with the reconnect outcome.
        /// </summary>
        private void BackConnect()
        {
            if (VIDPID.PID_Current == VIDPID.PID_USB_Ultimate && adapterManual != null)
            {
                adapterManual.isShowBackConnect(BackConnectDelegate);
            }
        }

        private void RefreshConnectStatus()
        {
            if (VIDPID.PID_Current == VIDPID.PID_USB_Ultimate)
            {
                UltmateAdvance.Instance.RefreshConnectStatus();
            }
        }

        private void RemoveUltmate()
        {
            if (adapterManual != null)
            {
                setUSBAdapterManualVisible(isVisible: false);
            }
        }

        /// <summary>
        /// If the reconnect outcome is BackConnectStatus_Self, the configuration is read back and
        /// reloaded. For any other outcome the manual is reopened at step 3.
        /// </summary>
        public void BackConnectDelegate(USBAdapterManual.BackConnectStatus status)
        {
            if (status == USBAdapterManual.BackConnectStatus.BackConnectStatus_Self)
            {
                UltmateAdvance.Instance.readAdvanceAndReload();
                Console.WriteLine("BackConnectStatus_Self");
            }
            else
            {
                Console.WriteLine("BackConnectStatus_NotSelf");
                setUSBAdapterManualVisible(isVisible: true);
                Invoke((MethodInvoker)delegate
                {
                    adapterManual.show3step();
                });
            }
        }

        /// <summary>
        /// Three outcomes for the Xcloud product. A flag equal to enableFlag hides the mask over
        /// mainContainer. A flag equal to readenableFlagError only increments the error counter and
        /// leaves the mask as it was. Any other value shows the mask.
        /// </summary>
        private void readxCloundFlag()
        {
            if (VIDPID.PID_Current == VIDPID.PID_Xcloud)
            {
                uint flag = XcloudAdvance.Instance.getflag();
                if (flag == XcloudAdvanceUI.Instance.enableFlag)
                {
                    Invoke((MethodInvoker)delegate
                    {
                        mainContainer.hideMask();
                    });
                    return;
                }
                if (flag == XcloudAdvanceUI.Instance.readenableFlagError)
                {
                    XcloudAdvance.Instance.flagErrorCount++;
                    return;
                }
                Invoke((MethodInvoker)delegate
                {
                    mainContainer.showMask();
                });
            }
        }

        /// <summary>
        /// Runs on readCofing until it is aborted. While S_Boot.isUpdateing is set, the probes are
        /// skipped and the thread waits 1000 ms. Device discovery still runs after that wait. Each
        /// pass then sleeps for the period from getDelayTimer.
        /// </summary>
        private void readCof()
        {
            while (true)
            {
                if (S_Boot.isUpdateing)
                {
                    Thread.Sleep(1000);
                }
                else
                {
                    AutoDinput();
                    HIDManage.readGamePadVersion();
                    BackConnect();
                    disConnect();
                    RefreshConnectStatus();
                    readxCloundFlag();
                }
                HIDManage.fineDevice(HIDManageDelegate);
                Thread.Sleep(getDelayTimer());
            }
        }

        /// <summary>
        /// Poll period in milliseconds: 200 for Xcloud, 500 for the USB Ultimate adapter, and 1000
        /// for any other PID.
        /// </summary>
        private int getDelayTimer()
        {
            if (VIDPID.PID_Current == VIDPID.PID_Xcloud)
            {
                return 200;
            }
            if (VIDPID.PID_Current == VIDPID.PID_USB_Ultimate)
            {
                return 500;
            }
            return 1000;
        }

        private void AutoDinput()
        {
            Xinput.start(null);
            Switch.AutoDinput();
            DS4.AutoDinput();
        }

        /// <summary>
        /// On success, loads the detected device and hides the home view. On any other callback
        /// value, it closes an idle updater, removes the main view, hides the adapter manual and
        /// shows the home view again.
        /// </summary>
        public void HIDManageDelegate(HIDManage.HIDManageCallback callback)
        {
            if (callback == HIDManage.HIDManageCallback.HIDManageCallbackSuccess)
            {
                findDevice();
                HomeViewVisible(isVisible: false);
                return;
            }
            removeUpdateView();
            removeDevice();
            RemoveUltmate();
            HomeViewVisible(isVisible: true);
        }

        /// <summary>
        /// Only one branch matches, because each compares PID_Current with a different constant.
        /// After loading, it requests firmware information for the version reported by HIDManage.
        /// This blocks the calling thread until the tool-version check has finished.
        /// </summary>
        public void findDevice()
        {
            if (VIDPID.PID_Current == VIDPID.PID_SN30Plus)
            {
                if (!HIDManage.isSN30PlusOldHid())
                {
                    findSN30PlusDevice();
                }
                else
                {
                    findSN30PlusOLDDevice();
                }
            }
            if (VIDPID.PID_Current == VIDPID.PID_Xcloud)
            {
                findXcloud();
            }
            if (VIDPID.PID_Current == VIDPID.PID_USB_Ultimate)
            {
                findUltmateAdapter();
            }
            if (VIDPID.PID_Current == VIDPID.PID_ArcadeStick)
            {
                findArcadeStick();
            }
            loadNewFirmwareVersion(HIDManage.gamePadVersion);
        }

        /// <summary>
        /// Switches the report mode with s_swichReport(0), the opposite of the 1 sent on close. It
        /// then selects the SN30Plus data sets in AdvanceManage. When the configuration reads
        /// successfully it shows the platform selection instead of the main view.
        /// </summary>
        public void findSN30PlusDevice()
        {
            S_ReadKey.s_swichReport(0);
            AdvanceManage.Instance.setBasicAdvance(SN30PlusAdvance.Instance);
            AdvanceManage.Instance.setBasicAdvanceUIData(SN30PlusAdvanceUI.Instance);
            if (AdvanceManage.Instance.readReadconfigure(null))
            {
                setselectPlatformSN30PlusVisible(isVisible: true);
            }
        }

        /// <summary>
        /// For the old HID variant, the configuration is read between EnableHidWirteRead and
        /// unEnableHidWirteRead and saved locally. The main view then opens directly, with the
        /// bottom bar in its old layout.
        /// </summary>
        public void findSN30PlusOLDDevice()
        {
            ConfidentialData.ConfidentialData.EnableHidWirteRead();
            ConfidentialData.ConfidentialData.Readconfigure();
            ConfidentialData.ConfidentialData.unEnableHidWirteRead();
            Tools.AdvanceConfigure.saveAdvanceConfigure();
            initMainView();
            settMainViewVisible(Visible: true);
            Invoke((MethodInvoker)delegate
            {
                bottomMenuBar.loadOld();
            });
        }

        public void firstLoadUltmate()
        {
            setUSBAdapterManualVisible(isVisible: true);
            Invoke((MethodInvoker)delegate
            {
                adapterManual.show1step();
            });
        }

        /// <summary>
        /// On a successful configuration read, it opens the main view, switches the bottom bar to
        /// Xcloud mode and refreshes the configuration UI.
        /// </summary>
        public void findXcloud()
        {
            S_ReadKey.s_swichReport(0);
            AdvanceManage.Instance.setBasicAdvance(XcloudAdvance.Instance);
            AdvanceManage.Instance.setBasicAdvanceUIData(XcloudAdvanceUI.Instance);
            if (AdvanceManage.Instance.readReadconfigure(null))
            {
                initMainView();
                settMainViewVisible(true);
                Invoke((MethodInvoker)delegate
                {
                    setbottomMenuBarVisible(true);
                    bottomMenuBar.setXcloud();
                    AdvanceConfigureUI.AdvanceConfigureUIRefresh();
                });
            }
        }

        /// <summary>
        /// Chooses what the adapter shows. On a first load, a supported connected gamepad goes to
        /// manual step 3, otherwise to step 1. A connected gamepad of the same type as last time
        /// reloads its configuration if it is supported, otherwise it goes to the reconnect screen.
        /// A supported gamepad of a different type goes to step 3, and an unsupported one is only
        /// logged. With no gamepad connected, it shows the reconnect screen.
        /// </summary>
        private void findUltmateAdapter()
        {
            S_ReadKey.s_swichReport(0);
            UltmateAdvance.Instance.RefreshConnectStatus();
            if (UltmateAdvance.Instance.isFirstLoad())
            {
                UltmateAdvance.ConnectStatus connectStatus = UltmateAdvance.Instance.getConnectingGamepad();
                if (UltmateAdvance.Instance.isUltmateSupportedGamepad(connectStatus.gamepad_type_connecting))
                {
                    loadadapterManualSetp3();
                }
                else
                {
                    firstLoadUltmate();
                }
            }
            else if (UltmateAdvance.Instance.ishasGamePadConnecting())
            {
                UltmateAdvance.ConnectStatus connectStatus = UltmateAdvance.Instance.getConnectingGamepad();
                if (connectStatus.gamepad_type_connecting == connectStatus.gamepad_type_lastconnect)
                {
                    if (UltmateAdvance.Instance.isUltmateSupportedGamepad(connectStatus.gamepad_type_connecting))
                    {
                        UltmateAdvance.Instance.readAdvanceAndReload();
                    }
                    else
                    {
                        setBackConnectVisible();
                    }
                }
                else if (UltmateAdvance.Instance.isUltmateSupportedGamepad(connectStatus.gamepad_type_connecting))
                {
                    setUSBAdapterManualVisible(isVisible: true);
                    Invoke((MethodInvoker)delegate
                    {
                        adapterManual.show3step();
                    });
                }
                else
                {
                    Console.WriteLine("连接的 不支持的手柄");
                }
            }
            else
            {
                setBackConnectVisible();
            }
        }

        private void findArcadeStick()
        {
            S_ReadKey.s_swichReport(0);
            AdvanceManage.Instance.setBasicAdvance(ArcadeStickAdvance.Instance);
            AdvanceManage.Instance.setBasicAdvanceUIData(ArcadeStickAdvanceUI.Instance);
            if (AdvanceManage.Instance.readReadconfigure(null))
            {
                initMainView();
                settMainViewVisible(true);
            }
        }

        public void loadadapterManualSetp3()
        {
            setUSBAdapterManualVisible(isVisible: true);
            Invoke((MethodInvoker)delegate
            {
                adapterManual.show3step();
            });
        }

        /// <summary>
        /// Same pattern as the other find methods, but it returns the read result and changes no
        /// visible panels.
        /// </summary>
        public bool findUltimateDevice()
        {
            AdvanceManage.Instance.setBasicAdvance(UltmateAdvance.Instance);
            AdvanceManage.Instance.setBasicAdvanceUIData(UltmateAdvanceUI.Instance);
            return AdvanceManage.Instance.readReadconfigure(null);
        }

        public void removeDevice()
        {
            Invoke((MethodInvoker)delegate
            {
                removeMainView();
            });
        }

        /// <summary>
        /// An updater window in which the user clicked update is left open, so a running update is
        /// not interrupted by a disconnect.
        /// </summary>
        public void removeUpdateView()
        {
            Invoke((MethodInvoker)delegate
            {
                if (updateView != null && !updateView.isClickUpdate)
                {
                    updateView.Close();
                }
            });
        }

        /// <summary>
        /// Called through UltmateAdvance.Instance.reloadMainDelegate. initMainView and
        /// settMainViewVisible also use Invoke, and this works because they are already on the UI
        /// thread here.
        /// </summary>
        private void UltmateAdvanceReloadmainDelegate()
        {
            Invoke((MethodInvoker)delegate
            {
                initMainView();
                settMainViewVisible(Visible: true);
                if (adapterManual != null)
                {
                    adapterManual.hideBackConnect();
                }
            });
        }

        /// <summary>
        /// Draws a one-pixel border on all four sides, because the form has no system border. The
        /// colour is ARGB (colorA, 10, 10, 10).
        /// </summary>
        private void HomeController_Paint(object sender, PaintEventArgs e)
        {
            Rectangle rect = new Rectangle(0, 0, base.Width, base.Height);
            ControlPaint.DrawBorder(e.Graphics, rect, Color.FromArgb(colorA, color, color, color), 1, ButtonBorderStyle.Solid, Color.FromArgb(colorA, color, color, color), 1, ButtonBorderStyle.Solid, Color.FromArgb(colorA, color, color, color), 1, ButtonBorderStyle.Solid, Color.FromArgb(colorA, color, color, color), 1, ButtonBorderStyle.Solid);
        }

        private void toolbar_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                isMouseDown = true;
                FormLocation = Location;
                mouseOffset = Control.MousePosition;
            }
        }

        private void toolbar_MouseUp(object sender, MouseEventArgs e)
        {
            isMouseDown = false;
        }

        /// <summary>
        /// Moves the form by the cursor's travel since the press. For example, with the form at
        /// (100,100) and a press at (300,110), moving the cursor to (350,130) gives dx=-50 and
        /// dy=-20, so the form moves to (150,120).
        /// </summary>
        private void toolbar_MouseMove(object sender, MouseEventArgs e)
        {
            int dx = 0;
            int dy = 0;
            if (isMouseDown)
            {
                Point mousePosition = Control.MousePosition;
                dx = mouseOffset.X - mousePosition.X;
                dy = mouseOffset.Y - mousePosition.Y;
                Location = new Point(FormLocation.X - dx, FormLocation.Y - dy);
            }
        }

        /// <summary>
        /// Starts the polling thread and the tool-update check on the first activation only. Both
        /// are foreground threads, which keeps the process alive until exit kills it.
        /// </summary>
        private void HomeController_Activated(object sender, EventArgs e)
        {
            if (!isFirstLoad)
            {
                isFirstLoad = true;
                readCofing = new Thread(readCof);
                readCofing.IsBackground=false;
                readCofing.Start();
                S_KeyMappings.Instance.RefreshUI();
                Thread thread = new Thread(checkToolUpdate);
                thread.IsBackground=false;
                thread.Start();
            }
        }

        private void HomeController_Deactivate(object sender, EventArgs e)
        {
        }

        private void Min_MouseEnter(object sender, EventArgs e)
        {
            min.Image = Resources.min_focus;
        }

        private void Min_MouseLeave(object sender, EventArgs e)
        {
            min.Image = Resources.min;
        }

        /// <summary>
        /// Runs on a background thread after the window is hidden. If changeModeType is 1 or the
        /// device is Xcloud, the process is killed at once. Otherwise AutoDinput is called with the
        /// current mode, and there is a 100 ms pause before the kill.
        /// </summary>
        private void exit()
        {
            if (VIDPID.PID_Current == VIDPID.PID_SN30Plus)
            {
                SN30PlusAdvanceUI.Instance.setChangePlatform();
            }
            if (1 == S_ChangeModeTools.changeModeType || VIDPID.PID_Current == VIDPID.PID_Xcloud)
            {
                Process.GetCurrentProcess().Kill();
            }
            else
            {
                DinputHid.AutoDinput(S_ChangeModeTools.changeModeType);
                DinputHid.AutoDinput(S_ChangeModeTools.changeModeType);
                Thread.Sleep(100);
                S_ChangeModeTools.changeModeType = 2;
                Process.GetCurrentProcess().Kill();
            }
        }

        /// <summary>
        /// Stops polling first so that no probe touches controls while the form goes away. It then
        /// stops the home view timer, hides the window and sends report mode 1. The process is
        /// ended in exit, on a thread marked background so it does not itself keep the process
        /// alive.
        /// </summary>
        private void Close_Click(object sender, EventArgs e)
        {
            readCofing.Abort();
            readCofing=null;
            homeView.t.Stop();
            Hide();
            S_ReadKey.s_swichReport(1);
            Thread thread = new Thread(exit);
            thread.IsBackground=true;
            thread.Start();
        }

        private void Close_MouseLeave(object sender, EventArgs e)
        {
            close.Image = Resources.close;
        }

        private void Close_MouseEnter(object sender, EventArgs e)
        {
            close.Image = Resources.close_focus;
        }

        /// <summary>
        /// Stores the tool version from S_Const.appVersion as the four bytes of an int in
        /// data\versions.txt. OpenOrCreate writes over the start of an existing file. A version
        /// that does not parse as an int, or a failed write, ends in the permission message box.
        /// </summary>
        private void writeVersion()
        {
            try
            {
                using (BinaryWriter binaryWriter = new BinaryWriter(new FileStream(Application.StartupPath + "\\data\\versions.txt", FileMode.OpenOrCreate), Encoding.Unicode))
                {
                    byte[] bytes = BitConverter.GetBytes(int.Parse(S_Const.appVersion));
                    binaryWriter.Write(bytes);
                }
            }
            catch (Exception)
            {
                MessageBox.Show("File does not have permission");
            }
        }

        /// <summary>
        /// Swaps in a downloaded updater. Running Autoupdate processes are killed first, because
        /// Windows will not delete an executable that is running. If Autoupdate_tmp.exe exists,
        /// Autoupdate.exe is deleted and the temporary file renamed to take its place. Each step
        /// pauses 300 ms, and each failure is only logged.
        /// </summary>
        private void updateAutoupdate()
        {
            try
            {
                Process[] processes = Process.GetProcessesByName("Autoupdate");
                foreach (Process process in processes)
                {
                    if (process.ProcessName.Equals("Autoupdate"))
                    {
                        process.Kill();
                        Thread.Sleep(300);
                    }
                }
            }
            catch
            {
                Console.WriteLine("Autoupdate not existent");
            }
            try
            {
                if (!File.Exists(Application.StartupPath+"/data/Autoupdate_tmp.exe")){
                    Console.WriteLine("Autoupdate_tmp.exe文件不存在");
                }
                else
                {
                    try
                    {
                        File.Delete(Application.StartupPath+"/data/Autoupdate.exe");
                        Thread.Sleep(300);                    
                        try
                        {
                            File.Move(Application.StartupPath+"/data/Autoupdate_tmp.exe", Application.StartupPath+"/data/Autoupdate.exe");
                            Thread.Sleep(300);
                        }
                        catch
                        {
                            Console.WriteLine("替换名字错误");
                        }
                    }
                    catch
                    {
                        Console.WriteLine("删除 Autoupdate.exe 错误");
                    }
                }
            }
            catch
            {
                Console.WriteLine("Autoupdate_tmp.exe 错误");
            }
            
        }

        /// <summary>
        /// Runs once on its own thread after the first activation. An empty server reply still sets
        /// isCheckforUpdate, so the firmware query in loadNewFirmwareVersion can proceed. A reply
        /// with msgState 1 and at least one list entry starts Autoupdate.exe from the data folder
        /// and clears isAppLastVersion.
        /// </summary>
        private void checkToolUpdate()
        {
            updateAutoupdate();
            writeVersion();
            HttpTool httpTool = new HttpTool(S_Const.loadVersionAddress);
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            dictionary.Add("type", "2");
            dictionary.Add("version", S_Const.appVersion);
            string s = httpTool.Post("firmware/loadNewToolUpdateVersion", dictionary);
            if (s.Length == 0)
            {
                isCheckforUpdate=true;
                return;
            }
            FirmwareMessage msg = HttpTool.JsonToObject<FirmwareMessage>(s);
            try
            {
                Invoke((MethodInvoker)delegate
                {
                    isCheckforUpdate=true;
                    if (msg.msgState == 1)
                    {
                        if (msg.list.Count >= 1)
                        {
                            Console.WriteLine("有新的版本更新！！ ");
                            Process process = new Process();
                            process.StartInfo.FileName = "Autoupdate.exe";
                            process.StartInfo.WorkingDirectory = Application.StartupPath + "\\data";
                            process.StartInfo.CreateNoWindow=true;
                            process.Start();
                            isAppLastVersion=false;
                        }else{
                            isAppLastVersion=true;
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                isCheckforUpdate=true;
                Console.WriteLine("e::::{0}", ex.Message);
            }
        }

        /// <summary>
        /// Blocks the calling thread, usually the polling thread, until checkToolUpdate sets
        /// isCheckforUpdate. It then builds the request: type 25 by default, 29 for USB Ultimate,
        /// 31 for Xcloud and 33 for ArcadeStick. The beta fields are added per
        /// S_Const.isLoadBetaFirmware. A version of 0 sends no request.
        /// </summary>
        private void loadNewFirmwareVersion(float version)
        {
            do
            {

            }while (!isCheckforUpdate);
            int type = 25;
            if (VIDPID.PID_Current == VIDPID.PID_USB_Ultimate)
            {
                type = 29;
            }
            if (VIDPID.PID_Current == VIDPID.PID_Xcloud)
            {
                type = 31;
            }
            if (VIDPID.PID_Current == VIDPID.PID_ArcadeStick)
            {
                type = 33;
            }
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            dictionary.Add("type", type.ToString());
            dictionary.Add("version", version.ToString());
            if (S_Const.isLoadBetaFirmware)
            {
                dictionary.Add("beta", HIDManage.beta.ToString());
                dictionary.Add("isLoadBeta","1");
            }
            else
            {
                dictionary.Add("beta", "0");
                dictionary.Add("isLoadBeta","0");
            }

            if (version != 0f)
            {
                Thread thread = new Thread(loadNewVersion);
                thread.IsBackground=false;
                thread.Start(dictionary);
            }
        }

        /// <summary>
        /// Runs on its own thread with the dictionary from loadNewFirmwareVersion. If an Autoupdate
        /// process is already running, no updater window is opened. Otherwise the window is created
        /// for the same type value and placed using the foreground window's rectangle.
        /// </summary>
        private void loadNewVersion(object msg)
        {
            isGamePadUpdate=false;
            Dictionary<string, string> dictionary = (Dictionary<string, string>)msg;
            HttpTool httpTool = new HttpTool(S_Const.loadVersionAddress);
            string s = httpTool.Post("firmware/loadNewVersion", dictionary);
            if (s.Length == 0)
            {
                return;
            }
            FirmwareMessage firmwareMessage = HttpTool.JsonToObject<FirmwareMessage>(s);
            try
            {
                Invoke((MethodInvoker)delegate
                {
                    if (firmwareMessage.msgState == 1 && firmwareMessage.list.Count >= 1)
                    {
                        Process[] processes = Process.GetProcessesByName("Autoupdate");
                        foreach (Process process in processes)
                        {
                            if (process.ProcessName.Contains("Autoupdate"))
                            {
                                isGamePadUpdate=true;
                                return;
                            }
                        }
                        updateView = new S_ControllerUpdaterView();
                        updateView.StartPosition = FormStartPosition.Manual;
                        updateView.setType(int.Parse(dictionary["type"]));
                        updateView.TopMost=true;
                        IntPtr foregroundWindow = Advance.Tools.Tools.GetForegroundWindow();
                        Tools.Tools.RECT lpRect = default(Tools.Tools.RECT);
                        Tools.Tools.GetWindowRect(foregroundWindow, ref lpRect);
                        int left = lpRect.Left;
                        int top = lpRect.Top;
                        // Centres the 500x410 updater over a form-sized area. For example, with
                        // Width 1255 and Height 843: x = left + 377.5, which becomes left + 377,
                        // and y = top + 216.5, which becomes top + 216.
                        updateView.Location = new Point((int)((float)left + (float)(base.Width - 500) * 0.5f), (int)((float)top + (float)(base.Height - 410) * 0.5f));
                        updateView.newVersion_message = firmwareMessage;
                        updateView.Show();
                        isGamePadUpdate=true;
                    }
                });
            }
            catch (Exception ex)
            {
                Console.WriteLine("e::::{0}", ex.Message);
            }
        }

        /// <summary>
        /// Hides the child views of mainView and stops their reading work. It must run before
        /// removeMainView clears mainView.
        /// </summary>
        public void closeALLTH()
        {
            if (mainView != null)
            {
                if (mainView.triggerView != null)
                {
                    mainView.triggerView.Visible=false;
                    mainView.triggerView.Visible=false;
                }
                if (mainView.sticksView != null)
                {
                    mainView.sticksView.closeReadKey();
                    mainView.sticksView.closeReadKey();
                }
                if (mainView.palettePS4View != null)
                {
                    mainView.palettePS4View.Visible=false;
                    mainView.palettePS4View.closeTH();
                }
                if (mainView.s_SettingBarView1 != null)
                {
                    mainView.s_SettingBarView1.Visible=false;
                    mainView.s_SettingBarView1.closeDetectionConfigure();
                }
            }
        }

        /// <summary>
        /// Must run on the UI thread. It is called inside Invoke by removeDevice and
        /// disConnectInMain, and it uses mainContainer directly. After detaching and shutting down
        /// the view, it returns to the device's selection screen: the platform picker for new
        /// SN30Plus units, or manual step 3 for the Ultimate adapter.
        /// </summary>
        public void removeMainView()
        {
            mainContainer.Controls.Remove((Control)mainView);
            mainContainer.Visible=false;
            closeALLTH();
            mainView = null;
            setselectPlatformSN30PlusVisible(isVisible: false);
            setbottomMenuBarVisible(isVisible: false);
            gobackSN30Plus();
            gobackUSBAdvance();
        }

        private void gobackSN30Plus()
        {
            if (VIDPID.PID_Current == VIDPID.PID_SN30Plus)
            {
                if (!HIDManage.isSN30PlusOldHid())
                {
                    setselectPlatformSN30PlusVisible(isVisible: true);
                }
            }
        }

        /// <summary>
        /// Shows the ArcadeStick platform overlay only when that is the current PID, and only if
        /// the overlay exists.
        /// </summary>
        private void gobackArcadeStick()
        {
            if (VIDPID.PID_Current == VIDPID.PID_ArcadeStick)
            {
                setselectPlatformArcadeStickVisible(isVisible: true);
            }
        }

        private void gobackUSBAdvance()
        {
            if (VIDPID.PID_Current == VIDPID.PID_USB_Ultimate)
            {
                Invoke((MethodInvoker)delegate
                {
                    initUSBAdapterManual();
                    setUSBAdapterManualVisible(isVisible: true);
                    adapterManual.show3step();
                });
            }
        }

        /// <summary>
        /// Saves the default configuration once. Later calls do nothing because isfirstSaveDefault
        /// stays true.
        /// </summary>
        private void isSN30PlusSaveDefault()
        {
            if (!isfirstSaveDefault)
            {
                isfirstSaveDefault=true;
                AdvanceConfigure.saveDefault();
            }
        }

        /// <summary>
        /// Opens About only when no updater window is alive. isLoadBeta is captured before the
        /// modal dialog. If the dialog changed it, an updater that never got a handle is dropped,
        /// and loadNew runs on a new thread to switch servers and query firmware again.
        /// </summary>
        private void pictureBox5_Click(object sender, EventArgs e)
        {
            if (updateView == null || updateView.IsDisposed)
            {
                AboutDialogbox aboutDialogbox = new AboutDialogbox();
                aboutDialogbox.StartPosition = FormStartPosition.Manual;
                bool isLoadBeta = Settings.Default.isLoadBeta;

                IntPtr foregroundWindow = Advance.Tools.Tools.GetForegroundWindow();
                Tools.Tools.RECT lpRect = default(Tools.Tools.RECT);
                Tools.Tools.GetWindowRect(foregroundWindow, ref lpRect);
                int left = lpRect.Left;
                int top = lpRect.Top;
                // Centres the 513x318 About box the same way as the updater. With Width 1255, x =
                // left + 371. With Height 843, y = top + 262.5, which becomes top + 262.
                int x = (int)((float)left + (float)(base.Width - 513) * 0.5f);
                int y = (int)((float)top + (float)(base.Height - 318) * 0.5f);
                aboutDialogbox.Location = new Point(x, y);
                aboutDialogbox.Text = S_Strings.getAppName();
                aboutDialogbox.home = this;
                aboutDialogbox.ShowDialog();
                if (isLoadBeta != Settings.Default.isLoadBeta)
                {
                    if (updateView!=null && !updateView.IsHandleCreated)
                    {
                        updateView = null;
                    }
                    Thread thread = new Thread(loadNew);
                    thread.IsBackground=false;
                    thread.Start();
                }
            }
        }


        private void pictureBox5_MouseEnter(object sender, EventArgs e)
        {
            pictureBox5.Image = Resources.moreSetting_highlight;
        }

        private void pictureBox5_MouseLeave(object sender, EventArgs e)
        {
            pictureBox5.Image = Resources.moreSetting;
        }

        /// <summary>
        /// Points S_Const.loadVersionAddress at the server for the current beta setting, then
        /// reruns the firmware query. This waits until isCheckforUpdate is set.
        /// </summary>
        public void loadNew()
        {
            changeserver();
            loadNewFirmwareVersion(HIDManage.gamePadVersion);
        }

        /// <summary>
        /// The chosen address is used by every later HttpTool request made in this form.
        /// </summary>
        public void changeserver()
        {
            if (Settings.Default.isLoadBeta)
            {
                S_Const.loadVersionAddress = "http://beta.updates.example:8080";
            }
            else
            {
                S_Const.loadVersionAddress = "http://dl.updates.example:8080";
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the toolbar with the settings icon and title label, both wired to the drag
        /// handlers. It fixes the borderless form at 1255x843 by setting equal minimum and maximum
        /// sizes, and hooks Activated and Paint. The constructor later replaces the title text from
        /// S_Strings.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(HomeController));
            toolbar = new S_FramePanel();
            pictureBox5 = new PictureBox();
            label1 = new Label();
            toolbar.SuspendLayout();
            ((ISupportInitialize)pictureBox5).BeginInit();
            SuspendLayout();
            // 
            // toolbar
            // 
            toolbar.BackColor = Color.WhiteSmoke;
            toolbar.Controls.Add(pictureBox5);
            toolbar.Controls.Add(label1);
            toolbar.Location = new Point(1, 1);
            toolbar.Margin = new Padding(0);
            toolbar.Name = "toolbar";
            toolbar.Size = new Size(1253, 33);
            toolbar.TabIndex = 0;
            toolbar.MouseDown += toolbar_MouseDown;
            toolbar.MouseMove += toolbar_MouseMove;
            toolbar.MouseUp += toolbar_MouseUp;
            // 
            // pictureBox5
            // 
            pictureBox5.Image = Resources.moreSetting;
            pictureBox5.Location = new Point(10, 0);
            pictureBox5.Margin = new Padding(0);
            pictureBox5.Name = "pictureBox5";
            pictureBox5.Size = new Size(26, 32);
            pictureBox5.SizeMode = PictureBoxSizeMode.CenterImage;
            pictureBox5.TabIndex = 1;
            pictureBox5.TabStop = false;
            pictureBox5.Click += pictureBox5_Click;
            pictureBox5.MouseEnter += pictureBox5_MouseEnter;
            pictureBox5.MouseLeave += pictureBox5_MouseLeave;
            // 
            // label1
            // 
            label1.ForeColor = Color.FromArgb(187, 187, 187);
            label1.Location = new Point(42, 1);
            label1.Name = "label1";
            label1.Size = new Size(225, 31);
            label1.TabIndex = 0;
            label1.Text = "八位堂精英软件";
            label1.TextAlign = ContentAlignment.MiddleLeft;
            label1.MouseDown += toolbar_MouseDown;
            label1.MouseMove += toolbar_MouseMove;
            label1.MouseUp += toolbar_MouseUp;
            // 
            // HomeController
            // 
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(1255, 843);
            Controls.Add(toolbar);
            FormBorderStyle = FormBorderStyle.None;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Location = new Point(1, 1);
            MaximumSize = new Size(1255, 843);
            MinimizeBox = false;
            MinimumSize = new Size(1255, 843);
            Name = "HomeController";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "八位堂精英软件";
            Activated += HomeController_Activated;
            Deactivate += HomeController_Deactivate;
            Paint += HomeController_Paint;
            toolbar.ResumeLayout(false);
            ((ISupportInitialize)pictureBox5).EndInit();
            ResumeLayout(false);
        }
    }
}
