/*
 * Lets the user pick a rumble level from 0 to 5 for one side of the controller, chosen by the
 * constructor flag. The title is created at construction, but the six level pictures and number
 * labels are only created on the first SizeChanged. A click on either one highlights the labels up
 * to that level and stores the level in S_SHAKE's static field for that side. It then refreshes
 * S_SHAKE and sends the level through ConfidentialData.setRumab, with 0 for the other side.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

using Advance.PanelView;
using Advance.Strings;
using Microsoft.Win32;
using Advance.Tools;
using Advance.ConfidentialData;
using Advance.Data;
using Advance.Advances;
using Advance.Hid;
using System.Timers;
using Image = System.Drawing.Image;
using Color = System.Drawing.Color;
using System.Runtime.CompilerServices;

namespace Advance.PanelView
{
    public class S_ShakeSettingsPanel: Control
    {
        public System.Windows.Forms.Label titleLabel;

        List<PictureBox> lists;
        List<Label> listsLabel;


        Font f;

        int leftMagrin = 60;
        bool m_IsLeftShake = true;

        int currentLV = 5;

        /// <summary>
        /// Only the title is built here. The level controls wait for the first SizeChanged.
        /// </summary>
        public S_ShakeSettingsPanel(bool isleftShake)
        {
            m_IsLeftShake = isleftShake;
            initUI();
            this.SizeChanged += S_ShakeSettingsPanel_SizeChanged;
        }

        private void S_ShakeSettingsPanel_SizeChanged(object sender, EventArgs e)
        {
            // Builds the controls once. Later resizes return here, and nothing is laid out again.
            // clickLV needs listsLabel, which exists only after this first run.
            if (lists != null)
                return;
            if (lists == null)
            {
                lists = new List<PictureBox>();
                listsLabel = new List<Label>();
            }
            for (int i = 0; i < 6; i++)
            {
                PictureBox levelPicture = new PictureBox();
                levelPicture.Image = PicWithTag(i);
                levelPicture.Size = levelPicture.Image.Size;
                // The pictures are 6 px apart starting from x = 60, and each is placed at y = 125
                // − height, so bars of different heights share a bottom edge at 125. With images
                // 20 px wide, level 3 sits at x = 60 + 3 × 26 = 138.
                levelPicture.Location = new Point(leftMagrin + i * (levelPicture.Width + 6), (125 - levelPicture.Height));
                levelPicture.Cursor = System.Windows.Forms.Cursors.Hand;
                levelPicture.Click += settingShake_Click;
                levelPicture.Tag = i;
                lists.Add(levelPicture);
                this.Controls.Add(levelPicture);

                System.Windows.Forms.Label textlabel = new System.Windows.Forms.Label();
                textlabel.Text = i.ToString();
                // Each number label sits 10 px below its picture and is as wide as it. It also
                // gets the same Tag and click handler.
                textlabel.Location = new Point(levelPicture.Location.X, levelPicture.Location.Y + levelPicture.Size.Height + 10);
                textlabel.TextAlign = ContentAlignment.MiddleCenter;
                textlabel.Font = Tools.Tools.getEnglishFont(12);
                textlabel.UseCompatibleTextRendering = !Tools.Tools.IsChineseSimple();
                textlabel.Size = new Size(levelPicture.Width, 20);
                textlabel.ForeColor = Color.FromArgb(255, 112, 112, 112);
                textlabel.Cursor = System.Windows.Forms.Cursors.Hand;
                textlabel.Click += settingShake_Click;
                textlabel.Tag = i;
                listsLabel.Add(textlabel);
                this.Controls.Add(textlabel);
            }
        }

        /// <summary>
        /// Pictures and labels both call this, and the Tag gives the level.
        /// </summary>
        void settingShake_Click(object sender, EventArgs e)
        {
            Control button = (Control)sender;
            int i = (int)button.Tag;
            clickLV(i);
            if (m_IsLeftShake)
            {
                ConfidentialData.ConfidentialData.setRumab(S_SHAKE.Left_lv_value, 0);

            }
            else
            {
                ConfidentialData.ConfidentialData.setRumab(0, S_SHAKE.Right_lv_value);
            }
        }

        public void clickLV(int lv)
        {
            // Resets all six labels to grey, then highlights labels 0 through lv. Level 0
            // highlights none, and level 3 lights labels 0 to 3.
            for (int j = 0; j < listsLabel.Count; j++)
            {
                Label label  = listsLabel[j];
                label.ForeColor = Color.FromArgb(255, 112, 112, 112);
            }

            for (int j = 0; j < lv+1; j++)
            {
                if (lv != 0)
                {
                    Label label = listsLabel[j];
                    label.ForeColor = S_Const.b_LineHighlight_Color;
                }
            }

            // The level goes into this side's static S_SHAKE field before
            // S_SHAKE.Instance.RefreshUI runs.
            if (m_IsLeftShake)
            {
                S_SHAKE.Left_lv_value = lv;
            }
            else
            {
                S_SHAKE.Right_lv_value = lv;
            }

            S_SHAKE.Instance.RefreshUI();
        }

        public void initUI()
        {
            titleLabel = new System.Windows.Forms.Label();
            if (m_IsLeftShake)
            {
                titleLabel.Text = Advance.Strings.S_Strings.getShakeLeft();
                // Only PID_Xcloud blanks the left title; Xcloud2 keeps it.
                if (VIDPID.PID_Current == VIDPID.PID_Xcloud)
                {
                    titleLabel.Text = "";
                }
                   
            }
            else
            {
                titleLabel.Text = Advance.Strings.S_Strings.getShakeRight();
            }
            // The title starts at leftMagrin, so it lines up with the first level picture.
            titleLabel.Location = new Point(leftMagrin, 0);
            titleLabel.AutoSize = true;
            f = Tools.Tools.getEnglishFont(14);
            // GDI+ text rendering is used unless the UI is in simplified Chinese.
            titleLabel.UseCompatibleTextRendering = !Tools.Tools.IsChineseSimple();
            titleLabel.Font = f;
            titleLabel.ForeColor = S_Const.b_TitleColor;
            this.Controls.Add(titleLabel);
        }

        /// <summary>
        /// Maps levels 0 to 5 to images LV1 to LV6. Any other value falls back to LV1.
        /// </summary>
        Image PicWithTag(int i)
        {
            Image image = Tools.S_Image.getImageWithName("Vibration_LV1");
            if (i == 0)
            {
                image = Tools.S_Image.getImageWithName("Vibration_LV1");
            }
            if (i == 1)
            {
                image = Tools.S_Image.getImageWithName("Vibration_LV2");
            }
            if (i == 2)
            {
                image = Tools.S_Image.getImageWithName("Vibration_LV3");
            }
            if (i == 3)
            {
                image = Tools.S_Image.getImageWithName("Vibration_LV4");
            }
            if (i == 4)
            {
                image = Tools.S_Image.getImageWithName("Vibration_LV5");
            }
            if (i == 5)
            {
                image = Tools.S_Image.getImageWithName("Vibration_LV6");
            }
            return image;
        }

        /// <summary>
        /// Uses the same mapping to the _focus variants, with LV1_focus as the fallback.
        /// </summary>
        Image PicFocusWithTag(int i)
        {
            Image image = Tools.S_Image.getImageWithName("Vibration_LV1_focus");
            if (i == 0)
            {
                image = Tools.S_Image.getImageWithName("Vibration_LV1_focus");
            }
            if (i == 1)
            {
                image = Tools.S_Image.getImageWithName("Vibration_LV2_focus");
            }
            if (i == 2)
            {
                image = Tools.S_Image.getImageWithName("Vibration_LV3_focus");
            }
            if (i == 3)
            {
                image = Tools.S_Image.getImageWithName("Vibration_LV4_focus");
            }
            if (i == 4)
            {
                image = Tools.S_Image.getImageWithName("Vibration_LV5_focus");
            }
            if (i == 5)
            {
                image = Tools.S_Image.getImageWithName("Vibration_LV6_focus");
            }
            return image;
        }
    }

}
