using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Advance.AdvancesUI;
using Advance.Data;
using Advance.FunctionView;
using Advance.Hid;
using Advance.Tools;

namespace Advance.View
{
    /// <summary>
    /// The settings screen of a connected controller, 1253x753. The menu bar (0,0, 1253x88)
    /// holds the profile name and the tabs, with the settings bar (Sync, Reset) at its right end.
    /// Below it each tab shows one pair: the controller picture at (0,88, 830x665) and its
    /// settings at (830,88, 423x665). Mapping: ControllerButtonCustomizeView and
    /// ControllerButtonCustomizeDetailsView; sticks: sticksView and sticksDetailsView; triggers:
    /// triggerView and triggerDetailsView (a ControllerSTICKSDetailsView with m_isSTICKS false);
    /// vibration: ControllerSHAKEView and ControllerSHAKEDetailsView; macros: ControllerDefineView
    /// and defineDetailsView; light bar, only for a DualShock 4 on the USB adapter:
    /// palettePS4View and ControllerPalettePS4DetailsView. All of them, and the profile list,
    /// are direct children, as their own Parent casts need. A pair is made the first time its tab
    /// is shown, so its fields are null until then. The views are built for the device connected
    /// when the screen is made; HomeController makes a new screen for each connection.
    /// </summary>
    public class MainFunctionView : UserControl
    {
        public MainMenuBar m_MenuBar;
        public S_SettingBarView s_SettingBarView1;

        public ControllerSTICKSView sticksView;
        public ControllerSTICKSDetailsView sticksDetailsView;
        public ControllerTRIGGERView triggerView;
        public ControllerSTICKSDetailsView triggerDetailsView;
        public ControllerPalettePS4View palettePS4View;
        public ControllerDefineDetailsView defineDetailsView;

        private ControllerButtonCustomizeView customizeView;
        private ControllerButtonCustomizeDetailsView customizeDetailsView;
        private ControllerSHAKEView shakeView;
        private ControllerSHAKEDetailsView shakeDetailsView;
        private ControllerDefineView defineView;
        private ControllerPalettePS4DetailsView palettePS4DetailsView;
        private ProFileView proFileView;

        /// <summary>
        /// The picture and settings view of each tab, by section.
        /// </summary>
        private Dictionary<BasicAdvanceUIData.UNDOType, Control[]> functionViews = new Dictionary<BasicAdvanceUIData.UNDOType, Control[]>();

        private Rectangle leftRect = new Rectangle(0, 88, 830, 665);
        private Rectangle rightRect = new Rectangle(830, 88, 423, 665);

        public MainFunctionView()
        {
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = S_Const.b_MainBackground;
            this.Size = new Size(1253, 753);
            // The highlight colours follow the connected pad.
            S_Const.ChangeStyleColor();

            m_MenuBar = new MainMenuBar();
            m_MenuBar.Location = new Point(0, 0);
            m_MenuBar.Size = new Size(1253, 88);
            Controls.Add(m_MenuBar);

            s_SettingBarView1 = new S_SettingBarView();
            s_SettingBarView1.Location = new Point(rightRect.X, 0);
            s_SettingBarView1.Size = new Size(rightRect.Width, 87);
            Controls.Add(s_SettingBarView1);
            s_SettingBarView1.BringToFront();

            m_MenuBar.addTab("Menu_mapping_new", BasicAdvanceUIData.UNDOType.UNDOTypeMappings);
            if (VIDPID.PID_Current != VIDPID.PID_ArcadeStick)
            {
                m_MenuBar.addTab("Menu_sticks_new", BasicAdvanceUIData.UNDOType.UNDOTypeSticks);
                m_MenuBar.addTab("Menu_triggers_new", BasicAdvanceUIData.UNDOType.UNDOTypeTrigger);
                m_MenuBar.addTab("Menu_vibration_new", BasicAdvanceUIData.UNDOType.UNDOTypeShake);
            }
            m_MenuBar.addTab("Menu_macros_new", BasicAdvanceUIData.UNDOType.UNDOTypeDefine);
            if (UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(UltmateAdvanceUI.Instance.GAMEPAD_PS4))
            {
                m_MenuBar.addTab("Menu_Color_new", BasicAdvanceUIData.UNDOType.UNDOTypePS4LED);
            }

            proFileView = new ProFileView();
            proFileView.Location = new Point(20, 88);
            proFileView.Width = 330;
            proFileView.Visible = false;
            Controls.Add(proFileView);
            proFileView.BringToFront();

            changeFunctionView(BasicAdvanceUIData.UNDOType.UNDOTypeMappings);
        }

        /// <summary>
        /// The button lines of the connected controller's picture. A new list on each call, so
        /// the mapping view and the macro view each hold their own.
        /// </summary>
        private List<S_ButtonLine> buttonLines()
        {
            UltmateAdvanceUI ui = UltmateAdvanceUI.Instance;
            if (VIDPID.PID_Current == VIDPID.PID_Xcloud) return CustomizePosition.getXcloud();
            if (VIDPID.PID_Current == VIDPID.PID_ArcadeStick) return CustomizePosition.getArcadeStick();
            if (VIDPID.PID_Current == VIDPID.PID_Pro2 || VIDPID.isProWired()) return CustomizePosition.getPro2();
            if (VIDPID.PID_Current == VIDPID.PID_Ultimate2_4) return CustomizePosition.getUltimate2_4();
            if (VIDPID.PID_Current == VIDPID.PID_UltimateBT) return CustomizePosition.getUltimateBT();
            if (VIDPID.PID_Current == VIDPID.PID_Ultimate_PC) return CustomizePosition.getUltimate_PC();
            if (ui.isUltmateAndCurrentGamepad(ui.GAMEPAD_PS4)) return CustomizePosition.getPS4();
            if (ui.isUltmateAndCurrentGamepad(ui.GAMEPAD_SWITCH_PRO)) return CustomizePosition.getSwitchPro();
            if (ui.isUltmateAndCurrentGamepad(ui.GAMEPAD_PS5)) return CustomizePosition.getPS5();
            if (ui.isUltmateAndCurrentGamepad(ui.GAMEPAD_XBOX_WIRELESS_CONTROLLER) || ui.isUltmateAndCurrentGamepad(ui.GAMEPAD_XBOX_series_CONTROLLER)) return CustomizePosition.geXbox();
            return CustomizePosition.getSN30Plus();
        }

        /// <summary>
        /// Makes the pair of a tab the first time it is shown. The views build their controls
        /// when they first appear and start their live readers when they become visible. A pair
        /// made while the screen is on view is therefore added hidden and then shown by
        /// changeFunctionView; the first pair, made before the screen shows, is added visible and
        /// sees the screen appear.
        /// </summary>
        private void initFunctionView(BasicAdvanceUIData.UNDOType type)
        {
            Control picture = null;
            Control details = null;
            if (type == BasicAdvanceUIData.UNDOType.UNDOTypeMappings)
            {
                customizeView = new ControllerButtonCustomizeView(true);
                customizeView.S_BuutonLines = buttonLines();
                customizeView.BackgroundImage = S_Image.getImageWithName("Mappings_BG");
                customizeView.BackgroundImageLayout = ImageLayout.Center;
                customizeDetailsView = new ControllerButtonCustomizeDetailsView();
                picture = customizeView;
                details = customizeDetailsView;
            }
            if (type == BasicAdvanceUIData.UNDOType.UNDOTypeSticks)
            {
                sticksView = new ControllerSTICKSView();
                sticksView.BackgroundImage = S_Image.getImageWithName("Sticks_BG");
                sticksDetailsView = new ControllerSTICKSDetailsView();
                sticksDetailsView.m_isSTICKS = true;
                picture = sticksView;
                details = sticksDetailsView;
            }
            if (type == BasicAdvanceUIData.UNDOType.UNDOTypeTrigger)
            {
                triggerView = new ControllerTRIGGERView();
                triggerView.BackgroundImage = S_Image.getImageWithName("Triggers_BG");
                triggerView.BackgroundImageLayout = ImageLayout.Center;
                triggerDetailsView = new ControllerSTICKSDetailsView();
                triggerDetailsView.m_isSTICKS = false;
                picture = triggerView;
                details = triggerDetailsView;
            }
            if (type == BasicAdvanceUIData.UNDOType.UNDOTypeShake)
            {
                shakeView = new ControllerSHAKEView();
                shakeDetailsView = new ControllerSHAKEDetailsView();
                picture = shakeView;
                details = shakeDetailsView;
            }
            if (type == BasicAdvanceUIData.UNDOType.UNDOTypeDefine)
            {
                defineView = new ControllerDefineView();
                defineView.customizeView_S_BuutonLines = buttonLines();
                defineDetailsView = new ControllerDefineDetailsView();
                picture = defineView;
                details = defineDetailsView;
            }
            if (type == BasicAdvanceUIData.UNDOType.UNDOTypePS4LED)
            {
                palettePS4View = new ControllerPalettePS4View();
                palettePS4View.BackgroundImage = S_Image.getImageWithName("Palette_BG");
                palettePS4View.BackgroundImageLayout = ImageLayout.Center;
                palettePS4DetailsView = new ControllerPalettePS4DetailsView();
                palettePS4DetailsView.palettePS4View = palettePS4View;
                picture = palettePS4View;
                details = palettePS4DetailsView;
            }
            picture.Location = leftRect.Location;
            picture.Size = leftRect.Size;
            details.Location = rightRect.Location;
            details.Size = rightRect.Size;
            if (IsHandleCreated)
            {
                picture.Visible = false;
                details.Visible = false;
            }
            Controls.Add(picture);
            Controls.Add(details);
            // The profile list stays over the views.
            proFileView.BringToFront();
            functionViews.Add(type, new Control[] { picture, details });
        }

        /// <summary>
        /// Shows the pair of type, hides the others, and points the settings bar's Reset at that
        /// section.
        /// </summary>
        public void changeFunctionView(BasicAdvanceUIData.UNDOType type)
        {
            if (!functionViews.ContainsKey(type))
            {
                initFunctionView(type);
            }
            foreach (KeyValuePair<BasicAdvanceUIData.UNDOType, Control[]> pair in functionViews)
            {
                if (pair.Key != type)
                {
                    pair.Value[0].Visible = false;
                    pair.Value[1].Visible = false;
                }
            }
            functionViews[type][0].Visible = true;
            functionViews[type][1].Visible = true;
            m_MenuBar.selectTab(type);
            s_SettingBarView1.undoType = (int)type;
        }

        public void setProFileViewVisible(bool isVisible)
        {
            proFileView.Visible = isVisible;
            if (isVisible)
            {
                proFileView.BringToFront();
            }
        }
    }
}
