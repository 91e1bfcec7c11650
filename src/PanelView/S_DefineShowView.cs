/*
 * Shows one saved macro as a strip of key pictures, with a name badge at the top left, edit and
 * delete buttons at the top right, rows of key images below, and a divider line along the bottom.
 * The owner sets m_S_DefineData and then calls initUI. initUI runs add for each entry of
 * defineMapKeys, wrapping to a new row once the x position reaches 350, and then sizes the control
 * to the rows. Both buttons expect the parent to be a ControllerDefineDetailsView. Removing a
 * macro takes it out of the shared S_Define.DefineDatas list, refreshes S_Define and raises a
 * global flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using Advance.Data;
using Advance.Tools;
using Advance.Strings;
using Advance.View;
using Advance.Hid;
namespace Advance.PanelView
{
    // Summary:
    //    This view is show selected difine
    public class S_DefineShowView : Control
    {
        /// <summary>
        /// Badge naming the button the macro is bound to; it starts with the A image and initUI
        /// replaces it.
        /// </summary>
        PictureBox namePicture;
        public S_DefineData m_S_DefineData;
        /// <summary>
        /// Pictures placed so far, in order; the last one decides where add puts the next.
        /// </summary>
        List<PictureBox> listsPict = new List<PictureBox>();
        /// <summary>
        /// Row start x for the badge and every row of key pictures.
        /// </summary>
        int leftMagrin = 46;
        /// <summary>
        /// Y of the first row of key pictures, below the header row that holds the badge and
        /// buttons.
        /// </summary>
        int topMagrin = 28;
        /// <summary>
        /// Y of the last placed picture; initUI adds 23 to it to get the control height.
        /// </summary>
        int maxHeight = 0;
        public PictureBox deleteButton;
        public PictureBox editButton;
        PictureBox line;
        /// <summary>
        /// Index of the next value in m_S_DefineData.timer; it advances once for each Timer key
        /// that finds a value, so timer values are matched to Timer keys in list order.
        /// </summary>
        int timerCount = 0;

        // Summary:
        //    Initialize S_DefineShowView
        public S_DefineShowView()
        {
            initNamePicture();
            // The edit button must exist before the delete button, whose size and position are
            // taken from it.
            initEditButton();
            initDeleteButton();
            initLine();
        }

        void initNamePicture()
        {
            namePicture = new PictureBox();
            namePicture.Location = new Point(leftMagrin, 0);
            // The result of Tools.Tools.IsChineseSimple() is passed as the second argument here,
            // as for every badge image in imageMacros.
            namePicture.BackgroundImage = S_Image.getImageWithName("MacrosDetails_A_macro", Tools.Tools.IsChineseSimple());
            namePicture.BackgroundImageLayout = ImageLayout.Center;
            // Width follows the image, and height is fixed at 20 with the image centred.
            namePicture.Size = new Size(namePicture.BackgroundImage.Size.Width, 20);
            Controls.Add(namePicture);
        }

        void initLine()
        {
            line = new PictureBox();
            line.Location = new Point(leftMagrin, 0);
            // Hidden until initUI knows the final height and moves the line to the bottom.
            line.Visible = false;
            line.Image = Properties.Resources.define_showViewLing;
            line.Size = line.Image.Size;
            Controls.Add(line);
        }

        void initEditButton()
        {
            editButton = new PictureBox();

            editButton.Image = S_Image.getImageWithName("MacrosDetails_Edit");
            editButton.Size = editButton.Image.Size;
            editButton.Visible = true;
            editButton.Enabled = true;
            // Fixed header position; the delete button is placed 10 px to the right of this
            // button.
            editButton.Location = new Point(336, 1);
            editButton.Cursor = Cursors.Hand;
            editButton.Click += EditButton_Click;
            editButton.MouseEnter += EditButton_MouseEnter;
            editButton.MouseLeave += EditButton_MouseLeave;
            Controls.Add(editButton);
        }

        void EditButton_MouseLeave(object sender, EventArgs e)
        {
            editButton.Image = S_Image.getImageWithName("MacrosDetails_Edit");
        }

        void EditButton_MouseEnter(object sender, EventArgs e)
        {
            editButton.Image = S_Image.getImageWithName("MacrosDetails_Edit_focus");
        }

        void EditButton_Click(object sender, EventArgs e)
        {
            // The control must be hosted directly in a ControllerDefineDetailsView, because the
            // cast result is used without a check.
            ControllerDefineDetailsView detailsView = (Parent as ControllerDefineDetailsView);
            detailsView.editCurrentDefine(m_S_DefineData);

            // Once the data has been handed over for editing, the entry is removed with
            // isAddbutton false, so the parent's addButtonEnabled is not called.
            delete(false);
        }

        void initDeleteButton()
        {
            deleteButton = new PictureBox();
            deleteButton.Image = S_Image.getImageWithName("MacrosDetails_Delete");
            // Uses the edit button's image size, so both buttons have the same dimensions.
            deleteButton.Size = editButton.Image.Size;
            deleteButton.Location = new Point(editButton.Location.X + editButton.Width + 10, 1);
            deleteButton.Cursor = Cursors.Hand;
            deleteButton.Click += DeleteButton_Click;
            deleteButton.MouseEnter += DeleteButton_MouseEnter;
            deleteButton.MouseLeave += DeleteButton_MouseLeave;
            Controls.Add(deleteButton);
        }

        void DeleteButton_MouseLeave(object sender, EventArgs e)
        {
            deleteButton.Image = S_Image.getImageWithName("MacrosDetails_Delete");
        }

        void DeleteButton_MouseEnter(object sender, EventArgs e)
        {
            deleteButton.Image = S_Image.getImageWithName("MacrosDetails_Delete_focus");
        }

        void DeleteButton_Click(object sender, EventArgs e)
        {
            S_Dialogbox box = new S_Dialogbox();
            box.setMessage(S_Strings.getDeleteDefine());
            // The macro is removed only when the confirmation dialog returns OK, and then the add
            // button is re-enabled through the default argument.
            if (box.ShowDialog() == DialogResult.OK)
            {
                delete();
            }
        }

        // Summary:
        //    Delete define
        private void delete(bool isAddbutton=true)
        {
            // Removes by reference from the shared list. Afterwards S_Define is asked to refresh,
            // and AdvanceConfigure.define_is_delete is set for other code to read.
            S_Define.DefineDatas.Remove(m_S_DefineData);
            if (isAddbutton)
            {
                ControllerDefineDetailsView Pareant = (Parent as ControllerDefineDetailsView);
                Pareant.addButtonEnabled();
            }
            S_Define.Instance.RefreshUI();
            AdvanceConfigure.define_is_delete = true;
            
        }

        // Summary:
        //    initialize define view
        public void initUI()
        {
            // A macro whose key is N gets no key pictures: the line stays hidden, the size is
            // unchanged, and the default A badge remains.
            if (m_S_DefineData.defineKey != S_Const.S_ButtonKeyType.N)
            {
                for (int i = 0; i < m_S_DefineData.defineMapKeys.Count; i++)
                {
                    add(i);
                }
                // Height is the y of the last row plus 23. For example, a single row at y 28 gives
                // a height of 51, and the line is then placed at y 49.
                this.Size = new Size(this.Width, maxHeight + 23);
                line.Location = new Point(line.Location.X, this.Height - 2);
                line.Visible = true;
                namePicture.BackgroundImage = imageMacros(m_S_DefineData.defineKey);
                namePicture.BackgroundImageLayout = ImageLayout.Center;
                // imageMacros returns null for keys it does not list; the badge is then left
                // without an image and keeps its previous size.
                if (namePicture.BackgroundImage == null)
                    return;
                namePicture.Size = new Size(namePicture.BackgroundImage.Size.Width, 20);
            }
        }

        // Summary:
        //    add pictureBox to defineView
        // Param:
        //   currentIndex : index in defineMapKeys
        void add(int currentIndex)
        {
            int x = leftMagrin;
            int y = topMagrin;
            // Without earlier pictures, the first one goes at (46, 28).
            if (m_S_DefineData.defineMapKeys.Count == 0)
                return;
            S_DefineCurrentPicture picture = new S_DefineCurrentPicture();
            S_DefineData.S_DefineMapKey keyType = m_S_DefineData.defineMapKeys[currentIndex];
            picture.makKey = keyType;
            // End entries act as separators. Each one becomes an add icon unless one of the
            // pairing rules below suppresses it, and a trailing End draws nothing.
            if (keyType == S_DefineData.S_DefineMapKey.End)
            {
                if (currentIndex == m_S_DefineData.defineMapKeys.Count - 1)
                    return;

                S_DefineData.S_DefineMapKey frontKeyType = m_S_DefineData.defineMapKeys[currentIndex - 1];
                S_DefineData.S_DefineMapKey frontFrontKeyType = S_DefineData.S_DefineMapKey.End;
                S_DefineData.S_DefineMapKey behindKeyType = m_S_DefineData.defineMapKeys[currentIndex + 1];
                S_DefineData.S_DefineMapKey behindbehindKeyType = S_DefineData.S_DefineMapKey.End;

                // Neighbours two places away stay End when they fall outside the list, so a list
                // edge counts like a separator.
                if (currentIndex + 2 < m_S_DefineData.defineMapKeys.Count)
                    behindbehindKeyType = m_S_DefineData.defineMapKeys[currentIndex + 2];

                if (currentIndex - 2 >= 0)
                    frontFrontKeyType = m_S_DefineData.defineMapKeys[currentIndex - 2];

                // RIGHT AND LEFT
                if ((frontKeyType < S_DefineData.S_DefineMapKey.DPAD_RIGHT && behindKeyType < S_DefineData.S_DefineMapKey.DPAD_RIGHT
                    && behindbehindKeyType == S_DefineData.S_DefineMapKey.End && frontFrontKeyType == S_DefineData.S_DefineMapKey.End)
                    || behindKeyType == S_DefineData.S_DefineMapKey.Timer)
                {
                    return;
                }

                // LStick_Up AND LStick_Down
                if (((frontKeyType >= S_DefineData.S_DefineMapKey.LStick_Up && frontKeyType < S_DefineData.S_DefineMapKey.RStick_Up)
                   && (behindKeyType >= S_DefineData.S_DefineMapKey.LStick_Up && behindKeyType < S_DefineData.S_DefineMapKey.RStick_Up)
                   && behindbehindKeyType == S_DefineData.S_DefineMapKey.End && frontFrontKeyType == S_DefineData.S_DefineMapKey.End)
                   || behindKeyType == S_DefineData.S_DefineMapKey.Timer)
                {
                    return;
                }

                // RStick_Up AND RStick_Down
                if (((frontKeyType >= S_DefineData.S_DefineMapKey.RStick_Up && frontKeyType < S_DefineData.S_DefineMapKey.AS_P1)
                  && (behindKeyType >= S_DefineData.S_DefineMapKey.RStick_Up && behindKeyType < S_DefineData.S_DefineMapKey.AS_P1)
                  && behindbehindKeyType == S_DefineData.S_DefineMapKey.End && frontFrontKeyType == S_DefineData.S_DefineMapKey.End)
                  || behindKeyType == S_DefineData.S_DefineMapKey.Timer)
                {
                    return;
                }

                picture.Image = Advance.Properties.Resources.MacrosDetails_Add;
                picture.Size = picture.Image.Size;
            }
            else
            {
                // Key images are looked up as "MacrosDetails_" plus the key's integer value, for
                // example "MacrosDetails_5". The name may be rewritten by
                // S_Image.isArcadeStickDefineImage.
                picture.Image = imageWith((int)keyType);

                // A Timer key replaces the image with the timer icon and shows the next unused
                // timer value as its tip.
                if (keyType == S_DefineData.S_DefineMapKey.Timer)
                {
                    picture.Image = S_Image.getImageWithName("MacrosDetails_Timer");
                    picture.makKey = keyType;
                    picture.isdefineShowView = true;
                    if (m_S_DefineData.timer.Count > timerCount)
                    {
                        int timer = m_S_DefineData.timer[timerCount];
                        picture.setTip(timer);
                        timerCount++;
                    }
                }

                if (keyType == S_DefineData.S_DefineMapKey.N)
                {
                   // The N image is used only when VIDPID.isHasNoneMacro() is true; otherwise the
                   // image from imageWith stays.
                   if(VIDPID.isHasNoneMacro())
                        picture.Image = Properties.Resources.MacrosDetails_N;
                }
                picture.Size = picture.Image.Size;
            }
            // Each picture goes right after the previous one on the same row, with no gap.
            if (listsPict.Count != 0)
            {
                PictureBox pictureBox = listsPict[listsPict.Count - 1];
                x = pictureBox.Location.X + pictureBox.Width;
                y = pictureBox.Location.Y;

            }
            // Wraps when the start x reaches 350, moving down by this picture's height plus 5. For
            // example, a last picture at x 320 with width 32 gives x 352, so the new picture
            // starts a new row at x 46.
            if (x >= 350)
            {
                x = leftMagrin;
                y = y + picture.Image.Height + 5;
            }
            picture.Location = new Point(x, y);
            Controls.Add(picture);
            listsPict.Add(picture);
            // Pictures are added in row order, so this ends as the top of the last row.
            maxHeight = y;
        }

        /// <summary>
        /// Builds the key image name from the numeric key value and loads it.
        /// </summary>
        Image imageWith(int tag)
        {
            Image image = null;
            String tempTage = "MacrosDetails_" + tag.ToString();
            tempTage = S_Image.isArcadeStickDefineImage(tempTage, tag);

            image = S_Image.getImageWithName(tempTage);
            return image;
        }

        /// <summary>
        /// Maps the bound button to its badge image. Share and turbo share one image, Home and
        /// switchHome share another, and L and R use the L1 and R1 images. Any other key returns
        /// null.
        /// </summary>
        Image imageMacros(S_Const.S_ButtonKeyType defineKey)
        {
            Image image = null;

            if (defineKey == S_Const.S_ButtonKeyType.A)
            {
                image = S_Image.getImageWithName("MacrosDetails_A_macro", Tools.Tools.IsChineseSimple());
            }

            if (defineKey == S_Const.S_ButtonKeyType.B)
            {
                image = S_Image.getImageWithName("MacrosDetails_B_macro", Tools.Tools.IsChineseSimple());
            }

            if (defineKey == S_Const.S_ButtonKeyType.X)
            {
                image = S_Image.getImageWithName("MacrosDetails_X_macro", Tools.Tools.IsChineseSimple());
            }
            if (defineKey == S_Const.S_ButtonKeyType.Y)
            {
                image = S_Image.getImageWithName("MacrosDetails_Y_macro", Tools.Tools.IsChineseSimple());
            }
            if (defineKey == S_Const.S_ButtonKeyType.L)
            {
                image = S_Image.getImageWithName("MacrosDetails_L1_macro", Tools.Tools.IsChineseSimple());
            }

            if (defineKey == S_Const.S_ButtonKeyType.R)
            {
                image = S_Image.getImageWithName("MacrosDetails_R1_macro", Tools.Tools.IsChineseSimple());
            }
            if (defineKey == S_Const.S_ButtonKeyType.L2)
            {
                image = S_Image.getImageWithName("MacrosDetails_L2_macro", Tools.Tools.IsChineseSimple());
            }

            if (defineKey == S_Const.S_ButtonKeyType.R2)
            {
                image = S_Image.getImageWithName("MacrosDetails_R2_macro", Tools.Tools.IsChineseSimple());
            }
            if (defineKey == S_Const.S_ButtonKeyType.L3)
            {
                image = S_Image.getImageWithName("MacrosDetails_L3_macro", Tools.Tools.IsChineseSimple());
            }
            if (defineKey == S_Const.S_ButtonKeyType.R3)
            {
                image = S_Image.getImageWithName("MacrosDetails_R3_macro", Tools.Tools.IsChineseSimple());
            }

            if (defineKey == S_Const.S_ButtonKeyType.Share || defineKey == S_Const.S_ButtonKeyType.turbo)
            {
                image = S_Image.getImageWithName("MacrosDetails_Share_macro", Tools.Tools.IsChineseSimple());
            }
            if (defineKey == S_Const.S_ButtonKeyType.Home || defineKey == S_Const.S_ButtonKeyType.switchHome)
            {
                image = S_Image.getImageWithName("MacrosDetails_Home_macro", Tools.Tools.IsChineseSimple());
            }

            if (defineKey == S_Const.S_ButtonKeyType.AS_P1)
            {
                image = S_Image.getImageWithName("MacrosDetails_P1_macro", Tools.Tools.IsChineseSimple());
            }

            if (defineKey == S_Const.S_ButtonKeyType.AS_P2)
            {
                image = S_Image.getImageWithName("MacrosDetails_P2_macro", Tools.Tools.IsChineseSimple());
            }

            return image;
        }
    }
}
