/*
 * Shows the current device's remappable buttons as a grid of image buttons and reports which one
 * was clicked. The constructor fills keymappings from VIDPID.PID_Current and lays out one
 * S_SettingMappingButton per entry, and update rebuilds the grid with given types hidden. Each
 * button's Tag is its index in keymappings, which Button_Click uses to pass the matching
 * S_KeyMapping to the public delegate.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using Advance.Hid;
using Advance.ConfidentialData;
using Advance.Data;
using Advance.Strings;
using System.Windows.Media;
using Advance.PanelView;
using Advance.Advances;
using Advance.Tools;

using Advance.AdvancesUI;
using System.Windows.Forms;
using System.Collections.Generic;
using Advance.Data;
using S_ButtonKeyType = Advance.Data.S_Const.S_ButtonKeyType;

namespace Advance.PanelView
{
    public class S_SettingsDefineMappingPanel:S_FramePanel
    {
        public S_SettingsDefineMappingPanel.S_SettingDefineMappingPanelClickDelegae s_SettingDefineMappingPanelClickDelegae;

        /// <summary>
        /// Filled once in the constructor from PID_Current, so a change of device needs a new
        /// panel.
        /// </summary>
        public List<S_KeyMapping> keymappings = new List<S_KeyMapping>();
        public List<System.Windows.Forms.Button> buttons = new List<System.Windows.Forms.Button>();

        /// <summary>
        /// The data must be built before the view, because initMappingView creates one button per
        /// keymappings entry.
        /// </summary>
        public S_SettingsDefineMappingPanel()
        {
            BackColor = S_Const.C_BG_CustomizeBackground;
            initkeymappingsData();
            initMappingView();
        }

        /// <summary>
        /// Arcade sticks get only P1 and P2. Other devices get A, B, X, Y, the shoulder buttons and
        /// the stick clicks. Home is left out for Xcloud (not Xcloud2), and Share is left out when
        /// isUltmateAndCurrentGamepad reports the Xbox wireless controller gamepad. P1 and P2 are
        /// added for Pro2, Pro2 wired, Ultimate2_4, Ultimate_PC and UltimateBT, so a Pro2 that
        /// shows Share gets 14 mappings.
        /// </summary>
        void initkeymappingsData()
        {
            if (VIDPID.PID_Current == VIDPID.PID_ArcadeStick)
            {
                S_KeyMapping P1 = new S_KeyMapping();
                P1.Type = S_ButtonKeyType.AS_P1;
                P1.IsShowMapping = true;
                keymappings.Add(P1);

                S_KeyMapping P2 = new S_KeyMapping();
                P2.Type = S_ButtonKeyType.AS_P2;
                P2.IsShowMapping = true;
                keymappings.Add(P2);

            }
            else
            {
                S_KeyMapping A = new S_KeyMapping();
                A.Type = S_ButtonKeyType.A;
                A.IsShowMapping = true;
                keymappings.Add(A);

                S_KeyMapping B = new S_KeyMapping();
                B.Type = S_ButtonKeyType.B;
                B.IsShowMapping = true;
                keymappings.Add(B);

                S_KeyMapping X = new S_KeyMapping();
                X.Type = S_ButtonKeyType.X;
                X.IsShowMapping = true;
                keymappings.Add(X);

                S_KeyMapping Y = new S_KeyMapping();
                Y.Type = S_ButtonKeyType.Y;
                Y.IsShowMapping = true;
                keymappings.Add(Y);

                if (VIDPID.PID_Xcloud != VIDPID.PID_Current)
                {
                    S_KeyMapping homeB = new S_KeyMapping();
                    homeB.Type = S_ButtonKeyType.Home;
                    homeB.IsShowMapping = true;
                    keymappings.Add(homeB);
                }


                if (!UltmateAdvanceUI.Instance.isUltmateAndCurrentGamepad(UltmateAdvanceUI.Instance.GAMEPAD_XBOX_WIRELESS_CONTROLLER))
                {
                    S_KeyMapping turboB = new S_KeyMapping();
                    turboB.Type = S_ButtonKeyType.Share;
                    turboB.IsShowMapping = true;
                    keymappings.Add(turboB);
                }

                S_KeyMapping l = new S_KeyMapping();
                l.Type = S_ButtonKeyType.L;
                l.IsShowMapping = true;
                keymappings.Add(l);

                S_KeyMapping l2 = new S_KeyMapping();
                l2.Type = S_ButtonKeyType.L2;
                l2.IsShowMapping = true;
                keymappings.Add(l2);

                S_KeyMapping l3 = new S_KeyMapping();
                l3.Type = S_ButtonKeyType.L3;
                l3.IsShowMapping = true;
                keymappings.Add(l3);

                S_KeyMapping r = new S_KeyMapping();
                r.Type = S_ButtonKeyType.R;
                r.IsShowMapping = true;
                keymappings.Add(r);

                S_KeyMapping r2 = new S_KeyMapping();
                r2.Type = S_ButtonKeyType.R2;
                r2.IsShowMapping = true;
                keymappings.Add(r2);

                S_KeyMapping r3 = new S_KeyMapping();
                r3.Type = S_ButtonKeyType.R3;
                r3.IsShowMapping = true;
                keymappings.Add(r3);

                if (VIDPID.PID_Current == VIDPID.PID_Pro2 
                    || VIDPID.isProWired()
                    || VIDPID.PID_Current == VIDPID.PID_Ultimate2_4
                    || VIDPID.PID_Current == VIDPID.PID_Ultimate_PC
                    ||VIDPID.PID_Current == VIDPID.PID_UltimateBT)
                {
                    S_KeyMapping p1 = new S_KeyMapping();
                    p1.Type = S_ButtonKeyType.AS_P1;
                    p1.IsShowMapping = true;
                    keymappings.Add(p1);

                    S_KeyMapping p2 = new S_KeyMapping();
                    p2.Type = S_ButtonKeyType.AS_P2;
                    p2.IsShowMapping = true;
                    keymappings.Add(p2);
                }
            }
        }

        /// <summary>
        /// Lays the buttons out six per row, each 35×35 with 7 px gaps: row = n / 6, y = row × 42 +
        /// 7 and x = (n % 6) × 42 + 9. The eighth button (n = 7) lands at (51, 49).
        /// </summary>
        void initMappingView()
        {
            int count = keymappings.Count;
            int w = 35;
            int h = 35;

            int countRow = 6;
            int startx = 9;
            int starty = 9;
            int joggX = 7;
            int padX = 7;


            int this_x = 0;
            int this_y = 0;
            int showCount = 0;
            for (int i = 0; i < count; i++)
            {
                S_SettingMappingButton button = new S_SettingMappingButton();
                button.is_defineKey = true;

                S_KeyMapping mapping_t = keymappings[i];
                button.s_key = mapping_t;
                // The Tag holds the list index that Button_Click uses to look up the mapping.
                button.Tag = i;
                button.Image = Tools.Tools.imageWithType(mapping_t.Type);
                button.Visible = mapping_t.IsShowMapping;
                button.Size = new System.Drawing.Size(w,h);

                button.Click += Button_Click;
                if (button.Visible)
                {
                    int onceRowY = showCount / countRow;
                    this_y = onceRowY * (h + joggX) + joggX;
                    this_x = showCount % countRow * (w + padX) + startx;
                    button.Location = new System.Drawing.Point(this_x,this_y);
                }
                // The slot counter also advances for hidden buttons, so a hidden mapping leaves a
                // gap in the grid.
                showCount++;
                this.Controls.Add(button);
            }
        }

        /// <summary>
        /// Rebuilds the grid from the same keymappings, leaving out any mapping whose type appears
        /// in noshowKeyMappings. A switchHome entry there also hides Home, and a turbo entry hides
        /// Share. noshowKeyMappings must not be null.
        /// </summary>
        public void update(List<S_KeyMapping> noshowKeyMappings)
        {
            this.Controls.Clear();
            int count = keymappings.Count;
            int w = 35;
            int h = 35;

            int countRow = 6;
            int startx = 9;
            int starty = 9;
            int joggX = 7;
            int padX = 7;

            int this_x = 0;
            int this_y = 0;
            int showCount = 0;
            for (int i = 0; i < count; i++)
            {
                S_SettingMappingButton button = new S_SettingMappingButton();
                S_KeyMapping mapping_t = keymappings[i];
                button.is_defineKey = true;
                button.s_key = mapping_t;

                bool isContaint = false;

                for(int j =0; j < noshowKeyMappings.Count; j++)
                {
                    S_KeyMapping noShowmapping = noshowKeyMappings[j];
                    if (noShowmapping.Type == mapping_t.Type 
                        || (noShowmapping.Type == S_ButtonKeyType.switchHome && mapping_t.Type==S_ButtonKeyType.Home)
                        || (noShowmapping.Type == S_ButtonKeyType.turbo && mapping_t.Type == S_ButtonKeyType.Share))
                    {
                        isContaint = true;
                        break;
                    }
                }

                // A skipped mapping gets no button and uses no slot, so the remaining buttons
                // close up. For example, hiding A moves B to the first cell at (9, 7).
                if (isContaint)
                {
                    continue;
                }

                // The Tag keeps the original index i, not the slot, so clicks still find the right
                // entry after items are skipped.
                button.Tag = i;
                // This rebuild uses imageWithSettingMapping, while initMappingView used
                // imageWithType.
                button.Image = Tools.Tools.imageWithSettingMapping(mapping_t.Type);
                button.Visible = mapping_t.IsShowMapping;
                button.Size = new System.Drawing.Size(w, h);

                button.Click += Button_Click;
                if (button.Visible)
                {
                    int onceRowY = showCount / countRow;
                    this_y = onceRowY * (h + joggX) + joggX;
                    this_x = showCount % countRow * (w + padX) + startx;
                    button.Location = new System.Drawing.Point(this_x, this_y);
                }
                showCount++;
                this.Controls.Add(button);
            }
        }

        /// <summary>
        /// Passes the clicked mapping to s_SettingDefineMappingPanelClickDelegae if one is set.
        /// With no handler, the click does nothing.
        /// </summary>
        private void Button_Click(object sender, EventArgs e)
        {
            S_SettingMappingButton button = (S_SettingMappingButton)sender;
            int index = (int)button.Tag;

            S_KeyMapping mapping = keymappings[index];

            if (s_SettingDefineMappingPanelClickDelegae != null && mapping!=null)
            {
                s_SettingDefineMappingPanelClickDelegae(mapping);
            }
        }

        public delegate void S_SettingDefineMappingPanelClickDelegae(S_KeyMapping keymapping);
    }
}
